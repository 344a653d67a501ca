/*
 * Drags out a same-side rounded rectangle, rounding the top pair of corners when the drag goes
 * down and the bottom pair when it goes up.
 */
using minoTec.Render;

namespace minoTec.Editor
{
    internal class SameSideRoundRectangleCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            // The base update runs first; then the radii are chosen from the drag direction.
            base.UpdateShapeData();
            ShapeSameSideRoundRectangle objRoundRectangle = (ShapeSameSideRoundRectangle)_shape;
            // For example, a drag from top 40 to bottom 100 sets the first radius to 0.3 and the
            // second to 0; a drag upward swaps them.
            if (_bottom >= _top)
            {
                objRoundRectangle.RoundCornerRadius = 0.3;
                objRoundRectangle.RoundCornerRadius2 = 0;
            }
            else
            {
                objRoundRectangle.RoundCornerRadius = 0;
                objRoundRectangle.RoundCornerRadius2 = 0.3;
            }
        }

        protected override void CheckShapeObject()
        {
            if (null == _shape)
            {
                _shape = new ShapeSameSideRoundRectangle();
                SetDefaultSettingsForShape();
            }
        }
    }
}
