/*
 * Creates a diagonal stripe shape from a mouse drag.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class DiagonalStripeCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            // The base update is not called. The four drag coordinates go to SetData unchanged,
            // and UtilFlip uses the same four, with RectCorner.LeftTop, to set Corner.
            ShapeDiagonalStripe shape = (ShapeDiagonalStripe)_shape;
            shape.SetData(_left, _top, _right, _bottom);
            shape.Corner = UtilFlip.DetermineCornerPosition(_left, _top, _right, _bottom, RectCorner.LeftTop);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeDiagonalStripe();
                SetDefaultSettingsForShape();
            }
        }
    }
}
