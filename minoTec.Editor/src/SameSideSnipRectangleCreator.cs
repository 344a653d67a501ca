/*
 * Drags out a same-side snipped rectangle, setting its first corner value to 0.3 when the drag
 * goes down and its second when the drag goes up, with the other set to 0.
 */
using minoTec.Render;

namespace minoTec.Editor
{
    internal class SameSideSnipRectangleCreator : RectangleCreator
    {
        protected override void UpdateShapeData()
        {
            // The base update runs first, so only the two corner values are set here.
            base.UpdateShapeData();
            ShapeSameSideSnipRectangle objSameSideSnipRectangle = (ShapeSameSideSnipRectangle)_shape;
            // A downward drag, for example top 40 to bottom 100, snips the first pair; an upward
            // drag snips the second pair instead.
            if (_bottom >= _top)
            {
                objSameSideSnipRectangle.RoundCornerRadius = 0.3;
                objSameSideSnipRectangle.RoundCornerRadius2 = 0;
            }
            else
            {
                objSameSideSnipRectangle.RoundCornerRadius = 0;
                objSameSideSnipRectangle.RoundCornerRadius2 = 0.3;
            }
        }

        protected override void CheckShapeObject()
        {
            // The shape is created once and given its default settings only at creation.
            if (null == _shape)
            {
                _shape = new ShapeSameSideSnipRectangle();
                SetDefaultSettingsForShape();
            }
        }
    }
}
