using System.Windows.Forms;

namespace minoTec.Native
{
	/// <summary>
	/// Constants
	/// </summary>
	public class NativeConstants
	{
		/// <summary>
		/// Window message : Global hot key
		/// </summary>
		public const int WM_HOTKEY_MSG_ID = 0x0312;

		/// <summary>
		/// コンボボックスのリスト部分の色
		/// </summary>
		public const uint WM_CTLCOLORLISTBOX = 0x134;

		/// <summary>
		/// Specifies that the size should not be changed (ignore the cx, cy parameter)
		/// </summary>
		public const uint SWP_NOSIZE = 0x0001;
	}
}
