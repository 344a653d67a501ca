/*
 * Opens the length-scale dialog, which pairs a pixel distance with a length unit, either for a
 * length-scale shape or for the current image. Each method returns true only when the user closes
 * the dialog with OK, and only then is the data read back from the form. Config measures the
 * shape's first two points, starts with the default length unit, and saves the user's
 * dimension-line choice into the shared editor settings.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class ConfigLengthScale
    {
        private EditorFacadeSettings _settings = null;
        private IPicDocument _picDoc = null;
        public ConfigLengthScale(IPicDocument picDoc, EditorFacadeSettings settings)
        {
            _picDoc = picDoc;
            _settings = settings;
        }
        public bool Config(ShapeLengthScale shape, out ImageLengthScaleInfo data, out bool createLinearDimension)
        {
            bool ret = false;
            data = new ImageLengthScaleInfo();
            createLinearDimension = false;
            // With fewer than two points, it returns false and leaves data at its fresh defaults,
            // with createLinearDimension set to false.
            if (shape == null || shape.PointCount < 2)
                return false;

            data.Enabled = true;
            System.Drawing.PointF pt1 = shape.Points[0];
            System.Drawing.PointF pt2 = shape.Points[1];
            //for length scale is image coordinate, the distance is also in image coordinate.
            data.DistanceInPixels = UtilGraphic.CalcDistForPoints(pt1, pt2);
            // Two points less than one pixel apart are rejected, for example a click with no drag.
            // Enabled has already been set on data at this point.
            if ( data.DistanceInPixels < 1 )
                return false;

            string defaultUnitId = _settings.UnitSettings.LengthUnits.DefaultUnit;
            data.UnitID = defaultUnitId;
            using (FormSetLengthScale frm = new FormSetLengthScale(_settings.UnitSettings.LengthUnits, _settings.GeneralSettings, false, true, _settings.EditSettings.AutoCreateDimensionLine))
            {
                frm.SetData(data);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.GetData(data);
                    createLinearDimension = frm.AutoCreateLinearDimension;
                    // Saving the choice means the next call passes it to the dialog as the
                    // starting value.
                    _settings.EditSettings.AutoCreateDimensionLine = createLinearDimension;
                    ret = true;
                }
            }

            return ret;
        }
        public bool ConfigForCurrentImage(ImageLengthScaleInfo data)
        {
            bool ret = false;
            // The flag passed to the dialog is true only when the document has no shape of the
            // LengthScale type yet.
            bool automaticCreateLengthScale = ! _picDoc.HasShapeType((int)ShapeType.LengthScale);
            using (FormSetLengthScale frm = new FormSetLengthScale(_settings.UnitSettings.LengthUnits, _settings.GeneralSettings, automaticCreateLengthScale, false, false))
            {
                frm.SetData(data);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.GetData(data);
                    ret = true;
                }
            }

            return ret;
        }
    }
}
