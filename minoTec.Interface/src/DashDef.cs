using System;

namespace minoTec.Interface
{
	/// <summary>
	/// 轮廓线条虚线样式
	/// </summary>
	public class DashDef
		: ICloneable
	{
		/// <summary>
		/// 虚线格式
		/// </summary>
		private string _pattern;

		/// <summary>
		/// 虚线偏移量
		/// </summary>
		private double _offset;

		/// <summary>
		/// 获取或设置虚线格式
		/// </summary>
		public string Pattern
		{
			get
			{
				return _pattern;
			}

			set
			{
				_pattern = value;
			}
		}

		/// <summary>
		/// 获取或设置虚线偏移量
		/// </summary>
		public double Offset
		{
			get
			{
				return _offset;
			}
			set
			{
				_offset = value;
				// The offset is clamped to the range -1000 to 1000; for example 1500 becomes 1000.
				UtilValueRange.ClampDouble(ref _offset, Constants.MinDash_Offset, Constants.MaxDash_Offset);
			}
		}

		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public DashDef()
		{
			_pattern = "";
			_offset = 0;
		}

		/// <summary>
		/// 参数构造函数
		/// </summary>
		/// <param name="pattern">虚线格式</param>
		/// <param name="offset">虚线偏移量</param>
		public DashDef(string pattern, double offset)
		{
			_pattern = pattern;
			_offset = offset;
			// The constructor applies the same clamp as the Offset setter, so a value out of range
			// can never be stored.
			UtilValueRange.ClampDouble(ref _offset, Constants.MinDash_Offset, Constants.MaxDash_Offset);
		}

		/// <summary>
		/// 从指定数据对象复制匹配属性值
		/// </summary>
		/// <param name="data"></param>
		public void CopyFrom(DashDef data)
		{
			if (data != null)
			{
				this.Pattern = data.Pattern;
				this.Offset = data.Offset;
			}
		}

		/// <summary>
		/// 克隆虚线样式参数。
		/// </summary>
		/// <returns></returns>
		public Object Clone()
		{
			DashDef ret = new DashDef();
			// This goes through the setters, so the offset is clamped again, which has no effect
			// on a value that is already in range.
			ret.Pattern = this._pattern;
			ret.Offset = this._offset;
			return ret;
		}
	}
}
