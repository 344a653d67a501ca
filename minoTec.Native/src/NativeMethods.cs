/*
 * Declares user32 entry points for window queries and placement, global hot keys, key state, and
 * cursor and icon capture, with no managed logic around them. Handles go in and out as raw IntPtr
 * values, so their lifetime stays with the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace minoTec.Native
{
	/// <summary>
	/// user32 functions called by NativeProxy, APICursor and WindowsFinder, declared as the
	/// Windows API declares them. BOOL results are marshalled as 4-byte Win32 BOOL.
	/// </summary>
	internal static class NativeMethods
	{
		private const string User32 = "user32.dll";

		#region windows
		[DllImport(User32)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool IsWindowVisible(IntPtr hWnd);

		/// <summary>
		/// CharSet.Auto binds the Unicode form on current Windows; lpClassName needs a capacity of
		/// at least nMaxCount, and the result is the number of characters copied, 0 on failure.
		/// </summary>
		[DllImport(User32, CharSet = CharSet.Auto)]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport(User32)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

		/// <summary>
		/// The callback is called once per child window with lParam passed through unchanged, and
		/// only during this call.
		/// </summary>
		[DllImport(User32)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, IntPtr lParam);
		#endregion

		#region keyboard
		/// <summary>
		/// The call fails if the key combination is already registered; the same id must later be
		/// passed to UnregisterHotKey.
		/// </summary>
		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

		/// <summary>
		/// A negative result means the key is down; the low bit gives the toggle state, as for Caps
		/// Lock.
		/// </summary>
		[DllImport(User32)]
		public static extern short GetKeyState(int nVirtKey);
		#endregion

		#region cursors and icons
		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetCursorInfo(out CURSORINFO pci);

		/// <summary>
		/// The returned copy belongs to the caller and must be released with DestroyIcon.
		/// </summary>
		[DllImport(User32, SetLastError = true)]
		public static extern IntPtr CopyIcon(IntPtr hIcon);

		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// On success the mask and colour bitmaps in ICONINFO are new GDI objects that the caller
		/// must delete.
		/// </summary>
		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo);

		[DllImport(User32, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool DrawIcon(IntPtr hDC, int X, int Y, IntPtr hIcon);
		#endregion
	}
}
