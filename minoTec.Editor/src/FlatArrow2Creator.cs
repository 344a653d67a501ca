/*
 * Creates a ShapeFlatArrow2 by reusing FlatArrowCreator's drag logic. Only the shape class
 * differs.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    // class FlatArrow2Creator
    internal class FlatArrow2Creator : FlatArrowCreator
    {
        #region Constructor

        public FlatArrow2Creator()
            : base()
        {
        }

        public FlatArrow2Creator(ArrowDirection direction)
            : base()
        {
            // Set after the base constructor runs. It is read when CheckShapeObject first creates
            // the shape.
            _direction = direction;
        }

        #endregion Constructor

        #region Override RectangleCreator

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // Created once, with the direction in effect at that moment.
                _shape = new ShapeFlatArrow2(_direction);
                SetDefaultSettingsForShape();
            }
        }

        #endregion Override RectangleCreator
    }  // the end of class FlatArrow2Creator
}
