using System;
using System.Text;
using System.Windows.Forms;

namespace minoTec.Native
{
	/// <summary>
	/// Native class API
	/// </summary>
	public class NativeProxy
	{
		/// <summary>
		/// Maximum length of a window class name
		/// </summary>
		public const int MaxNameLength = 256;

        /// <summary>
        /// Check whether the window is visible
        /// </summary>
        /// <param name="hWnd">Target window handle</param>
        /// <returns>true : visible / false : not visible</returns>
        public static bool IsWindowVisible(IntPtr hWnd) 
		{
			return NativeMethods.IsWindowVisible(hWnd);
		}

		/// <summary>
		/// Get the class name of the window
		/// </summary>
		/// <param name="hWnd">Target window handle</param>
		/// <returns>Class name (e.g. Notepad-derived: Edit)</returns>
		public static string GetClassNameForWindow(IntPtr hWnd)
		{
			StringBuilder building = new StringBuilder(MaxNameLength);
			// Class names longer than the buffer are truncated. The count includes the terminating
			// null, so at most 255 characters come back.
			NativeMethods.GetClassName(hWnd, building, building.Capacity);
			return building.ToString();
		}

		/// <summary>
		/// Set the specified window to the foreground.
		/// </summary>
		/// <param name="hWnd">Target window handle</param>
		/// <returns>true : Success / false : Failure</returns>
		public static bool SetForegroundWindow(IntPtr hWnd)
		{
			return NativeMethods.SetForegroundWindow(hWnd);
		}

		/// <summary>
		/// Sets the position of a window. 
		/// The size is kept (in other words, no size is specified).
		/// </summary>
		/// <param name="hWnd">Target window handle</param>
		/// <param name="hWndAfter">Window handle to place this window after in Z order</param>
		/// <param name="x">x position</param>
		/// <param name="y">y position</param>
		/// <returns>true : Success / false : Failure</returns>
		public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndAfter, int x, int y)
		{
			// SWP_NOSIZE makes the zero width and height ignored. The Z order is still changed to
			// follow hWndAfter.
			return NativeMethods.SetWindowPos(hWnd,
							hWndAfter,
							x, y,
							0, 0,
							NativeConstants.SWP_NOSIZE);
		}

		/// <summary>
		/// Register global hotkeys.
		/// </summary>
		/// <param name="hWnd">Window handle to which to receive WM_HOTKEY messages</param>
		/// <param name="id">Hot key value (any value)</param>
		/// <param name="keyData">Key data to register</param>
		/// <returns>true : Success / false : Failure</returns>
		public static bool RegisterHotkey(IntPtr hWnd, int id, minoTec.Interface.KeyData keyData)
		{
			uint modifier = GetHotkeyModifierInt(keyData);
			int hotKeyInt = keyData.NormalKey.GetHashCode();

			// The same id must later be passed to UnregisterHotKey. Registration returns false
			// when the key combination is already registered elsewhere.
			return NativeMethods.RegisterHotKey(hWnd, id, modifier, (uint)hotKeyInt);
		}

		/// <summary>
		/// Unregister global hotkeys.
		/// </summary>
		/// <param name="hWnd">Window handle to which to receive WM_HOTKEY messages</param>
		/// <param name="id">Hot key value (any value)</param>
		/// <returns>true : Success / false : Failure</returns>
		public static bool UnregisterHotKey(IntPtr hWnd, int id)
		{
			return NativeMethods.UnregisterHotKey(hWnd, id);
		}

		/// <summary>
		/// Convert modifier keys to int type
		/// </summary>
		/// <param name="key">Key data</param>
		/// <returns>Internal representation of modifier keys</returns>
		/// <remarks>
		/// There is no flag type for MOD_NOREPEAT, MOD_WIN, so define
		/// </remarks>
		private static uint GetHotkeyModifierInt(minoTec.Interface.KeyData key)
		{
			// Each flag is ORed in on its own. Ctrl+Shift with no-repeat gives 0x2 | 0x4 | 0x4000
			// = 0x4006, and no modifiers gives 0.
			HotkeyModDef mod = 0;
			if (key.HasAltKey)
			{
				mod |= HotkeyModDef.MOD_ALT;
			}
			if (key.HasControlKey)
			{
				mod |= HotkeyModDef.MOD_CONTROL;
			}
			if (key.HasShiftKey)
			{
				mod |= HotkeyModDef.MOD_SHIFT;
			}
			if (key.HasWinKey)
			{
				mod |= HotkeyModDef.MOD_WIN;
			}
			if (key.NoRepeat)
			{
				mod |= HotkeyModDef.MOD_NOREPEAT;
			}
			return (uint)mod;
		}


		/// <summary>
		/// Gets the status of the specified virtual key. 
		/// The status specifies whether the key is up, down, and toggled (toggled key turns on each time the key is "pressed", turns off the next press).
		/// </summary>
		/// <param name = "key">Virtual key</param>
		/// <returns>KeyStates type key status</returns>
		/// <remarks>
		/// If the most significant bit is 1, the key is pressed, and if the least significant bit is 1, the key is toggled.
		/// </remarks>
		public static minoTec.Interface.KeyStates GetKeyState(System.Int32 key)
		{
			minoTec.Interface.KeyStates state = minoTec.Interface.KeyStates.None;

			// The result reflects the key state seen by this thread's message queue, not the
			// physical key at this instant. The short is sign-extended when masked, so a value
			// such as 0xFF81 still matches 0x8000 and reports both Down and Toggled.
			short retVal = NativeMethods.GetKeyState(key);

			//最上位ビットが1であればキーは押されている
			if ((retVal & 0x8000) == 0x8000)
			{
				state |= minoTec.Interface.KeyStates.Down;
			}
			//最下位ビットが1であればトグルされている
			if ((retVal & 1) == 1)
			{
				state |= minoTec.Interface.KeyStates.Toggled;
			}

			return state;
		}
	}
}
