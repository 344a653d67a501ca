/*
 * Measures the straight segment between the first two points as a physical length, using the
 * image's horizontal resolution in pixels per inch, then draws it with end side lines and labels
 * its end point. The display unit is chosen once in the constructor from the length unit settings:
 * Inch for imperial, Centimeter otherwise, with a built-in inch unit as fallback when the lookup
 * finds nothing. To get a length, pixels are divided by the resolution to give inches, then
 * rescaled by Constants.UnitMultiplierInch and the display unit's multiplier.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeMeasureDPI : ShapeLine
    {
        public ShapeMeasureDPI(LengthUnitSettings lengthUnitSettings, double imageHorizontalResolution = 96)
        {
            _type = (int)ShapeType.MeasureDPI;
            _lengthUnitSettings = lengthUnitSettings;
            // CreateUnitForDisplay reads _lengthUnitSettings, so the settings must be assigned
            // first; null settings throw at this call.
            _displayUnit = CreateUnitForDisplay();
            _imageHorizontalResolution = imageHorizontalResolution;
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

            // Both the side-line drawing and the label anchor index the first two view points, so
            // fewer than two means no drawing.
            if ((outlinePtsInView == null) || (outlinePtsInView.Length < 2))
                return;

            Color color = SimpleColor.ToDotNetColor(settings.Color);
            // Side lines of _sideLineWidth pixels are drawn at both ends of the segment.
            DrawHelper.DrawWithSideLine(g, outlinePtsInView[0], outlinePtsInView[1], _sideLineWidth, _sideLineWidth, color);

            string displayText = ConstructText();
            Rectangle clipRect = new Rectangle(0, 0, imageSpaceConverter.ViewWidth, imageSpaceConverter.ViewHeight);

            DrawHelper.ShowInfoAt(g, clipRect, outlinePtsInView[1], displayText);
        }

        private string ConstructText()
        {
            string text = string.Empty;

            // With fewer than two stored points the label stays empty.
            if ((_pts != null) && (_pts.Count >= 2))
            {
                double dist = CalcLineDistanceInUnit(_pts[0], _pts[1], _displayUnit);
                text = UnitValueDisplayer.ConstructDistTextWithUnitName(dist, _displayUnit.Symbol);
            }

            return text;
        }

        private LengthUnit CreateUnitForDisplay()
        {
            LengthUnitType defaultUnitType = _lengthUnitSettings.DefaultUnitType;
            LengthUnit unit = ((defaultUnitType == LengthUnitType.Imperial) ? _lengthUnitSettings.ImperialUnits.SearchByID("Inch") : _lengthUnitSettings.MetricUnits.SearchByID("Centimeter"));

            // When the settings lack the chosen unit, a built-in inch unit is used, so
            // _displayUnit is never null.
            if (unit == null)
            {
                unit = new LengthUnit();
                unit.ID = "Inch";
                unit.Multiplier = Constants.UnitMultiplierInch;
                unit.Symbol = "in";
            }

            return unit;
        }

        private double CalcLineDistanceInUnit(PointF ptStart, PointF ptEnd, LengthUnit displayUnit)
        {
            LengthMeasurement lengthMeasure = LengthMeasurementHelper.CalcLengthForLine(ptStart, ptEnd);

            // The value 1 is kept only when the resolution is zero or negative, which also avoids
            // a division by zero.
            double distInHorCoordUnit = 1;

            // Pixels divided by pixels per inch give inches: a 192-pixel line at 96 dpi is 2
            // inches.
            if (_imageHorizontalResolution > 0)
                distInHorCoordUnit = lengthMeasure.TotalLength / _imageHorizontalResolution;

            // Inches are returned as they are. Any other unit converts inches through the inch
            // multiplier divided by its own multiplier: 2 inches becomes 2 × UnitMultiplierInch /
            // Multiplier.
            if (String.Equals(displayUnit.ID, "Inch", StringComparison.InvariantCultureIgnoreCase))
                return distInHorCoordUnit;
            else
                return (distInHorCoordUnit*Constants.UnitMultiplierInch) / displayUnit.Multiplier;
        }

        private LengthUnitSettings _lengthUnitSettings;
        private LengthUnit _displayUnit;
        /// <summary>
        /// This default is replaced by the constructor argument, which also defaults to 96.
        /// </summary>
        private double _imageHorizontalResolution = 96d; //per inch
        private int _sideLineWidth = 8; //pixels
    }
}
