namespace minoTec.Native
{
	/// <summary>
	/// Constants
	/// </summary>
	class Constants
	{			
		/// <summary>
		/// Screen width
		/// </summary>
		public const int SM_CXSCREEN = 0;

		/// <summary>
		/// Screen height
		/// </summary>
		public const int SM_CYSCREEN = 1;

		/// <summary>
		/// Cursor showing
		/// </summary>
		public const int CURSOR_SHOWING = 0x00000001;
	}
}
