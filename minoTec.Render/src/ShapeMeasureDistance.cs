/*
 * Polyline measurement shape that draws its points as a cased line and labels the last point with
 * the total length in the configured unit. The constructor creates the scale info and unit
 * settings, and Config loads values into those instances, so both are always present and drawing
 * works before Config. The label length is taken in pixels from the stored points, converted
 * through the scale info, and formatted through the unit settings.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeMeasureDistance : ShapeLine
    {
        private ImageLengthScaleInfo _scaleInfo;
        private LengthUnitSettings _settings;
        private Color _casedLineColor = Color.White;

        public ShapeMeasureDistance() 
        {
            _type = (int)ShapeType.MeasureDistance;
            _scaleInfo = new ImageLengthScaleInfo();
            _settings = new LengthUnitSettings();
        }

        public void Config(ImageLengthScaleInfo scaleInfo, LengthUnitSettings settings)
        {
            _scaleInfo.CopyFrom(scaleInfo);
            _settings.CopyFrom(settings);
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

        public override LengthMeasurement CalcLength()
        {
            return LengthMeasurementHelper.CalcLengthForLines(Points, false, true);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, OutlineSettings settings)
        {
            PointF[] outlinePtsInView = GetOutlinePointsInViewCoord(imageSpaceConverter);

            // The casing order matters: a 3-pixel white line goes down first, and the 1-pixel line
            // in the outline color is drawn over it, so the line stays visible on both dark and
            // light images.
            UtilDrawing.DrawLines(g, outlinePtsInView, _casedLineColor, 3);
            UtilDrawing.DrawLines(g, outlinePtsInView, settings.Color, 1);

            int count = (outlinePtsInView == null ? 0 : outlinePtsInView.Length);
            // The label is anchored at the last view point. DrawShape already requires two points,
            // so this check only covers a null or empty conversion result.
            if (count > 0)
            {
                string displayText = ConstructText();
                Rectangle clipRect = new Rectangle(0, 0, imageSpaceConverter.ViewWidth, imageSpaceConverter.ViewHeight);

                DrawHelper.ShowInfoAt(g, clipRect, outlinePtsInView[count-1], displayText);
            }
        }

        private string ConstructText()
        {
            // The length is measured from _pts, not from the view points, so the figure does not
            // depend on the current view.
            LengthMeasurement measure = LengthMeasurementHelper.CalcLengthForLines(_pts, false, true);
            // The result of this call is not used and measure.TotalLength is read afterwards, so
            // the conversion has to act on the measure object passed in.
            LengthMeasurementHelper.ConvertPixelsToUnits(measure, _scaleInfo);
            return UnitValueDisplayer.ConstructDistanceText(measure.TotalLength, _settings, _scaleInfo.UnitID);
        }
    }
}
