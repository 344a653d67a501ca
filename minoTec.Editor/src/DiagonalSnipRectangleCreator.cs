/*
 * Creates a diagonal snip rectangle from a mouse drag and snips the diagonal pair of corners
 * picked by the drag direction.
 */
using minoTec.Render;

namespace minoTec.Editor
{
    class DiagonalSnipRectangleCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            base.UpdateShapeData();

            ShapeDiagonalSnipRectangle rectShape = (ShapeDiagonalSnipRectangle)_shape;
            // When the drag runs the same way on both axes, right and down or left and up, the
            // first radius gets 0.3; otherwise the second radius does.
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
                _shape = new ShapeDiagonalSnipRectangle();
                SetDefaultSettingsForShape();
            }
        }
    }
}
