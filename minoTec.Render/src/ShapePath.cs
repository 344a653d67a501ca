/*
 * Defines a free-path shape that sets its type code and clones itself by copying only the common
 * shape data, either with or without effect resources.
 */
using System.Drawing.Drawing2D;

using minoTec.Utility;
using minoTec.Interface;



namespace minoTec.Render
{
    /// <summary>
    /// 自由线条形状
    /// </summary>
    class ShapePath : Shape
    {
        #region 构造函数

        public ShapePath()
        {
            // Stores the Path kind as its integer enum value.
            _type = (int)ShapeType.Path;
        }
        #endregion

        #region IShape接口实现
        public override object Clone()
        {
            ShapePath shape = new ShapePath();

            shape.CopyCommonDataFrom(this);

            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapePath shape = new ShapePath();

            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        #endregion
    }
}
