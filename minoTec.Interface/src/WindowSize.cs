/*
 * Stores a window's width, height and maximized flag, starting at 1024 by 768 and not maximized.
 * CopyFrom copies all three values and ignores a null source, and Reset restores the defaults. No
 * value is range-checked, so zero or negative sizes are kept as given.
 */
namespace minoTec.Interface
{
	public class WindowSize
	{
		public const int DefaultWidth = 1024;
		public const int DefaultHeight = 768;
		#region Fields
		private int _width = DefaultWidth;
		private int _height = DefaultHeight;
		private bool _isMaximized = false;
		#endregion

		#region Public Properties
		public int Width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
			}
		}

		public int Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
			}
		}

		public bool IsMaximized
		{
			get
			{
				return _isMaximized;
			}
			set
			{
				_isMaximized = value;
			}
		}
		#endregion

		#region Methods: Public
		public void CopyFrom(WindowSize data)
		{
			if (data == null) return;

			this.Width = data.Width;
			this.Height = data.Height;
			this.IsMaximized = data.IsMaximized;
		}

		public void Reset()
		{
			this.Width = DefaultWidth;
			this.Height = DefaultHeight;
			this.IsMaximized = false;
		}
		#endregion
	}
}
