/*
 * Polygon shape that fills and outlines its points and labels the last vertex with the enclosed
 * area in display units. The constructor creates _scaleInfo and Config only loads values into it,
 * so the field is never null and drawing works before Config is called. The label text comes from
 * the pixel area given by CalcArea, converted through the scale info and tagged with its unit
 * name.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeMeasureArea : ShapePolygon
    {
        private ImageLengthScaleInfo _scaleInfo;

        public ShapeMeasureArea()
        {
            _type = (int)ShapeType.MeasureArea;
            _scaleInfo = new ImageLengthScaleInfo();
        }

        public void Config(ImageLengthScaleInfo scaleInfo)
        {
            _scaleInfo.CopyFrom(scaleInfo);
        }

        public string GetDisplayText()
        {
            // CalcArea returns the polygon area in pixels, and the scale info turns it into the
            // configured unit before formatting.
            double unitArea = AreaMeasurementHelper.ConvertPixelsToUnits(CalcArea(), _scaleInfo);
            return UnitValueDisplayer.ConstructAreaTextWithUnitName(unitArea, _scaleInfo.UnitID);
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // With fewer than two points there is no outline to draw, so nothing is painted.
            if ((g == null) || (PointCount < 2))
                return;

            DrawContent(g, imageSpaceConverter, _styleSettings);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
        }

        public override LengthMeasurement CalcLength()
        {
            return LengthMeasurementHelper.CalcLengthForLines(Points, false, true);
        }

        public override double CalcArea()
        {
            return AreaMeasurementHelper.CalcAreaForPolygon(Points);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, StyleSettings settings)
        {
            PointF[] outlinePtsInView = GetOutlinePointsInViewCoord(imageSpaceConverter);
            RectangleF rectExtents = UtilGraphic.CalcExtents(outlinePtsInView);

            // CreateBrush may return null, for example when there is no fill, and the polygon is
            // then only outlined. The using block disposes the GDI+ brush after filling.
            using (Brush brush = DrawHelper.CreateBrush(settings.FillSettings, rectExtents))
            {
                if (brush != null)
                    g.FillPolygon(brush, outlinePtsInView);
            }
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, settings.LineSettings, outlinePtsInView);

            int count = (outlinePtsInView == null ? 0 : outlinePtsInView.Length);
            // The area label needs a real polygon, so it appears only once there are at least
            // three view points.
            if (count >= 3)
            {
                string displayText = GetDisplayText();
                // The whole view serves as the clip area, so the label is positioned inside the
                // visible view.
                Rectangle clipRect = new Rectangle(0, 0, imageSpaceConverter.ViewWidth, imageSpaceConverter.ViewHeight);

                DrawHelper.ShowInfoAt(g, clipRect, outlinePtsInView[count - 1], displayText);
            }
        }
       
    }
}
