/*
 * Creates a ShapeFlatArrow through BlockArrowCreator's rectangle-drag logic. The arrow direction
 * is taken from _direction when the shape is first created.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    // class FlatArrowCreator
    internal class FlatArrowCreator : BlockArrowCreator
    {
        #region Constructor

        public FlatArrowCreator()
            : base()
        {
        }

        public FlatArrowCreator(ArrowDirection direction)
            : base()
        {
            // Overrides whatever direction the base constructor left in _direction.
            _direction = direction;
        }

        #endregion Constructor

        #region Override RectangleCreator

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // The direction is passed in here once; later changes to _direction do not reach
                // an existing shape.
                _shape = new ShapeFlatArrow(_direction);
                SetDefaultSettingsForShape();
            }
        }

        #endregion Override RectangleCreator
    }  // the end of class FlatArrowCreator
}
