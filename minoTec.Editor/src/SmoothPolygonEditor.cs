/*
 * Polygon editor for smooth polygons that turns on the inherited _supportBoundary flag.
 */
namespace minoTec.Editor
{
    /// <summary>
    /// 光滑多边形编辑器类
    /// </summary>
    internal class SmoothPolygonEditor : PolygonEditor
    {
        public SmoothPolygonEditor()
        {
            // 光滑多边形支持移动位置
            _supportBoundary = true;
        }
    }
}
