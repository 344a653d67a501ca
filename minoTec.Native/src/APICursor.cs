using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace minoTec.Native
{
	/// <summary>
	/// Cursor use.
	/// </summary>
	public class APICursor
	{
		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

		/// <summary>
		/// Draw the cursor into a DC.
		/// </summary>
		/// <param name="g">Target device</param>
		/// <param name="xOffset">X offset from current cursor position (&lt;0 : upper left / &gt;0 : lower right)</param>
		/// <param name="yOffset">Y offset from current cursor position (&lt;0 : upper left / &gt;0 : lower right)</param>
		public static void DrawCurrentCursor(Graphics g, int xOffset = 0, int yOffset = 0)
		{
			CURSORINFO cInfo = new CURSORINFO();
			// GetCursorInfo requires cbSize to hold the structure size before the call.
			cInfo.cbSize = Marshal.SizeOf(typeof(CURSORINFO));
			if (NativeMethods.GetCursorInfo(out cInfo))
			{
				if (cInfo.flags == Constants.CURSOR_SHOWING)
				{
					int x = cInfo.ptScreenPos.x;
					int y = cInfo.ptScreenPos.y;

					IntPtr hicon = IntPtr.Zero;
					// The copy is destroyed after drawing, so the caller never owns an icon
					// handle. If the copy is zero, DrawCursorIcon returns without drawing.
					hicon = NativeMethods.CopyIcon(cInfo.hCursor);
					APICursor.DrawCursorIcon(g, hicon, x + xOffset, y + yOffset);
					if (hicon != IntPtr.Zero)
					{
						NativeMethods.DestroyIcon(hicon);
					}
				}
			}
		}

		/// <summary>
		/// Draw the mouse cursor
		/// </summary>
		/// <param name="g">Drawing target</param>
		/// <param name="hIcon">Apply using which icon</param>
		/// <param name="xCursorCenter">X</param>
		/// <param name="yCursorCenter">Y</param>
		private static void DrawCursorIcon(Graphics g, IntPtr hIcon, int xCursorCenter, int yCursorCenter)
		{
			if ((g == null) || (hIcon == IntPtr.Zero))
			{
				return;
			}

			int xHotspot = 0;
			int yHotspot = 0;

			int xCursor = xCursorCenter;
			int yCursor = yCursorCenter;
			ICONINFO ii;
			if (!NativeMethods.GetIconInfo(hIcon, out ii))
			{
				return;
			}
			xHotspot = ii.xHotspot;
			yHotspot = ii.yHotspot;
			if (ii.hbmMask != IntPtr.Zero)
			{
				DeleteObject(ii.hbmMask);
			}
			if (ii.hbmColor != IntPtr.Zero)
			{
				DeleteObject(ii.hbmColor);
			}

			// The screen position is the hotspot, but DrawIcon takes the top-left corner. A
			// pointer at (100, 50) with hotspot (10, 5) draws at (90, 45).
			xCursor = xCursor - xHotspot;
			yCursor = yCursor - yHotspot;

			// GetHDC : Extract GDI+ DC from a Graphics object
			// ReleaseHDC : Release the occupation of a Graphics object obtained with GetHDC
			IntPtr hdc = g.GetHdc();
			// The Graphics object cannot be used while its HDC is held, so the HDC is released
			// even if drawing throws.
			try
			{
				NativeMethods.DrawIcon(hdc, xCursor, yCursor, hIcon);
			}
			finally
			{
				g.ReleaseHdc(hdc);
			}
		}
	}
}
