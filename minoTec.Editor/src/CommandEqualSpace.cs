/*
 * Moves shapes so the gaps between them become equal along the axis chosen in Init, and moves them
 * back on undo. Execute recomputes one offset per shape from the current positions, applies it
 * with TranslateShape, refreshes modifier images and reselects the shapes. Unexecute applies the
 * negated offsets. Only the shapes between the first and the last in sorted order are moved, and
 * nothing moves when there are fewer than three shapes or the option is None.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Editor.Properties;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// Make horizontal or vertical gap between shapes equal
    /// </summary>
    internal class CommandEqualSpace : Command
    {
        protected ShapesCollection                 _shapes;
        protected ShapeModifyController            _modifyController;

        /// <summary>
        /// None, or any value other than the two equal options, leaves the movement map empty, so
        /// Execute moves nothing.
        /// </summary>
        private EqualSpaceOption                   _option      = EqualSpaceOption.None;
        /// <summary>
        /// Holds the offset applied to each moved shape. It is filled by Execute and reused by
        /// Unexecute, so undo needs no recomputation.
        /// </summary>
        private Dictionary<IShape, PointF>         _shapeMovement = new Dictionary<IShape, PointF>();

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CommandEqualSpace(IPicDocument doc)
            : base(doc)
        {
            _name           = Resources.CommandEqualSpace_Name;
        }
        #endregion

        /// <summary>
        /// initialize this command
        /// </summary>
        public void Init(ShapeModifyController modifyController, EqualSpaceOption option)
        {
            _modifyController = modifyController;
            _option = option;
        }

        /// <summary>
        /// Execute command
        /// </summary>
        public override void Execute()
        {
            if (_shapes == null || _shapes.Count <= 0)
                return;

            // Offsets are worked out from the shapes' current positions on every Execute, so a
            // redo computes them again.
            DetermineMovement();

            foreach (IShape shape in _shapes)
            {
                if (_shapeMovement.ContainsKey(shape))
                {
                    PointF move = _shapeMovement[shape];
                    shape.TranslateShape(move.X, move.Y);
                }
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes);
        }

        /// <summary>
        /// UN-excute command
        /// </summary>
        public override void Unexecute()
        {
            if (_shapes == null || _shapes.Count <= 0)
                return;

            foreach (IShape shape in _shapes)
            {
                if (_shapeMovement.ContainsKey(shape))
                {
                    PointF move = _shapeMovement[shape];
                    // Negating the stored offset returns each shape to the position it had before
                    // Execute.
                    shape.TranslateShape(0 - move.X, 0 - move.Y);
                }
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);

            _modifyController.SetSelectedShapes(_shapes);
        }

        /// <summary>
        /// Set data 
        /// </summary>
        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        private void DetermineMovement()
        {
            _shapeMovement.Clear();
            // With one or two shapes no gap can be evened out, so the map stays empty.
            if (_shapes != null && _shapes.Count > 2)
            {
                switch (_option)
                {
                    case EqualSpaceOption.HorizontalEqual:
                        DeterminMovementHorizontal();
                        break;
                    case EqualSpaceOption.VerticalEqual:
                        DeterminMovementVertical();
                        break;
                }
            }
        }
        private void DeterminMovementHorizontal()
        {
            float   startX  = 0;
            float   afterShapeWidth = 0;

            float equalHSpace = (float)ShapeHelper.CalcEqualHSpace(_shapes);
            List<ShapeExtentData> orderedShapes = ShapeHelper.SortShapesInHorizontalSpace(_shapes);

            int count = orderedShapes.Count;
            if (count > 2)
            {
                // The first shape in sorted order anchors the layout and is never moved.
                afterShapeWidth   = orderedShapes[0].BodyBox.Width;
                startX            = orderedShapes[0].BodyBox.X;

                // The loop stops before the last shape, so the last shape also keeps its place.
                for (int i = 1; i < count - 1; i++)
                {
                    // Example with sorted boxes A at x=0 width 10, B at x=12 width 5 and C at
                    // x=35, and a gap of 10: moveX for B is 0+10+1*10-12 = 8, which puts B at
                    // 20-25 and leaves gaps of 10 on both sides.
                    float moveX = startX + afterShapeWidth + i * equalHSpace - orderedShapes[i].BodyBox.X;

                    // Dictionary.Add throws if the same shape appears twice in the sorted list.
                    _shapeMovement.Add(orderedShapes[i].Shape, new PointF(moveX, 0));

                    // Keeps a running sum of the widths of the shapes placed so far, which becomes
                    // the next target's offset from startX.
                    afterShapeWidth += orderedShapes[i].BodyBox.Width;
                }
            }
        }

        private void DeterminMovementVertical()
        {
            float startY      = 0;
            float afterShapeHeight = 0;

            float equalVSpace = (float)ShapeHelper.CalcEqualVSpace(_shapes);
            List<ShapeExtentData> orderedShapes = ShapeHelper.SortShapesInVerticalSpace(_shapes);

            int count = orderedShapes.Count;
            if (count > 2)
            {
                afterShapeHeight  = orderedShapes[0].BodyBox.Height;
                startY            = orderedShapes[0].BodyBox.Y ;

                for (int i = 1; i < count - 1; i++)
                {
                    // Same calculation on the vertical axis, using Y and height.
                    float moveY = startY + afterShapeHeight + i * equalVSpace - orderedShapes[i].BodyBox.Y;

                    _shapeMovement.Add(orderedShapes[i].Shape, new PointF(0, moveY));

                    afterShapeHeight += orderedShapes[i].BodyBox.Height;
                }
            }
        }
    }
}
