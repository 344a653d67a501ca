using System;
using System.Collections.Generic;
using System.Collections;
using minoTec.Interface;

namespace minoTec.Domain
{
	#region ILineStyleCollection
	internal class LineStyleCollection : ILineStyleCollection
	{
		/// <summary>
		/// Every method except Count assumes the list is non-null; the Data setter can replace it
		/// with null.
		/// </summary>
		List<LineStyleGalleryItem> _items; // this needs to be initiated in the constructor
		public LineStyleCollection()
		{
			_items = new List<LineStyleGalleryItem>();
		}
		#region ILineStyleCollection Members
		/// <summary>
		/// Gets the <see cref="minoTec.Interface.LineStyleGalleryItem"/> with the specified index.
		/// </summary>
		/// <value></value>
		public LineStyleGalleryItem this[int index]
		{
			get
			{
				return _items[index];
			}
			set
			{
				_items[index] = value;
			}
		}
		/// <summary>
		/// Gets or sets the back end data (which could be <b>large</b>).
		/// </summary>
		/// <value>The data.</value>
		public List<LineStyleGalleryItem> Data
		{
			get
			{
				return _items;
			}
			set
			{
				// Replaces the list by reference, with no copy, so later edits to the caller's
				// list show up here.
				_items = value;
			}
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			_items.Clear();
		}

		/// <summary>
		/// Inits this instance with system line styles.
		/// </summary>
		public void InitWithSystemLineStyles()
		{
			List<LineStyleGalleryItem> items = SystemLineStyles.GetSystemLineStyles();
			_items.Clear();
			foreach (LineStyleGalleryItem item in items)
			{
				_items.Add(item);
			}
		}
		/// <summary>
		/// Gets the count.
		/// </summary>
		/// <value>The count.</value>
		public int Count
		{
			get
			{
				if (_items != null)
				{
					return _items.Count;
				}
				return 0;
			}
		}
		/// <summary>
		/// Gets an enumerator that enumerates the items in the collection.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<LineStyleGalleryItem> GetEnumerator()
		{
			foreach (LineStyleGalleryItem item in _items)
			{
				yield return item;
			}
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		/// <summary>
		/// Occurs when data is changed.
		/// </summary>
		public event EventHandler DataChanged;
		/// <summary>
		/// Triggers the event data changed.
		/// </summary>
		public void TriggerEvent_DataChanged()
		{
			if (DataChanged != null)
			{
				DataChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// Adds the item.
		/// </summary>
		/// <param name="item">The item.</param>
		public void AddItem(LineStyleGalleryItem item)
		{
			_items.Add(item);
		}
		/// <summary>
		/// Updates the with data.
		/// </summary>
		/// <param name="vItems">The v items.</param>
		public void UpdateWithData(List<LineStyleGalleryItem> vItems)
		{
			// Clears before the null check, so passing null empties the collection.
			_items.Clear();
			
			if (vItems == null)
			{
				return;
			}

			foreach (LineStyleGalleryItem item in vItems)
			{
				// Each item is deep-copied so the collection does not share items with the source
				// list.
				LineStyleGalleryItem lineStyleItem = new LineStyleGalleryItem();
				lineStyleItem.CopyFrom(item);
				_items.Add(lineStyleItem);
			}
		}
		/// <summary>
		/// Deletes the item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public bool DeleteItem(int index)
		{
			bool retFlag = false;
			if (IsIndexValid(index))
			{
				_items.RemoveAt(index);
				retFlag = true;
			}
			return retFlag;
		}
		/// <summary>
		/// Finds the by name.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public int FindByName(string name)
		{
			int retIndex = -1;
			int count = this.Count;
			for (int i = 0; i < count; i++)
			{
				// Ordinal, case-sensitive comparison; returns the first match, or -1 if none.
				if (string.Compare(_items[i].Name, name) == 0)
				{
					retIndex = i;
					break;
				}
			}
			return retIndex;
		}
		/// <summary>
		/// Switches the items.
		/// </summary>
		/// <param name="index0">The index0.</param>
		/// <param name="index1">The index1.</param>
		/// <returns></returns>
		public bool SwitchItems(int index0, int index1)
		{
			bool succeeded = false;

			if (IsIndexValid(index0) && IsIndexValid(index1))
			{
				LineStyleGalleryItem temp = _items[index0];
				_items[index0] = _items[index1];
				_items[index1] = temp;
				succeeded = true;
			}
			return succeeded;
		}
		/// <summary>
		/// Copies from.
		/// </summary>
		/// <param name="data">The data.</param>
		public void CopyFrom(ILineStyleCollection data)
		{
			// Copying from itself would clear the list before reading it and lose every item,
			// hence the self check.
			if (data == null || data == this)
			{
				return;
			}
			this.UpdateWithData(data.Data);
		}

		/// <summary>
		/// Copies to.
		/// </summary>
		/// <param name="vItems">The v items.</param>
		public void CopyTo(List<LineStyleGalleryItem> vItems)
		{
			if (vItems == null || _items == null)
			{
				return;
			}
			vItems.Clear();
			foreach (LineStyleGalleryItem item in _items)
			{
				LineStyleGalleryItem newItem = new LineStyleGalleryItem();
				newItem.CopyFrom(item);
				vItems.Add(newItem);
			}
		}
		#endregion
		//-----------------private----------------------
		/// <summary>
		/// Determines whether [is index valid] [the specified index].
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>
		/// 	<c>true</c> if [is index valid] [the specified index]; otherwise, <c>false</c>.
		/// </returns>
		private bool IsIndexValid(int index)
		{
			// Count is 0 when the list is null, so every index is invalid then.
			return (index >= 0 && index < this.Count);
		}
	}
	#endregion

}
