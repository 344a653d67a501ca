using System;
using System.Runtime.InteropServices;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Native
{
	/// <summary>
	/// Callback called for each enumerated window
	/// </summary>
	internal delegate int EnumWindowsProc(IntPtr hwnd, int lParam);

	/// <summary>
	/// 開いているウィンドウをすべて検索し格納するクラス
	/// </summary>
	public class WindowsFinder
	{
		/// <summary>
		/// Minimum value of window search depth
		/// </summary>
		public const int MinChildWindowSearchDepth = 0;

		/// <summary>
		/// The maximum value of the window search depth
		/// </summary>
		public const int MaxChildWindowSearchDepth = 20;

		/// <summary>
		/// Default value of window search depth
		/// </summary>
		public const int DefaultChildWindowSearchDepth = 5;


		/// <summary>
		/// Top-level windows found by the search
		/// </summary>
		private AllWindows _topWindows;

		/// <summary>
		/// Child windows found when searching for child windows
		/// </summary>
		private AllWindows _childWindows;

		/// <summary>
		/// Excluded window processing
		/// </summary>
		private IWindowChecker _windowChecker;

		/// <summary>
		/// Window whose direct children are being enumerated
		/// </summary>
		private IntPtr _enumParentHandle;

		[DllImport("user32.dll")]
		private static extern IntPtr GetAncestor(IntPtr hWnd, uint gaFlags);


		/// <summary>
		/// Depth to search child windows
		/// </summary>
		private int _childWindowSearchDepth;

		/// <summary>
		/// Depth to search child windows
		/// </summary>
		public int ChildWindowSearchDepth
		{
			get
			{
				return _childWindowSearchDepth;
			}
			set
			{
				_childWindowSearchDepth = value;
				// Out-of-range values are clamped rather than rejected, so 25 becomes 20 and -3
				// becomes 0. At 0 no child windows are searched at all.
				UtilValueRange.ClampInt(ref _childWindowSearchDepth, MinChildWindowSearchDepth, MaxChildWindowSearchDepth);
			}
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public WindowsFinder()
		{
			_topWindows = new AllWindows();
			_childWindows = new AllWindows();
			// With the default of 5, children are collected down to five levels below each
			// top-level window.
			_childWindowSearchDepth = DefaultChildWindowSearchDepth;
		}

		/// <summary>
		/// Search for all windows
		/// </summary>
		/// <returns>All Windows</returns>
		public AllWindows FindWindows(IWindowChecker windowChecker)
		{
			// The returned list is the instance held by this finder. A later FindWindows call
			// clears and refills it.
			this.FindWindows(IntPtr.Zero, windowChecker);
            return _topWindows;
        }

		/// <summary>
		/// Find all child windows of a specific window
		/// </summary>
		/// <param name="hWndParent">Seed window handle</param>
		/// <returns>One window plus all child windows</returns>
		/// <remarks>
		/// In general, windows seem to be searched from top window (desktop window),
		/// I tried to go from parent window to child window, but there are not many child windows
		/// </remarks>
		public AllWindows FindWindows(IntPtr hWndParent, IWindowChecker windowChecker)
		{
			// A null checker accepts every window.
			_windowChecker = windowChecker;
			//リストを初期化
			_topWindows.Clear();

			//ハンドルがNULLならデスクトップから検索を開始(最上位ウィンドウを検索)
			NativeMethods.EnumChildWindows(hWndParent, TopWindowEnumProc, IntPtr.Zero);

			//それぞれの子ウィンドウを検索(親ウィンドウ→子ウィンドウの順)
			foreach (WindowInfo w in _topWindows)
			{
				// Depth starts at 0. FindChildWindows stops once currentDepth reaches the search
				// depth.
				FindChildWindows(w, 0);
			}
			return _topWindows;
		}

		/// <summary>
		/// This method will be called from search for each window (for DesktopWindow)
		/// </summary>
		/// <param name="hWnd">window handle</param>
		/// <param name="lParam">Integer value used by the application. 
		/// Not currently used, but is specified by Windows that there is a possibility of use.</param>
		/// <returns>Return 0 if you want to stop the search, 1 otherwise</returns>
		private int TopWindowEnumProc(IntPtr hWnd, int lParam)
		{
			WindowInfo w = new WindowInfo(hWnd);

			// The rectangle is filled in before the checker runs, so the checker can judge by
			// position and size.
			UpdateWindowInfo(w);

			if (_windowChecker == null || _windowChecker.IsWindowOK(w))
			{
                _topWindows.AddWindow(w);
			}

			// Never returns 0, so enumeration always runs to the end.
			return 1;   //1 while retrieving
		}

		/// <summary>
		/// This method will be called from search for each window (for child windows)
		/// </summary>
		/// <param name="hWnd">window handle</param>
		/// <param name="lParam">Integer value used by the application. Not currently used, but is specified by Windows that there is a possibility of use.</param>
		/// <returns>Return 0 if you want to stop the search, 1 otherwise</returns>
		private int ChildWindowEnumProc(IntPtr hWnd, int lParam)
		{
			if (GetAncestor(hWnd, 1 /* GA_PARENT */) != _enumParentHandle)
			{
				return 1;
			}
			WindowInfo w = new WindowInfo(hWnd);

			UpdateWindowInfo(w);

			if (_windowChecker == null || _windowChecker.IsWindowOK(w))
			{
				_childWindows.AddWindow(w);
			}

			return 1;   //1 while retrieving
		}

		/// <summary>
		/// Update the window rectangle information of one window
		/// </summary>
		/// <param name="window">Window Information</param>
		private void UpdateWindowInfo(WindowInfo window)
		{
			// If GetWindowRect fails, UpdateInfo is skipped, but the window is still passed to the
			// checker and may be added.
			RECT r = new RECT();

			//We use the operation result of the function to get information,
			//Only perform processing when the operation is successful (the return value is true)
			if (window != null && NativeMethods.GetWindowRect(window.WindowHandle, out r))
			{
				System.Drawing.Rectangle m = new System.Drawing.Rectangle(r.Left, r.Top, r.Width, r.Height);
                window.UpdateInfo(m);
			}
		}

		/// <summary>
		/// Search for child windows from the specified window
		/// </summary>
		/// <param name="window">target window</param>
		/// <param name="currentDepth">Search current depth</param>
		private void FindChildWindows(WindowInfo window, int currentDepth)
		{
			//Do not search if the target window is null or if you have exceeded the search depth
			if ((window == null) || (currentDepth >= _childWindowSearchDepth))
			{
				return;
			}
			//Initialize child window list
			_childWindows.Clear();

			// _childWindows is one shared buffer reused at every level, and each deeper call
			// clears it.
			_enumParentHandle = window.WindowHandle;
			NativeMethods.EnumChildWindows(window.WindowHandle, ChildWindowEnumProc, IntPtr.Zero);

			//Clear the child window of the target window, add the found child window to list
			window.ClearChildWindows();
			// Copying into the window before the recursion below keeps these children from being
			// lost when the buffer is cleared.
			foreach (WindowInfo w in _childWindows)
			{
				window.AddChildWindow(w);
			}

			//recursive call
			foreach (WindowInfo w in window)
			{
				FindChildWindows(w, currentDepth + 1);
			}

		}
	}
}
