/*
 * Supplies PolygonCreator with a ShapeSmoothPolygon and sets _minRequiredVertices to 3. Every
 * added point is stored twice, and the duplicate at the end is the point that MoveLastPointTo
 * moves.
 */
using System.Drawing;

using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 创建光滑多边形的类
    /// </summary>
    internal class SmoothPolygonCreator : PolygonCreator
    {
        public SmoothPolygonCreator()
        {
            _minRequiredVertices = 3;
        }

        /// <summary>
        /// 确保形状对象存在
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeSmoothPolygon();
                SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// 把多边形的最后一个点移动到指定位置
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        protected override void MoveLastPointTo(float xImage, float yImage)
        {
            // Moves the entry at index count − 1, which after AddPointToShape is the duplicate of
            // the last added point.
            int count = ((ShapeSmoothPolygon)_shape).PointCount;
            ((ShapeSmoothPolygon)_shape).MovePointTo(count - 1, xImage, yImage);
        }

        /// <summary>
        /// 添加一个数据点
        /// </summary>
        /// <param name="pt"></param>
        protected override void AddPointToShape(PointF pt)
        {
            // 光滑多边形已经有两个点，这里添加第三个点
            ((ShapeSmoothPolygon)_shape).AddPoint(pt);
            // 继续添加第四个位置信息，但位置是同一点
            ((ShapeSmoothPolygon)_shape).AddPoint(pt);
        }

        /// <summary>
        /// 去除重复的点
        /// </summary>
        protected override void RemoveRedundantVertices()
        {
            ((ShapeSmoothPolygon)_shape).RemoveRedundantVertices();
        }
    }
}
