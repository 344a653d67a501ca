namespace minoTec.Interface
{
	/// <summary>
	/// 语言菜单
	/// </summary>
	public class CultureItem
	{
		/// <summary>
		/// 语言代码
		/// </summary>
		private string _code;

		/// <summary>
		/// 语言本土化名称
		/// </summary>
		private string _name;

		/// <summary>
		/// 获取语言代码
		/// </summary>
		public string Code
		{
			get
			{
				return _code;
			}
			set
			{
				_code = value;
			}
		}

		/// <summary>
		/// 获取语言本土化名称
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
		/// 参数构造函数
		/// </summary>
		/// <param name="code">语言代码</param>
		/// <param name="name">语言本土化名称</param>
		public CultureItem(string code, string name)
		{
			// Both values are stored as given; null is not rejected.
			_code = code;
			_name = name;
		}
	}
}
