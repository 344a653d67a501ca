/*
 * Creates a rectangular highlighter. While dragging, a plain ShapeRectangle styled for
 * highlighting shows the outline, with every coordinate rounded to a whole image pixel. On release
 * the outline's box is copied into a separate ShapeRectangularHighlighter, which is previewed
 * through the picture box. An optional settings dialog can then accept the shape, which finishes
 * the highlighter, or reject it, which cancels and clears the preview. Through
 * IHighlighterProvider the dialog reads and writes the highlighter's color and invert flag, and
 * each write refreshes the preview.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// the creator of a rectangular highlighter
    /// </summary>
    internal class RectangluarHighlighterCreator : RectangleCreator, IHighlighterProvider
    {
        /// <summary>
        /// Created on the first release and reused by later drags. It gets default highlight
        /// settings only when it is created.
        /// </summary>
        private ShapeRectangularHighlighter _shapeReal = null;
        /// <summary>
        /// Cleared once the preview is shown, and set again by InitRectangle when the next drag
        /// starts.
        /// </summary>
        private bool _shouldShowShape = true;

        // member outer defined
        private IConfigShapeProperties _configShapeProperties = null;

        #region Constructor and destructor

        public RectangluarHighlighterCreator(IConfigShapeProperties configShapeProperties)
        {
            _configShapeProperties = configShapeProperties;
        }

        /// <summary>
        /// Disposes both the outline shape and the highlighter and nulls them, so the next drag
        /// creates them again.
        /// </summary>
        public override void ReleaseResource()
        {
            if (_shape != null)
            {
                // _shape is an auxiliary object of user manual editing, dispose it now.
                (_shape as System.IDisposable).Dispose();
                _shape = null;
            }
            if (_shapeReal != null)
            {
                _shapeReal.Dispose();
                _shapeReal = null;
            }
        }
        #endregion

        /// <summary>
        /// The outline uses the highlight style rather than SetDefaultSettingsForShape.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeRectangle();
                EditorHelper.ConfigHighlightStyleForShape(_shape);
            }
        }
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsEditing)
                {
                    CheckShapeSize();

                    RectangleF rSrc = (_shape as ShapeRectangle).GetData();
                    if (_shapeReal == null)
                    {
                        _shapeReal = new ShapeRectangularHighlighter();
                        EditorHelper.ConfigDefaultHighlightSettings(_shapeReal.HighlightSettings);
                    }
                    _shapeReal.SetData(rSrc);

                    // The preview is shown before the dialog opens, so UpdateHighlightSettings can
                    // refresh it while settings change.
                    UpdateBackgroundImage();

                    bool isOK = AskForShapeSettings();
                    if (isOK)
                    {
                        FinishCreatingGraphic(_shapeReal, null);
                    }
                    else
                    {
                        // Passing null removes the highlighter preview from the picture box.
                        Cancel();
                        _picBox.UpdateImageWithModifier(null);
                    }
                }
            }
        }

        protected override void ConstrainMovement(ref float xImage, ref float yImage)
        {
            base.ConstrainMovement(ref xImage, ref yImage);
            // Rounds to the nearest whole pixel for positive values. For example, 12.5 becomes 13
            // and 12.4 becomes 12. The int cast truncates toward zero, so -0.7 becomes 0.
            xImage = (int)(xImage + 0.5);
            yImage = (int)(yImage + 0.5);
        }

        /// <summary>
        /// Rounds the start corner the same way as ConstrainMovement and turns the outline display
        /// back on for the new drag.
        /// </summary>
        protected override void InitRectangle(float xView, float yView)
        {
            float x, y;
            FromViewToImage(xView, yView, out x, out y);
            ConstrainMovementOnGridGuide(ref x, ref y);
            _left = (int)(x + 0.5);
            _top = (int)(y + 0.5);
            _right = _left + 1;
            _bottom = _top + 1;
            _shouldShowShape = true;
        }

        public override void DrawObject(Graphics g)
        {
            if (_shouldShowShape)
            {
                base.DrawObject(g);
            }
        }

        #region Private implementation

        /// <summary>
        /// Without the popup setting the highlighter is accepted as it is. With it, the dialog
        /// edits a copy, and the copy is written back only when the dialog returns true. A rejected
        /// dialog leaves the highlighter's settings unchanged.
        /// </summary>
        private bool AskForShapeSettings()
        {
            bool isOK = false;
            SystemEnv env = SystemEnv.GetInstance();
            if (env.EditSettings.HighlightSettings.PopupHighlightSettings)
            {
                HighlightSettings hlSetting = new HighlightSettings();
                hlSetting.CopyFrom(_shapeReal.HighlightSettings);
                if (_configShapeProperties.ConfigHighlighter(hlSetting, this))
                {
                    _shapeReal.HighlightSettings.CopyFrom(hlSetting);
                    isOK = true;
                }
            }
            else
            {
                isOK = true;
            }
            return isOK;
        }
        #endregion

        #region IHighlighterProvider implementation

        /// <summary>
        /// A null color argument is skipped. Both values come from _shapeReal, which exists only
        /// after the first release.
        /// </summary>
        public void GetHighlightSettings(SimpleColor highlightColor, out bool invertColors)
        {
            highlightColor?.CopyFrom(_shapeReal.HighlightSettings.HighlightColor);
            invertColors = _shapeReal.HighlightSettings.InvertColors;
        }

        /// <summary>
        /// Writes the new color and invert flag into the highlighter, then refreshes the picture
        /// box preview with it.
        /// </summary>
        public void UpdateHighlightSettings(SimpleColor highlightColor, bool invertColors)
        {
            _shapeReal.HighlightSettings.HighlightColor.CopyFrom(highlightColor);
            _shapeReal.HighlightSettings.InvertColors = invertColors;
            _picBox.UpdateImageWithModifier(_shapeReal);
        }
        #endregion

        #region For initial display

        /// <summary>
        /// After this, DrawObject no longer paints the drag outline until the next drag starts.
        /// </summary>
        private void UpdateBackgroundImage()
        {
            // The picture box now shows the highlighter itself, so the outline is hidden.
            _shouldShowShape = false;
            _picBox.UpdateImageWithModifier(_shapeReal);
        }

        #endregion
    }
}
