/*
 * Closes the horizontal gaps between shapes as an undoable command. DetermineMovement sorts the
 * shapes by horizontal position, leaves the first in place and computes an X translation that puts
 * each next shape's left edge at the running right edge. Execute applies those translations, and
 * Unexecute applies their negation, so undo relies on _shapeMovement still holding Execute's
 * values. SetData and Init must be called before Execute.
 */
using System.Collections.Generic;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// The command to remove the horizontal space between shapes
    /// </summary>
    internal class CommandRemoveHorizontalSpace : Command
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

        public CommandRemoveHorizontalSpace(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandRemoveHorizontalSpace_Name;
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

            // The following step(adjsut X) should happen after positions have been
            // determined in DetermineMovement()
            // Create current left position
            foreach (IShape shape in _shapes)
            {
                // The leftmost shape has no entry and does not move.
                if (_shapeMovement.ContainsKey(shape))
                {
                    PointF movement = _shapeMovement[shape];
                    shape.TranslateShape(movement.X, movement.Y);
                }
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
                if (_shapeMovement.ContainsKey(shape))
                {
                    PointF movement = _shapeMovement[shape];
                    shape.TranslateShape(-movement.X, -movement.Y);
                }
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        /// <summary>
        /// Step 1: record the left and right original position of
        /// all involved shapes.
        /// </summary>
        private void DetermineMovement()
        {
            _shapeMovement.Clear();
            // With fewer than two shapes there is no gap, and the dictionary stays empty.
            if (_shapes == null || _shapes.Count <= 1)
            {
                return;
            }

            // Movements are computed in sorted order, but they are stored by shape, so Execute can
            // apply them in collection order.
            List<ShapeExtentData> sortedShapes = ShapeHelper.SortShapesInHorizontalSpace(_shapes);
            bool firstShape = true;
            float currentLeftPos = 0.0f;
            float movement = 0.0f;
            foreach (ShapeExtentData shapeData in sortedShapes)
            {
                if (firstShape)
                {
                    // 1 is used to compensate the "+ Width - 1"
                    currentLeftPos = shapeData.BodyBox.X + shapeData.BodyBox.Width - 1;
                    firstShape = false;
                }
                else
                {
                    // Example: the first box has X 10 and width 50, so the edge is 59. A second
                    // box with X 100 moves by 59 - 100 = -41, and the edge becomes 59 + 30 - 1 =
                    // 88 for width 30. A third box with X 200 then moves by -112.
                    movement = currentLeftPos - shapeData.BodyBox.X;
                    _shapeMovement.Add(shapeData.Shape, new PointF(movement, 0));

                    // 1 is used to compensate the "+ Width - 1"
                    currentLeftPos = currentLeftPos + shapeData.BodyBox.Width - 1;
                }
            }
        }

        #endregion
    }
}
