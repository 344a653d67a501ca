namespace minoTec.Interface
{
	/// <summary>
	/// 对话框状态信息
	/// </summary>
	public class DialogInfo
	{
		/// <summary>
		/// 对话框编码
		/// </summary>
		private string _name;

		/// <summary>
		/// 对话框宽度
		/// </summary>
		private int _width;

		/// <summary>
		/// 对话框高度
		/// </summary>
		private int _height;

		/// <summary>
		/// 对话框最大化状态指示
		/// </summary>
		private bool _isMaximized;

		/// <summary>
		/// 获取或设置对话框编码
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		/// <summary>
		/// 获取或设置对话框宽度
		/// </summary>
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

		/// <summary>
		/// 获取或设置对话框高度
		/// </summary>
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

		/// <summary>
		/// 获取或设置对话框最大化状态指示
		/// </summary>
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
		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public DialogInfo()
		{
			// A zero width and height mean that no size has been stored yet.
			_name = "";
			_width = 0;
			_height = 0;
			_isMaximized = false;
		}

		/// <summary>
		/// 从参数对象复制本对象中
		/// </summary>
		/// <param name="data">参数对象</param>
		public void CopyFrom(DialogInfo data)
		{
			if (data != null)
			{
				// All four values are copied with no range check, unlike DisplaySize.
				_name = data.Name;
				_width = data.Width;
				_height = data.Height;
				_isMaximized = data.IsMaximized;
			}
		}
	}
}
