/*
 * Creates a trapezoid from the user's drag rectangle, creating it once on demand. Each update sets
 * its bounds, a secondary base offset of a quarter of the drag width, and the primary base edge
 * from the drag direction.
 */
using System;

using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// This class is responsible for creating a trapezoid shape by user.
    /// </summary>
    internal class TrapezoidCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            ShapeTrapezoid shape = _shape as ShapeTrapezoid;
            shape.SetData(_left, _top, _right, _bottom);
            // Example: a drag 200 wide in either direction gives an offset of 50.
            shape.SecondaryBaseOffset = Math.Abs(_right - _left) / 4f;

            // A drag with top above bottom puts the primary base at the bottom; an upward or flat
            // drag puts it at the top.
            if (_top < _bottom)
                shape.PrimaryBasePosition = Interface.PrimaryBasePosition.Bottom;
            else
                shape.PrimaryBasePosition = Interface.PrimaryBasePosition.Top;
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeTrapezoid();
                SetDefaultSettingsForShape();
            }
        }
    }
}
