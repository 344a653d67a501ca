/*
 * Edits a rectangular pixelation like a rectangle, but draws only the plain frame instead of the
 * frame with its control points. The dragged state is drawn on a temporary shape made from _shape.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// the editor to edit rectangular pixelation
    /// </summary>
    internal class RectangularPixelationEditor : RectangleEditor
    {
        /// <summary>
        /// Checks _supportBoundary and draws the frame without control points, unlike
        /// RectangleEditor.
        /// </summary>
        protected override void DrawFrame(Graphics g)
        {
            if (_supportBoundary)
            {
                RectangleF rBody = GetBodyBox();
                rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
                _selectedShapeDrawer.DrawFrame(g, rBody);
            }
        }

        /// <summary>
        /// The transformed frame also drops the control points and is made relative to the
        /// view-space center.
        /// </summary>
        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (_supportBoundary)
            {
                RectangleF rBody = GetBodyBox();
                rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
                PointF ptCenter = _shape.Center;
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);

                UtilGraphic.RelateToPoint(ref rBody, ptCenter);
                _selectedShapeDrawer.DrawFrame(g, rBody);
            }
        }

        /// <summary>
        /// Draws nothing before the drag moves. The move is applied to a shape from
        /// CreateDummyShape, so _shape is unchanged, and the using block disposes that shape after
        /// it is drawn.
        /// </summary>
        public override void DrawShapeDragged(Graphics g)
        {
            if (!_dragShape.IsMoved)
            {
                return;
            }

            // move and other editing
            using (IShape dummyShape = SpecialShapeHelper.CreateDummyShape(_shape))
            {
                if (_dragShape.DragOperation == DragOperation.MoveWhole)
                {
                    MoveShape(dummyShape);
                }
                else
                {
                    MoveControlPoint(dummyShape, _currentControlPoint);
                }

                dummyShape.Draw(g, _imageSpaceConverter);
            }
        }
    }
}
