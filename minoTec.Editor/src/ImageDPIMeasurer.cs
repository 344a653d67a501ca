/*
 * Line tool that draws a ShapeMeasureDPI built from the length unit settings and the picture box's
 * current DPI. Finishing removes redundant vertices and then cancels, so nothing is kept as a
 * graphic.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 分辨率测量
    /// </summary>
    internal class ImageDPIMeasurer : LineCreator
    {
        private LengthUnitSettings _settings;

        public ImageDPIMeasurer(LengthUnitSettings settings)
        {
            _settings = settings;
        }

        protected override void SetDefaultSettingsForShape()
        {
            StyleSettings ss = this._shape.StyleSettings;
            ss.LineSettings.Color.SetColor(Constants.DefaultHighLightDrawing);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // The DPI is read once, when the shape is first created for an operation.
                _shape = new ShapeMeasureDPI(_settings, _picBox.CurrentDPI);
                SetDefaultSettingsForShape();
            }
        }

        public override void FinishOperation()
        {
            if (IsEditing)
            {
                RemoveRedundantVertices();
                Cancel();
            }
        }
    }

    
}
