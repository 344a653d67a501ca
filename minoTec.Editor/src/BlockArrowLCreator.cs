/*
 * Creates an L-shaped block arrow from the drag box; no direction is passed to the shape and no
 * flip is applied.
 */
using minoTec.Interface;

using minoTec.Render;
using minoTec.Utility;

using System.Diagnostics.CodeAnalysis;

namespace minoTec.Editor
{
    internal class BlockArrowLCreator : BlockArrowCreator
    {
        protected override void UpdateShapeData()
        {
            ShapeBlockArrowL obj = (ShapeBlockArrowL)_shape;
            obj.SetData(_left, _top, _right, _bottom);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeBlockArrowL();
                SetDefaultSettingsForShape();
            }
        }
    }
}
