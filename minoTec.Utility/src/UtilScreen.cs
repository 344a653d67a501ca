/*
 * Reads the display layout and copies screen pixels into new 24 bpp bitmaps, which the caller then
 * owns. It can capture the whole virtual desktop, one Screen, or a set of screens chosen by index.
 * Indexes refer to the list from GetAllScreensInOrder, which is sorted top-to-bottom and then
 * left-to-right, not to the order of Screen.AllScreens. A multi-screen capture is drawn into a
 * bitmap the size of the union of the chosen screens, with each screen placed relative to the
 * union's origin. Null, empty or all-invalid index lists fall back to a whole-desktop capture. The
 * screen DPI is read once, on first use, and then cached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using minoTec.Native;

namespace minoTec.Utility
{
    public class UtilScreen
    {
        // =========================================================

        [NonSerialized]
        private static object s_syncObj = new object();
        /// <summary>
        /// A value of 0 means the DPI has not been read yet. ScreenDPI fills it on its first call.
        /// </summary>
        [NonSerialized]
        private static float s_screenDPI = 0;

        // =========================================================

        public static bool IsMultiScreen
        {
            get
            {
                Screen[] screens = Screen.AllScreens;
                // Guards against a null array so the property returns false rather than throwing.
                return (screens != null ? screens.Length : 0) > 1;
            }
        }

        // Obtains the virtual screen rectangle (all screens), not the primary screen bounds.
        public static Rectangle ScreenExtent
        {
            // The virtual screen can have a negative X or Y when a monitor sits left of or above
            // the primary one.
            get { return new Rectangle(SystemInformation.VirtualScreen.X, SystemInformation.VirtualScreen.Y, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height); }
        }

        public static float ScreenDPI
        {
            get
            {
                // The lock keeps concurrent first calls from running UpdateScreenDPI at the same
                // time. Once the value is positive it is never refreshed, so later DPI changes are
                // not picked up.
                lock (s_syncObj)
                {
                    if (s_screenDPI <= 0)
                    {
                        UpdateScreenDPI();
                    }
                }
                return s_screenDPI;
            }
        }

        public static Bitmap CaptureEntireScreen(bool captureCursor)
        {
            const PixelFormat CAPTURE_PIXEL_FORMAT = PixelFormat.Format24bppRgb;
            Bitmap image = new Bitmap(SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height, CAPTURE_PIXEL_FORMAT);
            using (Graphics g = Graphics.FromImage(image))
            {
                // Copies from the virtual origin, which may be negative, to bitmap position (0,0),
                // so the bitmap covers every monitor.
                g.CopyFromScreen(SystemInformation.VirtualScreen.X, SystemInformation.VirtualScreen.Y,
                                0, 0, SystemInformation.VirtualScreen.Size, CopyPixelOperation.SourceCopy);
                if (captureCursor)
                {
                    // The negated virtual origin is the shift from screen coordinates to bitmap
                    // coordinates for this capture.
                    APICursor.DrawCurrentCursor(g, -SystemInformation.VirtualScreen.X, -SystemInformation.VirtualScreen.Y);
                }
            }
            return image;
        }

        public static Bitmap CaptureScreen(Screen screen, bool captureCursor)
        {
            // A null screen means the whole desktop.
            if (screen == null)
            {
                // desktop is considered just single screen object (desktop image is the merge of multiple monitors)
                return CaptureEntireScreen(captureCursor);
            }

            int width  = screen.Bounds.Width;
            int height = screen.Bounds.Height;

            const PixelFormat CAPTURE_PIXEL_FORMAT = PixelFormat.Format24bppRgb;
            Bitmap bmp = new Bitmap(width, height, CAPTURE_PIXEL_FORMAT);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Bounds are in virtual-screen coordinates, so this copies just that monitor's
                // area into the bitmap starting at (0,0).
                g.CopyFromScreen(screen.Bounds.Left, screen.Bounds.Top, 0, 0, screen.Bounds.Size, CopyPixelOperation.SourceCopy);
                if (captureCursor)
                {
                    APICursor.DrawCurrentCursor(g, -screen.Bounds.Left, -screen.Bounds.Top);
                }
            }
            return bmp;
        }

        public static Bitmap CaptureScreens(List<int> indexScreens, bool captureCursor=false)
        {
            if (indexScreens == null || indexScreens.Count <= 0)
            {
                // desktop is considered just single screen object (desktop image is the merge of multiple monitors)
                return CaptureEntireScreen(captureCursor);
            }

            int count = indexScreens.Count;
            // The indexes are resolved against the sorted list, so callers must use the same
            // ordering.
            List<Screen> allScreens = GetAllScreensInOrder();
            Rectangle extents       = CalcScreensExtents(indexScreens, allScreens);

            int width  = extents.Width;
            int height = extents.Height;
            // This happens when no index is valid: the extents stay Rectangle.Empty and the whole
            // desktop is captured instead.
            if (width <= 0 || height <= 0)
            {
                // desktop is considered just single screen object (desktop image is the merge of multiple monitors)
                return CaptureEntireScreen(captureCursor);
            }

            const PixelFormat CAPTURE_PIXEL_FORMAT = PixelFormat.Format24bppRgb;
            Bitmap bitmap = new Bitmap(width, height, CAPTURE_PIXEL_FORMAT);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                for (int i = 0; i < count; i++)
                {
                    int indexScreen = indexScreens[i];
                    Screen  screen = GetScreenByIndex(allScreens, indexScreen);
                    if (screen != null)
                    {
                        // Each screen is drawn at its offset from the union origin. Example: with
                        // screens at (0,0,1920,1080) and (1920,0,1280,1024), the union is
                        // 3200x1080, the second screen lands at (1920,0), and rows 1024 to 1079
                        // under it receive no copied pixels.
                        g.CopyFromScreen(screen.Bounds.Left, screen.Bounds.Top, screen.Bounds.X - extents.X, screen.Bounds.Y - extents.Y, screen.Bounds.Size, CopyPixelOperation.SourceCopy);
                    }
                }
                // Returning inside the using block disposes only the Graphics; the bitmap stays
                // valid for the caller.
                return bitmap;
            }
        }

        public static List<Screen> GetAllScreensInOrder()
        {
            List<Screen> screens = new List<Screen>();
            Screen[] tmp = Screen.AllScreens;
            int count    = tmp != null ? tmp.Length: 0;
            for (int i = 0; i < count; i++)
            {
                screens.Add(tmp[i]);
            }
            // Sorts screens by their top edge, then by their left edge. This fixed order is what
            // gives the screen indexes their meaning.
            screens.Sort(AscendCompareScreenLocation);
            return screens;
        }

        public static Rectangle CalcScreensExtents(List<int> indexScreens)
        {
            List<Screen> allScreens = GetAllScreensInOrder();
            return CalcScreensExtents(indexScreens, allScreens);
        }

        public static Rectangle CalcScreensExtents()
        {
            // Takes the union over all screens. Since the union does not depend on order, the
            // unsorted system array is fine here.
            return CalcScreensExtents(Screen.AllScreens);
        }

        public static Screen GetScreenUnderCursor()
        {
            Screen screen = Screen.FromPoint(Cursor.Position);
            if (screen == null)
            {
                screen = Screen.PrimaryScreen;
            }

            return screen;
        }

        /// <summary>
        /// converts client coordinates into screen
        /// </summary>
        public static void ClientToScreen(Control control, ref int x, ref int y)
        {
            if (control != null)
            {
                // Translates the point from the control's client area to screen coordinates. A
                // null control leaves x and y unchanged.
                Point ptScreen = control.PointToScreen(new Point(x, y));
                x = ptScreen.X;
                y = ptScreen.Y;
            }
        }

        /// <summary>
        /// Clamps a position so the control fits inside the bounding rectangle of all screens, not
        /// inside a single monitor. The right and bottom are checked before the left and top, so a
        /// control larger than the area ends up aligned to the left or top edge. Example: with an
        /// area from 0 to 1920 wide, width 300 and x 1800 gives x 1620, while width 2000 and x 100
        /// goes to -80 and then to 0. The method returns true if any coordinate changed.
        /// </summary>
        public static bool AdjustControlPositionWithinScreen(ref int x, ref int y, int controlWidth, int controlHeight)
        {
            bool bAdjust = false;

            Rectangle rcScreen = ScreenExtent;

            if (x + controlWidth > rcScreen.Right)
            {
                x = rcScreen.Right - controlWidth;
                bAdjust = true;
            }
            if (x < rcScreen.Left)
            {
                x = rcScreen.Left;
                bAdjust = true;
            }
            if (y + controlHeight > rcScreen.Bottom)
            {
                y = rcScreen.Bottom - controlHeight;
                bAdjust = true;
            }
            if (y < rcScreen.Top)
            {
                y = rcScreen.Top;
                bAdjust = true;
            }

            return bAdjust;
        }

        // ========================================================

        public static int AscendCompareScreenLocation(Screen item0, Screen item1)
        {
            // A null first item sorts before a non-null one, and two nulls compare equal.
            if (item0 == null)
            {
                return (item1 != null ? -1 : 0);
            }
            // ==========================================
            if (item0.Bounds.Top < item1.Bounds.Top)
            {
                return -1;
            }
            // On the same top edge, the screen further left comes first. Example: screens at
            // (0,0), (1920,0) and (0,1080) sort in that order.
            if (item0.Bounds.Top == item1.Bounds.Top) // At the same top
            {
                if (item0.Bounds.Left < item1.Bounds.Left)
                {
                    return -1;
                }
                if (item0.Bounds.Left == item1.Bounds.Left) // At the same  (never occurs)
                {
                    return 0;
                }
            }
            // Reached when item0 is lower, or on the same top edge and further right.
            return 1; // It is to the bottom or to the right of the item1 => item1 must be put before item0
        }


        // ========================================================

        private static Rectangle CalcScreensExtents(List<int> indexScreens, List<Screen> allScreens)
        {
            // Unions the bounds of the valid indexed screens and skips invalid indexes. The first
            // valid screen seeds the result because a union with Rectangle.Empty would stretch the
            // extents to include (0,0). If no index is valid, the result is Rectangle.Empty.
            Rectangle extents = Rectangle.Empty;

            bool bFirst = true;
            int count   = indexScreens != null ? indexScreens.Count : 0;
            if (count <= 0)
            {
                return extents;
            }
            for (int i = 0 ; i < count; i++)
            {
                int indexScreen = indexScreens[i];
                Screen screen   = GetScreenByIndex(allScreens, indexScreen);
                if (screen != null)
                {
                    Rectangle screenExtents = screen.Bounds;
                    if (!bFirst)
                    {
                        extents = Rectangle.Union(extents, screenExtents);
                    }
                    else
                    {
                        extents = screenExtents;
                        bFirst  = false;
                    }
                }
            }
            return extents;
        }

        /// <summary>
        /// Same union as above over a screen array, skipping null entries.
        /// </summary>
        private static Rectangle CalcScreensExtents(Screen[] screens)
        {
            Rectangle extents = Rectangle.Empty;

            bool bFirst = true;
            int count   = screens != null ? screens.Length : 0;
            if (count <= 0)
            {
                return extents;
            }
            for (int i = 0 ; i < count; i++)
            {
                Screen screen   = screens[i];
                if (screen != null)
                {
                    Rectangle screenExtents = screen.Bounds;
                    if (!bFirst)
                    {
                        extents = Rectangle.Union(extents, screenExtents);
                    }
                    else
                    {
                        extents = screenExtents;
                        bFirst  = false;
                    }
                }
            }
            return extents;
        }

        private static Screen GetScreenByIndex(List<Screen> allScreens, int index)
        {
            int count = allScreens != null ? allScreens.Count : 0;
            // A negative or out-of-range index gives null, and every caller skips a null screen.
            if (index >=0 && index < count)
            {
                return allScreens[index];
            }
            return null;
        }

        private static void UpdateScreenDPI()
        {
            // A Graphics made from a zero window handle refers to the desktop. Only the horizontal
            // DPI is kept.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                s_screenDPI = g.DpiX;
            }
        }
    }
}
