namespace minoTec.Interface
{
	/// <summary>
	/// 用于存储复制图像区域数据的数据类
	/// </summary>
	public class CopyImageRegion
	{
		/// <summary>
		/// 是否已经定义源图像区域
		/// </summary>
		private bool _isDefined;

		/// <summary>
		/// 定义了源图像区域
		/// </summary>
		private System.Drawing.Rectangle _imageRegion;

        /// <summary>
        /// 是否已经定义复制区域
        /// </summary>
        public bool IsDefined
        {
            get
            {
                return _isDefined;
            }
            set
            {
                _isDefined = value;
            }
        }

        /// <summary>
        /// 定义复制区域
        /// </summary>
        public System.Drawing.Rectangle CopyRegion
        {
            get
            {
                return _imageRegion;
            }
            set
            {
                _imageRegion = value;
            }
        }
		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public CopyImageRegion()
		{
			// Rectangle is a value type, so this gives an empty rectangle with zero position and
			// size, not null.
			_imageRegion = new System.Drawing.Rectangle();
		}

		/// <summary>
		/// 复位处理
		/// </summary>
		public void Reset()
		{
			// Clearing the flag marks the region as undefined; the rectangle is also zeroed so a
			// stale region cannot be read back.
			_isDefined = false;
			_imageRegion = new System.Drawing.Rectangle();
		}

		/// <summary>
		/// 从参数对象复制到本对象中
		/// </summary>
		/// <param name="data"></param>
		public void CopyFrom(CopyImageRegion data)
		{
			// A null source leaves this object unchanged instead of resetting it.
			if (data != null)
			{
				IsDefined = data.IsDefined;
				// Rectangle is a struct, so this copies the value and later changes to the source
				// do not affect this object.
				CopyRegion = data.CopyRegion;
			}
		}
	}
}
