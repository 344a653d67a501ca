
/*
 * Creates notched arrows through the block arrow creation flow, building a ShapeNotchedArrow in
 * the chosen direction, left by default, when no shape exists yet.
 */
using minoTec.Utility;
using minoTec.Render;

using minoTec.Interface;

namespace minoTec.Editor
{
    internal class NotchedArrowCreator : BlockArrowCreator
    {
        public NotchedArrowCreator()
        {
            _direction = ArrowDirection.Left;
        }

        public NotchedArrowCreator(ArrowDirection direction)
        {
            _direction = direction;
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeNotchedArrow(_direction);
                SetDefaultSettingsForShape();
            }
        }
    }
}
