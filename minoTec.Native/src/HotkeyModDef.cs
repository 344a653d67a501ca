using System;
using System.Windows.Forms;

namespace minoTec.Native
{
	/// <summary>
	/// Definition of modifier key
	/// </summary>
	[FlagsAttribute]
	public enum HotkeyModDef
    {
        /// <summary>
        /// alt key
        /// </summary>
        MOD_ALT = 0x1,

		/// <summary>
		/// control key
		/// </summary>
		MOD_CONTROL = 0x2,

		/// <summary>
		/// shift key
		/// </summary>
		MOD_SHIFT = 0x4,

		/// <summary>
		/// windows key
		/// </summary>
		MOD_WIN = 0x8,

		/// <summary>
		/// Do not repeat while the key combination is held down
		/// </summary>
		MOD_NOREPEAT = 0x4000,
	}
}
