/*
 * Edits ovals like rectangles, but draws only the frame, and only when boundary support is on; it
 * draws no control points and defines no custom ones.
 */
using System.Windows.Forms;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class OvalEditor : RectangleEditor
    {
        protected override void DrawFrame(Graphics g)
        {
            if (_supportBoundary)
            {
                RectangleF box = GetBodyBox();
                box = CoordConverterHelper.Image2View(_imageSpaceConverter, box);
                _selectedShapeDrawer.DrawFrame(g, box);
            }
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (_supportBoundary)
            {
                RectangleF box = GetBodyBox();
                box = CoordConverterHelper.Image2View(_imageSpaceConverter, box);

                PointF center = _shape.Center;
                center = CoordConverterHelper.Image2View(_imageSpaceConverter, center);
                // The view-space box is made relative to the shape's center, also converted to
                // view space, before the frame is drawn.
                UtilGraphic.RelateToPoint(ref box, center);

                _selectedShapeDrawer.DrawFrame(g, box);
            }
        }

        public override void DrawControlPoints(Graphics g)
        {
            // intentionally left blank
        }

        protected override void SetCustomControlPoints()
        {
            // intentionally left blank
        }
    }
}
