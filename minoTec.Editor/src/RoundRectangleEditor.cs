/*
 * Edits a rounded rectangle through one extra handle on its top edge, offset from the left edge by
 * the physical corner radius. Dragging the handle turns its horizontal distance from the left edge
 * into a new radius, either set directly on a given shape or sent through _editNotifier after
 * conversion by ShapeHelper.CalculateCornerRadius.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class RoundRectangleEditor : RectangleEditor

    {
        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, ControlPointType.RoundCorner);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, _shape.Center, ControlPointType.RoundCorner);
        }

        protected override void SetCustomControlPoints()
        {
            PointF ptControl = ConstructRoundCornerControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.RoundCorner,
                ptControl);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeRectangle objRectangle = shape as ShapeRectangle;
            if (null != objRectangle && ptControl.Type == ControlPointType.RoundCorner)
            {
                // The new radius is the handle's distance from the left edge: left 50 and x 70
                // give a physical radius of 20.
                objRectangle.SetPhysicalCornerRadius(x - objRectangle.GetData().Left);
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeRectangle objRectangle = _shape as ShapeRectangle;
            if (null != objRectangle && ptControl.Type == ControlPointType.RoundCorner)
            {
                RectangleF rt = objRectangle.GetData();
                double cornerRadius1 = x - rt.Left;
                // CalculateCornerRadius turns the physical distance into the stored radius value
                // before the modify request is raised.
                ShapeDataItem val = ShapeDataItemHelper.CreateRectangleCornerData(ShapeHelper.CalculateCornerRadius(rt, cornerRadius1));
                _editNotifier.FireEvent_AskToModifyShape(_shape, val);
            }
        }

        private PointF ConstructRoundCornerControlPoint()
        {
            ShapeRectangle objRectangle = _shape as ShapeRectangle;
            RectangleF rt = objRectangle.GetData();
            // The physical radius is used so that the handle lines up with where the visible curve
            // ends on the top edge.
            float cornerRadius = objRectangle.CalculatePhysicalCornerRadius();
            return new PointF(rt.X + cornerRadius, rt.Y);
        }
    }
}
