/*
 * Models a window as a tree node holding a handle, a rectangle and a list of child windows.
 * Children are kept unique by handle. TotalWindowCount and OffsetWindow recurse through the whole
 * subtree. FindChildWindowUnderPoint descends to the deepest window that contains a point, testing
 * every node with the same coordinates.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

#endregion

namespace minoTec.Interface
{
	public class WindowInfo : IEnumerable<WindowInfo>
	{
		#region Constructors
		public WindowInfo()
		{
			_extent = Rectangle.Empty;
			_hWnd = IntPtr.Zero;
			_childWindows = new List<WindowInfo>();
		}

		public WindowInfo(IntPtr hWnd)
		{
			_extent = Rectangle.Empty;
			_hWnd = hWnd;
			_childWindows = new List<WindowInfo>();
		}
		#endregion

		#region Fields
		private List<WindowInfo> _childWindows;
		private IntPtr _hWnd;
		private Rectangle _extent;
		#endregion

		#region Public Properties
		public int Count
		{
			get
			{
				return _childWindows.Count;
			}
		}

		public int TotalWindowCount
		{
			get
			{
				// Counts this node plus every descendant. For example, a root with two children,
				// one of which has its own child, gives 1 + 1 + 2 = 4.
				int count = 0;
				foreach (var window in _childWindows)
				{
					count += window.TotalWindowCount;
				}
				return count + 1;
			}
		}

		public List<WindowInfo> ChildWindows
		{
			get
			{
				return _childWindows;
			}
		}

		public IntPtr WindowHandle
		{
			get
			{
				return _hWnd;
			}
		}

		public Rectangle Extent
		{
			get
			{
				return _extent;
			}
		}
		#endregion

		#region Methods: Public: Child Windows
		public bool ContainChildWindow(IntPtr hWnd)
		{
			bool result = false;
			foreach (WindowInfo window in _childWindows)
			{
				if (window != null && window.WindowHandle == hWnd)
				{
					result = true;
					break;
				}
			}

			return result;
		}

		public bool ContainChildWindow(WindowInfo window)
		{
			if (window == null)
			{
				return false;
			}

			return this.ContainChildWindow(window.WindowHandle);
		}

		/// <summary>
		/// A window whose handle is already listed is not added again. A null window passes this
		/// check, because ContainChildWindow returns false for null.
		/// </summary>
		public void AddChildWindow(WindowInfo window)
		{
			if (!this.ContainChildWindow(window))
			{
				_childWindows.Add(window);
			}
		}
		#endregion

		#region Methods: Public
		public bool ContainPoint(int x, int y)
		{
			// Rectangle.Contains excludes the right and bottom edges. With an extent of (0, 0,
			// 100, 50), the point (99, 49) is inside but (100, 10) is not.
			return _extent.Contains(x, y);
		}
		#endregion

		#region Methods: Public: Update
		public void UpdateInfo(Rectangle extent)
		{
			_extent = extent;
		}
		#endregion

		#region Methods: Public: Child Windows
		public WindowInfo FindChildWindowUnderPoint(int x, int y)
		{
			if (!this.ContainPoint(x, y))
			{
				return null;
			}

			foreach (WindowInfo win in _childWindows)
			{
				// The first child in list order that contains the point wins, so overlapping
				// children resolve by insertion order. Because that child contains the point, the
				// recursive call never returns null.
				if (win.ContainPoint(x, y))
				{
					return win.FindChildWindowUnderPoint(x, y);
				}
			}
			return this;
		}
		#endregion

		#region Methods: Public: Offset
		public void OffsetWindow(int deltaX, int deltaY)
		{
			// _extent is a field, so these in-place changes to the struct persist. Each child
			// moves by the same delta, keeping its position relative to this window.
			_extent.X += deltaX;
			_extent.Y += deltaY;

			foreach (var window in _childWindows)
			{
				if (window != null)
				{
					window.OffsetWindow(deltaX, deltaY);
				}
			}
		}
		#endregion

		#region Methods: Public: Clear
		public void ClearChildWindows()
		{
			_childWindows.Clear();
		}
		#endregion

		#region IEnumerable<WindowInfo> Members
		public IEnumerator<WindowInfo> GetEnumerator()
		{
			foreach (var childWindow in _childWindows)
			{
				yield return childWindow;
			}
		}
		#endregion

		#region IEnumerable Members
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
	}
}
