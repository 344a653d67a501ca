/*
 * Moves the main body of a single shape by an offset and back, keeping the offset as doubles.
 * Execute translates by the offset and Unexecute by its negation, and both reselect the shape; a
 * null shape makes both do nothing.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CommandMoveShapeMainBody : Command
    {
        #region Members
        private IShape _shape;
        private double _xDelta;
        private double _yDelta;
        private ShapeModifyController _modifyController;
        #endregion

        #region Public Methods
        public CommandMoveShapeMainBody(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandMoveShapeMainBody_Name;
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        public override void Execute()
        {
            if (_shape != null)
            {
                _shape.TranslateMainBody(_xDelta, _yDelta);
                _modifyController.SetSelectedShape(_shape);
            }
        }

        public override void Unexecute()
        {
            if (_shape != null)
            {
                // Undo moves by the negated offset; for example, (4, -2) becomes (-4, 2).
                _shape.TranslateMainBody(-_xDelta, -_yDelta);
                _modifyController.SetSelectedShape(_shape);
            }
        }

        public void SetData(IShape shape)
        {
            _shape = shape;
        }

        public void SetDelta(double xDelta, double yDelta)
        {
            // Stored as given, with no conversion to float, unlike CommandMoveShape.
            _xDelta = xDelta;
            _yDelta = yDelta;
        }
        #endregion
    }
}
