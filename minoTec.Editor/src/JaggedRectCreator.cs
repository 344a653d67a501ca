/*
 * Creates the shape lazily: when none exists yet, a ShapeJaggedRectangle is made and given default
 * settings.
 */
using minoTec.Render;
using System.Windows.Forms;

namespace minoTec.Editor
{
    internal class JaggedRectCreator : RectangleCreator
    {
        //检查形状是否已经正确创建。
        protected override void CheckShapeObject()
        {
            if (null == _shape)
            {
                _shape = new ShapeJaggedRectangle();
                SetDefaultSettingsForShape();
            }
        }
    }
}
