/*
 * Creates a pentagon arrow like a block arrow, pointing right unless a direction is given; the
 * shape is made on first need with that direction and default settings.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    //
    // PentagonArrowCreator
	//
	internal class PentagonArrowCreator: BlockArrowCreator
	{
        public PentagonArrowCreator()
        {
            _direction = ArrowDirection.Right;
        }
        public PentagonArrowCreator(ArrowDirection direction)
        {
            _direction = direction;
        }
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapePentagonArrow(_direction);
                SetDefaultSettingsForShape();
            }
        }
    }
}
