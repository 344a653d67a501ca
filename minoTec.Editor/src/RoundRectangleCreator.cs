/*
 * Makes a rectangle creator produce rounded rectangles, setting the corner radius to the default
 * value on every update.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class RoundRectangleCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            ShapeRectangle rect = (ShapeRectangle)_shape;
            if (null != rect)
            {
                rect.SetData(_left, _top, _right, _bottom);
                // Rounding is set again on each update, so the shape stays rounded however many
                // times the drag updates it.
                rect.IsRounded = true;
                rect.RoundCornerRadius = _radius;
            }
        }

        private double _radius = Constants.DefaultCornerRadius;
    }
}
