using System;

namespace minoTec.Native
{
	/// <summary>
	/// Struct for saving coordinates
	/// </summary>
	public struct POINT
	{
		/// <summary>
		/// x coordinate
		/// </summary>
		public Int32 x;
		/// <summary>
		/// y coordinate
		/// </summary>
		public Int32 y;
	}
}
