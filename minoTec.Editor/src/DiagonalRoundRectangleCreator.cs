/*
 * Creates a diagonal round rectangle from a mouse drag and rounds the diagonal pair of corners
 * picked by the drag direction.
 */
using minoTec.Render;

namespace minoTec.Editor
{
    class DiagonalRoundRectangleCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            base.UpdateShapeData();

            ShapeDiagonalRoundRectangle rectShape = (ShapeDiagonalRoundRectangle)_shape;
            // A drag the same way on both axes, e.g. from (10,10) to (50,40), puts 0.3 on the
            // first radius. A drag right and up puts it on the second radius instead.
            if (((_bottom >= _top) && (_right >= _left))
                || ((_bottom < _top) && (_right < _left)))
            {
                rectShape.RoundCornerRadius = 0.3;
                rectShape.RoundCornerRadius2 = 0;
            }
            else
            {
                rectShape.RoundCornerRadius = 0;
                rectShape.RoundCornerRadius2 = 0.3;
            }
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeDiagonalRoundRectangle();
                SetDefaultSettingsForShape();
            }
        }
    }
}
