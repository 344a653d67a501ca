/*
 * Builds a text shape from a string. Default drawing settings are applied first, then the text is
 * set, and finally the shape is sized at the given x and y. The sizing uses a Graphics created
 * from the picture box control, which is disposed before the shape is returned.
 */
using minoTec.Render;
using minoTec.Interface;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class CreateTextHelper
    {
        /// <summary>
        /// create ShapeText object.
        /// </summary>
        public static ShapeText CreateTextShape(IPicBox picBox, string strText,
            float x, float y, DrawingSettings defaultSettings)
        {
            ShapeText shape = new ShapeText();
            SetDefaultSettingsForShape(shape, defaultSettings);
            shape.BlockText.Text = strText;

            using (Graphics g = picBox.CreateGraphicsFromControl())
            {
                UtilText.AutoResizeForTextShapeAt(g, shape, x, y);
                return shape;
            }
        }
        private static void SetDefaultSettingsForShape(IShape shape, DrawingSettings defaultSettings)
        {
            UtilShape.UpdateShapeWithDefaultSettings(shape, defaultSettings);
        }
    }
}
