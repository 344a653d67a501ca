using System;

using System.Collections;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a collection of windows information.
    /// </summary>
    public class AllWindows : IEnumerable<WindowInfo>
    {
        /// <summary>
        /// Holds windows in the order they were added, and FindWindowUnderPoint checks them in that
        /// order.
        /// </summary>
        private List<WindowInfo> _windows;


        public AllWindows()
        {
            _windows = new List<WindowInfo>();
        }


        /// <summary>
        /// Gets the count.
        /// </summary>
        public int Count => _windows.Count;

        public List<WindowInfo> Windows => _windows;

        public WindowInfo this[int index] => _windows[index];


        /// <summary>
        /// Add new window.
        /// </summary>
        /// <param name="window"></param>
        public void AddWindow(WindowInfo window)
        {
            if ((window != null) && (!ContainWindow(window.WindowHandle)))
            {
                _windows.Add(window);
            }
        }

        /// <summary>
        /// Indicates whether specified window is already included.
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        public bool ContainWindow(IntPtr hWnd)
        {
            bool ret = false;

            foreach (WindowInfo window in _windows)
            {
                if (window != null)
                {
                    if (window.WindowHandle == hWnd)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Remove the window at specified index.
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            _windows.RemoveAt(index);
        }

        /// <summary>
        /// Find the window under specified point.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public WindowInfo FindWindowUnderPoint(int x, int y)
        {
            WindowInfo ret = null;

            if (_windows == null)
            {
                return null;
            }

            foreach (WindowInfo window in _windows)
            {
                if (window.ContainPoint(x, y))
                {
                    // found the window, check whether is contains specified point
                    ret = window.FindChildWindowUnderPoint(x, y);
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Offset all windows by delta value.
        /// </summary>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        public void OffsetWindowBy(int deltaX, int deltaY)
        {
            if (_windows == null)
            {
                return;
            }

            foreach (WindowInfo window in _windows)
            {
                window.OffsetWindow(deltaX, deltaY);
            }
        }

        /// <summary>
        /// Clear this collection.
        /// </summary>
        public void Clear()
        {
            _windows.Clear();
        }


        /// <summary>
        /// Iterates over the live list, so changing the collection during enumeration throws.
        /// </summary>
        public IEnumerator<WindowInfo> GetEnumerator()
        {
            foreach (WindowInfo window in _windows)
            {
                yield return window;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
