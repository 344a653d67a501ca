/*
 * Edits a rectangle with two draggable corner handles, one on the top edge and one on the bottom
 * edge, on top of the round-rectangle editor's behaviour. SetCustomControlPoints places each
 * handle at the left edge plus that corner's physical radius. Dragging a handle turns the
 * horizontal distance from the left edge back into a radius through
 * ShapeHelper.CalculateCornerRadius. The mouse path writes the radius straight onto the shape,
 * while the external path puts both radii into a ShapeDataItem and asks the edit notifier to apply
 * it. Resizing by a frame handle lets the base class resize first, then flips the shape as the
 * pre-resize box dictates.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class SameSideSnipRectangleEditor : RoundRectangleEditor
    {
        /// <summary>
        /// Each helper call draws only the points of the given type, so one call per type is needed
        /// to show both handles.
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            // draw corner points
            EditorHelper.DrawControlPoints(g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                ControlPointType.RoundCorner);
            EditorHelper.DrawControlPoints(g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                ControlPointType.RoundCorner2);
        }

        /// <summary> 
        /// draw the corner control points with transformation
        /// </summary>
        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            // draw corner points
            EditorHelper.DrawControlPointsWithTransformation(g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                _shape.Center,
                ControlPointType.RoundCorner);

            // The second handle is drawn with the same transformation about the shape centre as
            // the first, so both follow the shape's rotation.
            EditorHelper.DrawControlPointsWithTransformation(g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                _shape.Center,
                ControlPointType.RoundCorner2);
        }

        protected override void SetCustomControlPoints()
        {
            PointF ptSnipCorner1, ptSnipCorner2;
            // Positions are derived from the shape's current radii, so the handles match the
            // corners at the moment this runs.
            ConstructSnipCornerControlPoint(out ptSnipCorner1, out ptSnipCorner2);
            // RoundCorner is the top handle and RoundCorner2 the bottom one;
            // MoveCustomControlPointTo relies on this pairing to know which radius to change.
            _controlPointManager.AddControlPoint(
                ControlPointType.RoundCorner, ptSnipCorner1);
            _controlPointManager.AddControlPoint(
                ControlPointType.RoundCorner2, ptSnipCorner2);
        }

        // move custom control point
        protected override void MoveCustomControlPointTo(
            IShape shape,
            ControlPoint ptControl,
            float x, float y)
        {
            ShapeSameSideSnipRectangle shp = _shape as ShapeSameSideSnipRectangle;
            // If the edited shape is not a same-side snip rectangle, the drag changes nothing.
            if (shp != null)
            {
                RectangleF r = shp.GetData();

                float xLeft = r.Left;

                switch (ptControl.Type)
                {
                    case ControlPointType.RoundCorner:
                        // Only x is used, so the handle effectively slides along its edge; for
                        // example r.Left 100 and x 130 give 30, which CalculateCornerRadius turns
                        // into the stored radius value.
                        double roundCorner = x - xLeft;

                        double radiusData1 = 
                            ShapeHelper.CalculateCornerRadius(r, roundCorner);
                        shp.RoundCornerRadius = radiusData1;
                        break;

                    case ControlPointType.RoundCorner2:
                        double roundCorner2 = x - xLeft;
                       
                        double radiusData2 =
                            ShapeHelper.CalculateCornerRadius(r, roundCorner2);

                        shp.RoundCornerRadius2 = radiusData2;
                        break;
                }
            }
        }

        /// <summary>
        /// For the external editing job
        /// </summary>
        /// <param name="ptControl"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            // This overload does not change the shape itself; it only builds a request for the
            // notifier's listener.
            ShapeSameSideSnipRectangle shp = _shape as ShapeSameSideSnipRectangle;
            if (shp != null)
            {
                RectangleF r = shp.GetData();
                ShapeDataItem data = null;

                float xLeft = r.Left;

                switch (ptControl.Type)
                {
                    case ControlPointType.RoundCorner:
                        double roundCorner1 = x - xLeft;

                        double radiusData1 =
                            ShapeHelper.CalculateCornerRadius(r, roundCorner1);

                        // The other radius is read back from the shape so the data item carries
                        // both values with only the dragged one changed.
                        data = ShapeDataItemHelper.CreateRectangleCornerData(
                            radiusData1, shp.RoundCornerRadius2);
                        _editNotifier.FireEvent_AskToModifyShape(_shape, data);
             
                        break;

                    case ControlPointType.RoundCorner2:
                        double roundCorner2 = x - xLeft;

                        double radiusData2 =
                            ShapeHelper.CalculateCornerRadius(r, roundCorner2);

                        // Mirror of the RoundCorner case: the first radius is kept and only the
                        // second is replaced.
                        data = ShapeDataItemHelper.CreateRectangleCornerData(
                            shp.RoundCornerRadius, radiusData2);
                        _editNotifier.FireEvent_AskToModifyShape(_shape, data);
                  
                        break;
                }
            }
        }

        protected override void MoveFrameControlPointTo(
           IShape shape,
           ControlPointType type,
           float x, float y)
        {
            // The body box is captured before the base call because the base resize changes it,
            // and the flip decision needs the original box.
            ShapeSameSideSnipRectangle shp = shape as ShapeSameSideSnipRectangle;

            // original coordinate
            RectangleF rBody = shp.BodyBox;


            base.MoveFrameControlPointTo(shape, type, x, y);

            // The original box, the dragged handle type and the pointer position decide whether
            // the resize crossed an edge and the shape must be flipped.
            FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize(
                rBody, type, x, y);
            shp.FlipShape(flipResult);
        }

        /// <summary>
        /// Compute the positions of the snip corner control points
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        private void ConstructSnipCornerControlPoint(
            out PointF pt1,
            out PointF pt2)
        {
            ShapeSameSideSnipRectangle shp = _shape as ShapeSameSideSnipRectangle;
            RectangleF r = shp.GetData();

            // Stored radii are converted to physical distances so they can be added directly to an
            // x coordinate.
            float xPhyRadius1 = shp.CalculatePhysicalCornerRadius(shp.RoundCornerRadius);
            float xPhyRadius2 = shp.CalculatePhysicalCornerRadius(shp.RoundCornerRadius2);

            float xLeft = r.X;
            // Bottom minus one puts the bottom handle on the last row inside the box; Y 10 and
            // Height 50 give Bottom 60 and a handle at y 59.
            float yBottom = r.Bottom - 1;

            // For example, X 100 with a physical radius of 20 puts the top handle at (120, Y).
            pt1 = new PointF(xLeft + xPhyRadius1, r.Y);
            pt2 = new PointF(xLeft + xPhyRadius2, yBottom);
        }
    }
}
