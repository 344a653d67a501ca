/*
 * Line tool for defining the length scale. It draws a ShapeLengthScale and, on finish, asks
 * ConfigLengthScale for scale info. If none comes back, the operation is cancelled. Otherwise the
 * shape is updated with the scale info and finished with options marking it as a length scale and
 * carrying the choice to create a linear dimension automatically.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// 设置标尺
    /// </summary>
    internal class ImageLengthScaleDefiner : LineCreator
    {
        private ConfigLengthScale _configLengthScale = null;

        public ImageLengthScaleDefiner(IPicDocument picDoc, EditorFacadeSettings settings)
        {
            _configLengthScale = new ConfigLengthScale(picDoc, settings);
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
                _shape = new ShapeLengthScale();
                SetDefaultSettingsForShape();
            }
        }

        public override void FinishOperation()
        {
            ImageLengthScaleInfo scaleInfo = null;
            bool autoCreateLinearDimension = false;

            if (IsEditing)
            {
                RemoveRedundantVertices();

                scaleInfo = AskForScaleInfo(out autoCreateLinearDimension);
                
                if (scaleInfo == null)
                {
                    Cancel();
                }
                else
                {
                    (_shape as ShapeLengthScale).UpdateWithScaleInfo(scaleInfo);

                    // The options tell the finishing step what kind of shape this is and whether
                    // to add a linear dimension.
                    CreateShapeOptions options = new CreateShapeOptions();
                    options.ShapeType = ShapeType.LengthScale;
                    options.AutoCreateLinearDimension = autoCreateLinearDimension;
                    FinishCreatingGraphic(_shape, options);
                }
            }
        }

        private ImageLengthScaleInfo AskForScaleInfo(out bool autoCreateLinearDimension)
        {
            ImageLengthScaleInfo scaleInfo = null;

            // Any scale info is dropped when Config returns false, so callers only need to check
            // for null.
            bool shouldCreate = this._configLengthScale.Config(_shape as ShapeLengthScale, out scaleInfo, out autoCreateLinearDimension);
         
            if (!shouldCreate)
            {  
                scaleInfo = null;
            }

            return scaleInfo;
        }
    }
}
