/*
 * Draws the segment between the first two points with side lines at both ends and labels the
 * second point with its length in raw pixels. No scale or unit conversion is applied. The drawing
 * uses view coordinates, but the label is measured from _pts, so the number does not follow the
 * view conversion.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeMeasurePixels : ShapeLine
    {
        public ShapeMeasurePixels() 
        {
            _type = (int)ShapeType.MeasurePixels;
        }
        
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if ((g == null) || (PointCount < 2))
                return;

            DrawContent(g, imageSpaceConverter, _styleSettings.LineSettings);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings)
        {
            PointF[] outlinePtsInView = GetOutlinePointsInViewCoord(imageSpaceConverter);

            // The side-line drawing and the label anchor both index two view points, so fewer than
            // two aborts drawing.
            if ((outlinePtsInView == null) || (outlinePtsInView.Length < 2))
                return;

            Color color = SimpleColor.ToDotNetColor(settings.Color);
            DrawHelper.DrawWithSideLine(g, outlinePtsInView[0], outlinePtsInView[1], _sideLineWidth, _sideLineWidth, color);

            string displayText = ConstructText();
            Rectangle clipRect = new Rectangle(0, 0, imageSpaceConverter.ViewWidth, imageSpaceConverter.ViewHeight);

            DrawHelper.ShowInfoAt(g, clipRect, outlinePtsInView[1], displayText);
        }

        private string ConstructText()
        {
            string text = string.Empty;

            // With fewer than two stored points the label is empty.
            if ((_pts != null) && (_pts.Count >= 2))
            {
                LengthMeasurement measure = LengthMeasurementHelper.CalcLengthForLine(_pts[0], _pts[1]);
                // The unit name is fixed because the length stays in pixels.
                string pixelUnitName = "px";
                text = UnitValueDisplayer.ConstructDistTextWithUnitName(measure.TotalLength, pixelUnitName);
            }

            return text;
        }

        private int _sideLineWidth = 8; //pixels
    }
}
