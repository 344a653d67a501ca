using System;

namespace minoTec.Native
{
	/// <summary>
	/// Type that stores the information of the cursor
	/// </summary>
	public struct CURSORINFO
	{
		/// <summary>
		/// Size of this structure
		/// </summary>
		public int cbSize;

		/// <summary>
		/// Cursor status flag (0: hidden 0x1: displayed)
		/// </summary>
		public int flags;

		/// <summary>
		/// handle of the cursor
		/// </summary>
		public IntPtr hCursor;

		/// <summary>
		/// Cursor position
		/// </summary>
		public POINT ptScreenPos;
	}
}
