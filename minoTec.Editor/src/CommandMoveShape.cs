/*
 * Moves every shape in a collection by a fixed offset and back. SetDelta stores the offset as
 * floats; Execute translates each shape by it and Unexecute by its negation. Both refresh modifier
 * images and reselect the shapes, and a null or empty collection makes both do nothing.
 */
using System;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CommandMoveShape : Command
    {
        #region Members
        private ShapesCollection _shapes;
        private float _xDelta;
        private float _yDelta;
        private ShapeModifyController _modifyController;
        #endregion

        #region Public Methods
        public CommandMoveShape(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandMoveShape_Name;
        }

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        public override void Execute()
        {
            // Returning early also skips the image refresh and the selection update.
            if (_shapes == null || _shapes.Count <= 0)
            {
                return;
            }

            foreach (IShape shape in _shapes)
            {
                shape.TranslateShape(_xDelta, _yDelta);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public override void Unexecute()
        {
            if (_shapes == null || _shapes.Count <= 0)
            {
                return;
            }

            foreach (IShape shape in _shapes)
            {
                // Uses the same stored floats, negated; for example, a delta of (10.5, -3) moves
                // back by (-10.5, 3).
                shape.TranslateShape(-_xDelta, -_yDelta);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        public void SetDelta(double xDelta, double yDelta)
        {
            // Narrowed to float once here, so Execute and Unexecute always use identical values.
            _xDelta = (float)xDelta;
            _yDelta = (float)yDelta;
        }
        #endregion
    }
}
