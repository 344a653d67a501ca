namespace minoTec.Interface
{
	/// <summary>
	/// 表示宽高尺寸的结构
	/// </summary>
	public class DisplaySize
	{
		/// <summary>
		/// 尺寸描述
		/// </summary>
		private string _name;

		/// <summary>
		/// 宽度尺寸值
		/// </summary>
		private int _width;

		/// <summary>
		/// 高度尺寸值
		/// </summary>
		private int _height;

        /// <summary>
        /// 获取或设置尺寸描述
        /// </summary>
        public virtual string Name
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
        /// 获取或设置宽度尺寸值
        /// </summary>
        public virtual int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;

                // Zero or negative values become 1, so the width is always at least 1; for example
                // -5 becomes 1.
                if (_width <= 0)
                {
                    _width = 1;
                }
            }
        }

        /// <summary>
        /// 获取或设置高度尺寸值
        /// </summary>
        public virtual int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;

                // Zero or negative values become 1, in the same way as the width.
                if (_height <= 0)
                {
                    _height = 1;
                }
            }
        }

		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public DisplaySize()
		{
			// The values go through the setters, which are virtual, so a subclass override runs
			// during construction.
			Name = string.Empty;
			Width = 1;
			Height = 1;
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="name">尺寸描述</param>
		/// <param name="width">宽度尺寸值</param>
		/// <param name="height">高度尺寸值</param>
		public DisplaySize(string name, int width, int height)
		{
			Name = name;
			Width = width;
			Height = height;
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="data">数据对象</param>
		public DisplaySize(DisplaySize data)
		{
			// With a null source, the name stays null and the width and height stay 0, because the
			// setters that enforce the minimum of 1 never run.
			if (data != null)
			{
				this.Name = data.Name;
				this.Width = data.Width;
				this.Height = data.Height;
			}
		}

		/// <summary>
		/// 从指定对象复制本对象中
		/// </summary>
		/// <param name="data">参数对象</param>
		public virtual void CopyFrom(DisplaySize data)
		{
			if (data != null)
			{
				this.Name = data.Name;
				this.Width = data.Width;
				this.Height = data.Height;
			}
		}

		/// <summary>
		/// 获取人读尺寸描述
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// May return null if the name was set to null.
			return _name;
		}
	}
}
