namespace minoTec.Interface
{
    /// <summary>
    /// 新建形状作业的参数数据
    /// </summary>
    public class CreateShapeOptions
    {
        /// <summary>
        /// 获取或设置新建形状的类型
        /// </summary>
        public ShapeType ShapeType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否按拖动距离自动设置线性尺寸标注
        /// </summary>
        public bool AutoCreateLinearDimension
        {
            get;
            set;
        }

		/// <summary>
		/// 缺省构造函数
		/// </summary>
		public CreateShapeOptions()
		{
			// Unknown marks that no shape type has been chosen yet.
			this.ShapeType = ShapeType.Unknown;
			AutoCreateLinearDimension = false;
		}
    }
}
