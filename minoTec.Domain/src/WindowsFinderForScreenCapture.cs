/*
 * Collects the windows a screen capture can target and reports their bounds relative to the
 * virtual screen. FindWindows first snapshots the owner handle and screen extent, then passes
 * itself to WindowsFinder as the IWindowChecker whose IsWindowOK filters windows against that
 * snapshot, so PrepareForWindowSearch must run before any checking.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Native;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class WindowsFinderForScreenCapture : IWindowChecker
    {
        private IWin32Window _owner;
        private Rectangle _screenExtent;
        IntPtr _ownerWindowHandle;

        public WindowsFinderForScreenCapture(IWin32Window owner)
        {
            _owner = owner;
        }

        public AllWindows FindWindows()
        {
            PrepareForWindowSearch();
            WindowsFinder wf = new WindowsFinder();
            AllWindows winList = wf.FindWindows(this);

            // Shifting by the negative virtual-screen origin makes its top-left 0,0: with a
            // monitor left of the primary, VirtualScreen.X might be -1920, and every window then
            // moves 1920 pixels right.
            int offsetX = SystemInformation.VirtualScreen.X;
            int offsetY = SystemInformation.VirtualScreen.Y;
            winList.OffsetWindowBy(-offsetX, -offsetY);

            return winList;
        }

        private void PrepareForWindowSearch()
        {
            _ownerWindowHandle = _owner.Handle;
            _screenExtent = UtilScreen.ScreenExtent;
        }

        public bool IsWindowOK(WindowInfo window)
        {
            if (window == null)
                return false;

            if (!NativeProxy.IsWindowVisible(window.WindowHandle))
                return false;

            Rectangle rect = window.Extent;
            // Only windows at most 1 pixel in both directions are dropped; a 1 by 300 strip still
            // passes.
            if (rect.Width <= 1 && rect.Height <= 1)
                return false;

            // Windows lying wholly outside the screen extent captured in PrepareForWindowSearch
            // are rejected.
            if (!rect.IntersectsWith(_screenExtent))
                return false;

            return true;

        }


    }
}
