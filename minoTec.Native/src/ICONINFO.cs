using System;

namespace minoTec.Native
{
	/// <summary>
	/// Struct for DrawIcon
	/// </summary>
	public struct ICONINFO
	{
		/// <summary>
		/// icon-true/false-cursor
		/// </summary>
		public bool fIcon;

		/// <summary>
		/// Cursor hotspot x co-ordinates
		/// </summary>
		public Int32 xHotspot;

		/// <summary>
		/// Cursor hotspot y co-ordinates
		/// </summary>
		public Int32 yHotspot;

		/// <summary>
		/// mask bit map
		/// </summary>
		public IntPtr hbmMask;

		/// <summary>
		/// Color bit map (If 0, the cursor may not have a color)
		/// </summary>
		public IntPtr hbmColor;
	}
}
