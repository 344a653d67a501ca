namespace minoTec.Interface
{
	/// <summary>
	/// 数据设置处理对象结合中子项目的类型
	/// </summary>
	public class DataSettingsItem
	{
		/// <summary>
		/// 子项目的类型定义
		/// </summary>
		private int _type;

		/// <summary>
		/// 子项目的数据配置对象
		/// </summary>
		private IDataSettings _settings;

		/// <summary>
		/// 子项目的指向形状对象属性的应用类型
		/// </summary>
		private ShapeElementaryPropertyType _specifiedProperty;

		/// <summary>
		/// 获取或设置子项目的类型定义
		/// </summary>
		public int DataType
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		/// <summary>
		/// 获取或设置子项目的数据配置对象
		/// </summary>
		public IDataSettings Settings
		{
			get
			{
				return _settings;
			}
			set
			{
				_settings = value;
			}
		}

		/// <summary>
		/// 获取或设置子项目的指向形状对象属性的应用类型
		/// </summary>
		public ShapeElementaryPropertyType SpecifedProperty
		{
			get
			{
				return _specifiedProperty;
			}
			set
			{
				_specifiedProperty = value;
			}
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="type">子项目的类型定义</param>
		/// <param name="settings">子项目的数据配置对象</param>
		/// <param name="specifiedProperty">子项目的指向形状对象属性的应用类型</param>
		public DataSettingsItem(int type, IDataSettings settings, ShapeElementaryPropertyType specifiedProperty = ShapeElementaryPropertyType.None)
		{
			// The type is a plain int whose meaning is set by the callers.
			_type = type;
			_settings = settings;
			// When no property is given, it defaults to ShapeElementaryPropertyType.None.
			_specifiedProperty = specifiedProperty;
		}
	}
}
