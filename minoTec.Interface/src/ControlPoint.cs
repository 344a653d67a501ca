using System;

namespace minoTec.Interface
{
	/// <summary>
	/// 控制点
	/// </summary>
	public class ControlPoint
	{
		/// <summary>
		/// 控制点类型
		/// </summary>
		private ControlPointType _type = ControlPointType.Unknown;

		/// <summary>
		/// 控制点的子类型，定义内部角点、边线中点等
		/// </summary>
		private int _subType;

		/// <summary>
		/// 控制点的横坐标
		/// </summary>
		private float _x;

		/// <summary>
		/// 控制点的纵坐标
		/// </summary>
		private float _y;

        /// <summary>
        /// Type starts as ControlPointType.Unknown when the default constructor is used, so callers
        /// should set it before relying on it.
        /// </summary>
        public ControlPointType Type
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
		/// 获取或设置控制点的子类型
		/// </summary>
		public int SubType
		{
			get
			{
				return _subType;
			}
			set
			{
				_subType = value;
			}
		}

		/// <summary>
		/// 获取或设置控制点的横坐标值
		/// </summary>
		public float X
		{
			get
			{
				return _x;
			}
			set
			{
				_x = value;
			}
		}

		/// <summary>
		/// 获取或设置控制点的纵坐标值
		/// </summary>
		public float Y
		{
			get
			{
				return _y;
			}
			set
			{
				_y = value;
			}
		}
		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public ControlPoint()
		{
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="type">控制点类型</param>
		/// <param name="x">横坐标</param>
		/// <param name="y">纵坐标</param>
		public ControlPoint(ControlPointType type, float x, float y)
		{
			// SubType is not set by this constructor and stays at 0.
			_type = type;
			_x = x;
			_y = y;
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="type">控制点类型</param>
		/// <param name="subType">控制点的子类型</param>
		/// <param name="x">横坐标</param>
		/// <param name="y">纵坐标</param>
		public ControlPoint(ControlPointType type, int subType, float x, float y)
		{
			// This overload also sets the sub type, such as an inner corner or the midpoint of an
			// edge.
			_type = type;
			_subType = subType;
			_x = x;
			_y = y;
		}

	}
}
