/*
 * Line tool that draws a ShapeMeasurePixels. Finishing removes redundant vertices and then
 * cancels, so no graphic is kept.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 单像素测量
    /// </summary>
    internal class ImagePixelsMeasurer : LineCreator
    {
        protected override void SetDefaultSettingsForShape()
        {
            StyleSettings ss = this._shape.StyleSettings;
            ss.LineSettings.Color.SetColor(Constants.DefaultHighLightDrawing);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeMeasurePixels();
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
