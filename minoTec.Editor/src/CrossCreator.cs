/*
 * Creates cross shapes by reusing the rectangle creator. The ShapeCross is created on the first
 * check with default settings, and its block data is then set from the creator's left, top, right
 * and bottom values.
 */
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CrossCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            ((ShapeBlock)_shape).SetData(_left, _top, _right, _bottom);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // Created only while _shape is null, so later checks keep the same shape and its
                // settings.
                _shape = new ShapeCross();
                SetDefaultSettingsForShape();
            }
        }
    }
}
