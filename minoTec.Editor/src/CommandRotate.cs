/*
 * Rotates shapes by a fixed angle difference as an undoable command. SetData supplies the shapes,
 * SetRotationDifference supplies the angle and Init supplies the controller. Execute saves each
 * shape's current rotation and then adds the difference to it. Unexecute puts the saved angle back
 * exactly instead of subtracting the difference.
 */
using System.Collections.Generic;
using minoTec.Render;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Editor
{
    internal class CommandRotate : Command
    {
        #region Fields

        private ShapesCollection _shapes = null;

        /// <summary>
        /// The rotation angle of a shape before do the rotation.
        /// </summary>
        private Dictionary<IShape, double> _vShapeOriginalRotation;
        /// <summary>
        /// Added to each shape's Rotation; 0 until SetRotationDifference is called, which leaves
        /// the angles unchanged.
        /// </summary>
        private double _rotationDiff;

        /// <summary>
        /// ShapeModifyController
        /// </summary>
        private ShapeModifyController _modifyController = null;

        #endregion

        #region Constructors

        public CommandRotate(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandRotate_Name;
            _vShapeOriginalRotation = new Dictionary<IShape, double>();
            _rotationDiff = 0;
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
            // Cleared so that each redo records the angles at that moment; Dictionary.Add would
            // throw if the same shape appeared twice in the collection.
            _vShapeOriginalRotation.Clear();
            foreach (IShape shape in _shapes)
            {
                _vShapeOriginalRotation.Add(shape, shape.Rotation);
                shape.Rotation += _rotationDiff;
            }

            _modifyController.SetSelectedShapes(_shapes);
        }
        public override void Unexecute()
        {
            foreach (IShape shape in _shapes)
            {
                if (_vShapeOriginalRotation.ContainsKey(shape))
                {
                    // Shapes without a saved angle keep their current rotation.
                    shape.Rotation = _vShapeOriginalRotation[shape];
                }
            }

            _modifyController.SetSelectedShapes(_shapes);
        }

        #endregion

        #region Public methods

        public void SetData(ShapesCollection shapes)
        {
            _shapes = shapes;
        }

        public void SetRotationDifference(double rotationDiff)
        {
            _rotationDiff = rotationDiff;
        }

        #endregion

    }
}
