/*
 * Creates a T shape from the user's drag rectangle, creating it on first need. Each update sets
 * its bounds, a thickness of a quarter of the shorter side, and the primary base edge from the
 * drag's vertical direction.
 */
using System;

using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// This class is responsible for creating a 'T' shape by user.
    /// </summary>
    internal class TShapeCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            ShapeT shapeT = _shape as ShapeT;
            shapeT.SetData(_left, _top, _right, _bottom);

            double width = Math.Abs(_right - _left);
            double height = Math.Abs(_bottom - _top);
            // Example: a 200 by 80 drag gives a thickness of 80 * 0.25 = 20, whichever way it was
            // dragged.
            shapeT.Thickness =  Math.Min(width, height) * 0.25;

            shapeT.PrimaryBasePosition = ShapeT.DeterminePrimaryBasePosition(_top, _bottom);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeT();
                SetDefaultSettingsForShape();
            }
        }
    }
}
