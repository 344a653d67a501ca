/*
 * Edits a rectangle using only its frame. The frame is drawn with its control points, no custom
 * control points are added, and corner points are the only ones marked as normalizable.
 * Constraining always goes through the base corner constraint.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// the editor for regular rectangle
    /// </summary>
    public class RectangleEditor : ShapeEditor
    {
        /// <summary>
        /// Draws the frame and its points without checking _supportBoundary, unlike the transformed
        /// variant below.
        /// </summary>
        protected override void DrawFrame(Graphics g)
        {
            RectangleF rBody = GetBodyBox();
            rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
            _selectedShapeDrawer.DrawFrameControlPoints(g, rBody);
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (_supportBoundary)
            {
                RectangleF rBody = GetBodyBox();
                rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
                PointF ptCenter = _shape.Center;
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);

                // The box is made relative to the view-space center before drawing.
                UtilGraphic.RelateToPoint(ref rBody, ptCenter);
                _selectedShapeDrawer.DrawFrameControlPoints(g, rBody);
            }
        }

        public override void DrawControlPoints(Graphics g)
        {
            // for rectangle, there is no control point out of the frame
        }

        /// <summary>
        /// Draws nothing, just like the plain variant.
        /// </summary>
        public override void DrawControlPointsWithTransformation(Graphics g)
        {
        }

        /// <summary>
        /// Adds no points, so only the base frame control points can be dragged.
        /// </summary>
        protected override void SetCustomControlPoints()
        {
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos,
                                                          out float xImagePosNew, out float yImagePosNew)
        {
            // Applies the corner constraint to whatever point is current, without testing its type
            // here.
            ConstrainCornerControlPoint(xImagePos, yImagePos,
                                        out xImagePosNew, out yImagePosNew);
        }
    }
}
