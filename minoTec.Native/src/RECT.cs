using System;

namespace minoTec.Native
{
	/// <summary>
	/// Struct for a window rectangle in screen coordinates (the Windows RECT layout)
	/// </summary>
	public struct RECT
	{
		/// <summary>
		/// x coordinate of the upper-left corner
		/// </summary>
		public Int32 Left;

		/// <summary>
		/// y coordinate of the upper-left corner
		/// </summary>
		public Int32 Top;

		/// <summary>
		/// x coordinate of the lower-right corner (exclusive)
		/// </summary>
		public Int32 Right;

		/// <summary>
		/// y coordinate of the lower-right corner (exclusive)
		/// </summary>
		public Int32 Bottom;

		/// <summary>
		/// Width of the rectangle
		/// </summary>
		public int Width
		{
			get { return Right - Left; }
		}

		/// <summary>
		/// Height of the rectangle
		/// </summary>
		public int Height
		{
			get { return Bottom - Top; }
		}
	}
}
