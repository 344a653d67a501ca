/*
 * Static checks that decide whether the close and connect operations apply to the given shapes.
 * Both tests accept only ShapeLine objects whose Type equals ShapeType.Line, then require enough
 * points: at least three to change closure, and at least two on each line to connect.
 */
using System.Collections.Generic;

using minoTec.Interface;
using minoTec.Render;


namespace minoTec.Editor
{
    /// <summary>
    /// 辅助确定形状状态的帮助类
    /// </summary>
    public static class ShapeStatusHelper
    {
        #region Checking shape type

        /// <summary>
        /// 是否支持修改封闭性
        /// </summary>
        /// <param name="shapes">形状集合</param>
        /// <returns></returns>
        public static bool SupportCloseOperation(List<IShape> shapes)
        {
            // The list overload needs exactly one shape; null, an empty list, or two or more
            // shapes all return false.
            if (shapes == null || shapes.Count != 1)
            {
                return false;
            }

            ShapeLine line = shapes[0] as ShapeLine;
            if (line == null || line.Type != (int)ShapeType.Line)
            {
                return false;
            }

            // For example, a line with 2 points returns false and one with 3 points returns true.
            return line.PointCount >= 3;
        }

        /// <summary>
        /// 是否支持修改封闭性
        /// </summary>
        /// <param name="shape">线条形状</param>
        /// <returns></returns>
        public static bool SupportCloseOperation(IShape shape)
        {
            ShapeLine line = shape as ShapeLine;
            if (line == null || line.Type != (int)ShapeType.Line)
            {
                return false;
            }

            return line.PointCount >= 3;
        }

        /// <summary>
        /// 是否支持线条连接操作
        /// </summary>
        /// <param name="shapes">形状集合</param>
        /// <returns></returns>
        public static bool SupportConnectingOperation(List<IShape> shapes)
        {
            // Connecting needs exactly two shapes, which CanConnect checks in list order.
            if (shapes == null || shapes.Count != 2)
            {
                return false;
            }

            return CanConnect(shapes[0], shapes[1]);
        }

        /// <summary>
        /// 判断形状是否可以进行连接
        /// </summary>
        /// <param name="shape1"></param>
        /// <param name="shape2"></param>
        /// <returns></returns>
        public static bool CanConnect(IShape shape1, IShape shape2)
        {
            ShapeLine line1 = shape1 as ShapeLine;
            ShapeLine line2 = shape2 as ShapeLine;
            if (line1 == null || line1.Type != (int)ShapeType.Line ||
                line2 == null || line2.Type != (int)ShapeType.Line)
            {
                return false;
            }

            // Each line needs at least two points, so a line with only one point on either side
            // fails.
            if (line1.PointCount < 2 ||
                line2.PointCount < 2)
            {
                return false;
            }

            return true;
        }

        #endregion Checking shape type
    }
}
