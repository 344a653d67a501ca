/*
 * Edits stadium shapes with the rectangle editor's handles plus one ArcHeight handle. That handle
 * lies on the top edge, at the arc-height distance from the left edge. Dragging it turns the
 * pointer's horizontal distance from the left edge into the arc height.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 长圆编辑器
    /// </summary>
    public class StadiumEditor : RectangleEditor
    {
        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
                ControlPointType.ArcHeight);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, _shape.Center, ControlPointType.ArcHeight);
        }

        protected override void SetCustomControlPoints()
        {
            // 添加自定义的控制点：圆弧高度控制点
            PointF ptArcHeight = ConstructArcHeightPoint();
            _controlPointManager.AddControlPoint(ControlPointType.ArcHeight, ptArcHeight);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeStadium shapeStadium = shape as ShapeStadium;
            if (shapeStadium != null && ptControl.Type == ControlPointType.ArcHeight)
            {
                // This overload sets the physical arc height directly on the given shape; the y
                // coordinate is not used.
                shapeStadium.SetPhysicalArcHeight(x - shapeStadium.BodyBox.Left);
            }
        }
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeStadium shapeStadium = _shape as ShapeStadium;
            if (shapeStadium != null && ptControl.Type == ControlPointType.ArcHeight)
            {
                // This overload leaves the shape unchanged. It turns the distance into a ratio and
                // asks through the edit notifier for the change, so the change is made by whoever
                // handles that event.
                double arcWidth = x - shapeStadium.BodyBox.Left;
                ShapeDataItem data = ShapeDataItemHelper.CreateArcHeightData(shapeStadium.CalculateArcHeightRatio(arcWidth));

                _editNotifier.FireEvent_AskToModifyShape(_shape, data);
            }
        }

        private PointF ConstructArcHeightPoint()
        {
            ShapeStadium shapeStadium = _shape as ShapeStadium;
            RectangleF rBox = shapeStadium.BodyBox;
            double dblArcHeightDistance = shapeStadium.PhysicalArcHeight;
            // With the box at X 20 and an arc height of 15, the handle sits at X 35 on the top
            // edge.
            double pointX = rBox.X + dblArcHeightDistance;
            double pointY = rBox.Y;
            return new PointF((float)pointX, (float)pointY);
        }
    }
}
