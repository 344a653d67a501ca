/*
 * Keeps an owned list of WatermarkInfo objects and rebuilds it from another group, a plain list or
 * an IWatermarkCollection. Every Set, Copy and Add path first disposes and drops the current items
 * through ReleaseWatermarks. It then fills the list with fresh WatermarkInfo copies made by
 * CopyFrom, so the group shares no items with its source. AssignWatermarks is the one path that
 * keeps the caller's objects instead. Dispose releases the items, but the finalizer path only
 * marks the group as disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace minoTec.Interface
{
	public class WatermarkInfoGroup : IEnumerable<WatermarkInfo>, IDisposable
	{
		#region Constructors & Destructor
		public WatermarkInfoGroup()
		{
			_watermarks = new List<WatermarkInfo>();
		}

		/// <summary>
		/// Copies both the items and the IsValid flag. A null source leaves an empty, valid group.
		/// </summary>
		public WatermarkInfoGroup(WatermarkInfoGroup data)
		{
			_watermarks = new List<WatermarkInfo>();
			this.CopyFrom(data);
		}

		public WatermarkInfoGroup(List<WatermarkInfo> data)
		{
			_watermarks = new List<WatermarkInfo>();
			SetWatermarks(data);
		}

		/// <summary>
		/// Runs only when Dispose was never called, and passes false so the contained items are not
		/// disposed here.
		/// </summary>
		~WatermarkInfoGroup()
		{
			Dispose(false);
		}
		#endregion

		#region Fields
		private List<WatermarkInfo> _watermarks;
		#endregion

		#region Public Properties
		public int Count
		{
			get
			{
				return _watermarks.Count;
			}
		}

		private bool _isValid = true;
		public bool IsValid
		{
			get
			{
				return _isValid;
			}
			set
			{
				_isValid = value;
			}
		}

		/// <summary>
		/// Returns the internal list itself, so edits made through it change this group directly.
		/// </summary>
		public List<WatermarkInfo> WatermarkList
		{
			get
			{
				return _watermarks;
			}
		}
		#endregion

		#region IDisposable
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					ReleaseWatermarks();
				}

				_disposed = true;
			}
		}

		bool _disposed = false;
		#endregion

		#region Methods: Public
		public void SetWatermarks(List<WatermarkInfo> data)
		{
			if (data == null) return;

			ReleaseWatermarks();
			foreach (var item in data)
			{
				var newItem = new WatermarkInfo();
				newItem.CopyFrom(item);
				_watermarks.Add(newItem);
			}
		}

		/// <summary>
		/// Stores the given references rather than copies, so the group now owns them. A later
		/// release, Set or Dispose disposes the objects the caller passed in.
		/// </summary>
		public void AssignWatermarks(List<WatermarkInfo> data)
		{
			if (data == null) return;

			ReleaseWatermarks();
			foreach (var item in data)
			{
				_watermarks.Add(item);
			}
		}

		public void ReleaseWatermarks()
		{
			// Walks from the end, disposing each non-null item and nulling its slot, and only then
			// clears the list.
			for (int i = this.Count - 1; i >= 0; i--)
			{
				if (_watermarks[i] != null)
				{
					_watermarks[i].Dispose();
					_watermarks[i] = null;
				}
			}
			_watermarks.Clear();
		}

		/// <summary>
		/// Copies only entries that are non-null and enabled. For example, three entries with one
		/// disabled leave Count at 2.
		/// </summary>
		public void SetEnabledWatermarks(IWatermarkCollection watermarks)
		{
			if (watermarks == null) return;

			this.ReleaseWatermarks();
			foreach (var item in watermarks)
			{
				if (item != null && item.IsEnabled)
				{
					WatermarkInfo newItem = new WatermarkInfo();
					newItem.CopyFrom(item);
					_watermarks.Add(newItem);
				}
			}
		}

		public void SetWatermarks(IWatermarkCollection watermarks)
		{
			if (watermarks == null) return;

			this.ReleaseWatermarks();
			foreach (var item in watermarks)
			{
				if (item != null)
				{
					WatermarkInfo newItem = new WatermarkInfo();
					newItem.CopyFrom(item);
					_watermarks.Add(newItem);
				}
			}
		}

		public void AddItem(WatermarkInfo data)
		{
			if (data == null) return;
			WatermarkInfo newItem = new WatermarkInfo();
			newItem.CopyFrom(data);
			_watermarks.Add(newItem);
		}

		public void CopyFrom(WatermarkInfoGroup data)
		{
			if (data == null) return;

			ReleaseWatermarks();
			foreach (var item in data)
			{
				var newItem = new WatermarkInfo();
				newItem.CopyFrom(item);
				_watermarks.Add(newItem);
			}
			this.IsValid = data.IsValid;
		}
		#endregion

		#region IEnumerable<WatermarkInfo> Members

		public IEnumerator<WatermarkInfo> GetEnumerator()
		{
			foreach (var watermark in _watermarks)
			{
				yield return watermark;
			}
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
