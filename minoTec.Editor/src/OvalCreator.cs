/*
 * Creates ovals through the rectangle creation flow, writing the dragged left, top, right and
 * bottom bounds into a ShapeOval with default settings.
 */
using System.Windows.Forms;

using minoTec.Render;

namespace minoTec.Editor
{
    internal class OvalCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            ((ShapeOval)_shape).SetData(_left, _top, _right, _bottom);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeOval();
                SetDefaultSettingsForShape();
            }
        }
    }
}
