/*
 * Edits a same-side rounded rectangle through two radius handles, one for each rounded side. Each
 * handle's horizontal distance from the left edge becomes that side's radius, and the notifier
 * path sends both radii so the untouched side keeps its value. A frame resize that crosses an edge
 * also flips the shape.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class SameSideRoundRectangleEditor : RoundRectangleEditor
    {
        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, ControlPointType.RoundCorner);
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, ControlPointType.RoundCorner2);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, _shape.Center, ControlPointType.RoundCorner);
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, _shape.Center, ControlPointType.RoundCorner2);
        }

        protected override void SetCustomControlPoints()
        {
            PointF ptControl1, ptControl2;
            ConstructRoundCornerControlPoint(out ptControl1, out ptControl2);

            _controlPointManager.AddControlPoint(ControlPointType.RoundCorner, ptControl1);
            _controlPointManager.AddControlPoint(ControlPointType.RoundCorner2, ptControl2);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Reads and changes _shape, not the shape argument.
            ShapeSameSideRoundRectangle objRoundRectangle = _shape as ShapeSameSideRoundRectangle;
            if (null != objRoundRectangle)
            {
                RectangleF rt = objRoundRectangle.GetData();
                float left = rt.Left;
                switch (ptControl.Type)
                {
                    case ControlPointType.RoundCorner:
                        {
                            // Both handles measure from the same left edge, so the two radii are
                            // set independently by x alone.
                            double cornerRadius = x - left;
                            double val = ShapeHelper.CalculateCornerRadius(rt, cornerRadius);
                            objRoundRectangle.RoundCornerRadius = val;
                            break;
                        }
                    case ControlPointType.RoundCorner2:
                        {
                            double cornerRadius = x - left;
                            double val = ShapeHelper.CalculateCornerRadius(rt, cornerRadius);
                            objRoundRectangle.RoundCornerRadius2 = val;
                            break;
                        }
                }
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeSameSideRoundRectangle objRoundRectangle = _shape as ShapeSameSideRoundRectangle;

            if (null != objRoundRectangle)
            {
                RectangleF rt = objRoundRectangle.GetData();
                ShapeDataItem val = null;
                float left = rt.Left;

                switch (ptControl.Type)
                {
                    case ControlPointType.RoundCorner:
                        {
                            // The request carries both radii, so the second radius is passed
                            // through unchanged.
                            double cornerRadius = x - left;
                            double r1 = ShapeHelper.CalculateCornerRadius(rt, cornerRadius);
                            val = ShapeDataItemHelper.CreateRectangleCornerData(r1, objRoundRectangle.RoundCornerRadius2);
                            _editNotifier.FireEvent_AskToModifyShape(_shape, val);
                            break;
                        }

                    case ControlPointType.RoundCorner2:
                        {
                            double cornerRadius = x - left;
                            double r1 = ShapeHelper.CalculateCornerRadius(rt, cornerRadius);
                            // Here the first radius is the one kept, and only the second takes the
                            // new value.
                            val = ShapeDataItemHelper.CreateRectangleCornerData(objRoundRectangle.RoundCornerRadius, r1);
                            _editNotifier.FireEvent_AskToModifyShape(_shape, val);
                            break;
                        }
                }
            }
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            ShapeSameSideRoundRectangle objRoundRect = shape as ShapeSameSideRoundRectangle;
            // The pre-resize box is saved so the flip check can tell whether the drag crossed an
            // opposite edge.
            RectangleF boxOld = objRoundRect.BodyBox;
            base.MoveFrameControlPointTo(shape, type, x, y);

            FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(boxOld, type, x, y);
            objRoundRect.FlipShape(flip);
        }

        /// <summary>
        /// Constructs the two corner radius control points: the first on the top edge, the second on the bottom edge.
        /// </summary>
        private void ConstructRoundCornerControlPoint(out PointF pt1, out PointF pt2)
        {
            ShapeSameSideRoundRectangle objRoundRectangle = _shape as ShapeSameSideRoundRectangle;
            RectangleF rt = objRoundRectangle.GetData();
            float cornerRadius = objRoundRectangle.CalculatePhysicalCornerRadius(objRoundRectangle.RoundCornerRadius);
            float cornerRadius2 = objRoundRectangle.CalculatePhysicalCornerRadius(objRoundRectangle.RoundCornerRadius2);

            float x = rt.X;
            // The second handle sits one unit above the bottom edge.
            float y = rt.Bottom - 1;
            pt1 = new PointF(x + cornerRadius, rt.Y);
            pt2 = new PointF(x + cornerRadius2, y);
        }
    }
}
