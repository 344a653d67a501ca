/*
 * Keeps a bounded, first-in-first-out list of distinct colours, used for recently picked colours.
 * Colours are compared on RGB only, so two colours that differ only in alpha count as the same.
 * When the list is full, the oldest entry is dropped. The lock object is static, so every
 * ColorQueue instance shares one lock.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class ColorQueue : IEnumerable<Color>
	{
		int				_max;
		Queue<Color>	_queue;
		
		public int Count {	get {lock(s_syncObject) { return _queue.Count; }}}
		
        public List<Color> Colors
        {
			get
			{
				lock (s_syncObject)
				{
                    List<Color> cols = new List<Color>();
                    cols.Capacity = this.Count;
                    foreach (Color c in _queue)
					{
						cols.Add(c);
					}
					return cols;
				}
			}
		}
		
		public ColorQueue(int max)
		{
			_max = max;
			_queue = new Queue<Color>();
		}

		static object s_syncObject = new object();

		/// <summary>
		/// A colour already present is neither added again nor moved to the back. With max 3 and a
		/// queue of A,B,C, adding D leaves B,C,D.
		/// </summary>
		public void AddColor(Color cr)
		{
			lock (s_syncObject)
			{
				// SearchColor takes the same lock again; Monitor locks are re-entrant, so this
				// does not block.
				if (SearchColor(cr) < 0)
				{
					_queue.Enqueue(cr);
                    while (_queue.Count > this._max)
                    {
                        _queue.Dequeue();
                    }
                }
            }
        }

        public void SetColors(List<Color> v)
        {
			lock (s_syncObject)
			{
				// The queue is emptied even when the list is null. Items then pass through
				// AddColor, so duplicates collapse and only the last _max distinct colours remain.
				_queue.Clear();
				if (v == null)
					return;
					
				foreach (Color c in v)
				{
					AddColor(c);
				}
			}
		}

		public void SetColors(List<SimpleColor> v)
		{
			lock (s_syncObject)
			{
				_queue.Clear();
				if (v == null)
					return;

				foreach (SimpleColor sc in v)
				{
					AddColor(SimpleColor.ToDotNetColor(sc));
				}
			}
		}

		/// <summary>
		/// Returns the zero-based position from the oldest entry, or -1 when no colour matches on
		/// R, G and B.
		/// </summary>
		public int SearchColor(Color cr)
		{
			int		index = 0;
			int		targetIndex = -1;
			byte	r = cr.R;
			byte	g = cr.G;
			byte	b = cr.B;
			lock (s_syncObject)
			{
				foreach (Color c in _queue)
				{
					if (c.R == r && c.G == g && c.B == b)
					{
						targetIndex = index;
						break;
					}
					index++;
				}
			}
			return targetIndex;
		}

		public void Clear()
		{
			_queue.Clear();
		}
		
		#region IEnumerable<Color> Members

		public IEnumerator<Color> GetEnumerator()
		{
			foreach (Color cr in _queue)
			{
				yield return cr;
			}
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			foreach (Color cr in _queue)
			{
				yield return cr;
			}
		}

		#endregion

	}	//end of class
}	//end of namespace	
