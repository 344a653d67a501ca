/*
 * Closes the vertical gaps between shapes as an undoable command. DetermineMovement sorts the
 * shapes by vertical position, keeps the first in place and computes a Y translation that puts
 * each next shape's top at the running bottom edge. Execute translates by these amounts, and
 * Unexecute translates by their negation, so undo depends on the values recorded by the last
 * Execute. SetData and Init must be called first.
 */
using System.Collections.Generic;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// The command to remove the vertical space between shapes
    /// </summary>
    internal class CommandRemoveVerticalSpace : Command
    {
        #region Fields

        /// <summary>
        /// Shapes to be moved
        /// </summary>
        protected ShapesCollection _shapes = null;

        protected ShapeModifyController _modifyController = null;

        /// <summary>
        /// Translation info of each shape.
        /// </summary>
        private Dictionary<IShape, PointF> _shapeMovement = new Dictionary<IShape, PointF>();

        #endregion

        #region Constructors

        public CommandRemoveVerticalSpace(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandRemoveVerticalSpace_Name;
        }

        #endregion

        #region Methods

        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        #endregion

        #region Overrides

        public override void Execute()
        {
            if (_shapes == null || _shapes.Count <= 0)
            {
                return;
            }

            DetermineMovement();

            // The following step(adjust Y) should happen after positions have been
            // determined in DetermineMovement()
            // Create current top position
            foreach (IShape shape in _shapes)
            {
                // The topmost shape has no entry and stays where it is.
                if (_shapeMovement.ContainsKey(shape))
                {
                    PointF movement = _shapeMovement[shape];
                    shape.TranslateShape(movement.X, movement.Y);
                }
            }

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
                if (_shapeMovement.ContainsKey(shape))
                {
                    PointF movement = _shapeMovement[shape];
                    shape.TranslateShape(-movement.X, -movement.Y);
                }
            }

            _modifyController.SetSelectedShapes(_shapes);
        }

        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        /// <summary>
        /// Step 1: record the top and bottom original position of
        /// all involved shapes.
        /// </summary>
        private void DetermineMovement()
        {
            _shapeMovement.Clear();
            // A single shape has no gap to close; the dictionary is left empty.
            if (_shapes == null || _shapes.Count <= 1)
            {
                return;
            }

            List<ShapeExtentData> sortedShapes = ShapeHelper.SortShapesInVerticalSpace(_shapes);
            bool firstShape = true;
            float currentTopPos = 0.0f;
            float movement = 0.0f;
            foreach (ShapeExtentData shapeData in sortedShapes)
            {
                if (firstShape)
                {
                    // 1 is used to compensate the "+ Height - 1"
                    currentTopPos = shapeData.BodyBox.Y + shapeData.BodyBox.Height - 1;
                    firstShape = false;
                }
                else
                {
                    // Example: the first box has Y 20 and height 40, so the edge is 59. A next box
                    // with Y 80 and height 10 moves by 59 - 80 = -21, and the edge becomes 59 + 10
                    // - 1 = 68.
                    movement = currentTopPos - shapeData.BodyBox.Y;
                    _shapeMovement.Add(shapeData.Shape, new PointF(0, movement));

                    // 1 is used to compensate the "+ Height - 1"
                    currentTopPos = currentTopPos + shapeData.BodyBox.Height - 1;
                }
            }
        }

        #endregion
    }
}
