/*
 * Records a change to one property of a collection's current shape so that it can be applied and
 * undone. SetData keeps the new value, reads the shape's present value of the same property type
 * as the old one, and saves an angular dimension's label text. Execute applies the new value;
 * Unexecute writes back the old value and the saved text. Both then refresh modifier images and
 * reselect the collection.
 */
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CommandModifyShape : Command
    {
        #region Members
        private ShapesCollection _shapes;
        private ShapeDataItem _dataNew;
        private ShapeDataItem _dataOld;

        private Dictionary<IShape, string> _shapeTexts;
        private ShapeModifyController _modifyController;
        #endregion

        #region Public Methods
        public CommandModifyShape(IPicDocument doc)
            : base(doc)
        {
            _name = Properties.Resources.CommandModifyShape_Name;
            _shapeTexts = new Dictionary<IShape, string>();
        }


        public void Init(ShapeModifyController modifyController)
        {
            _modifyController = modifyController;
        }

        public override void Execute()
        {
            if (_shapes != null)
            {
                // Only CurrentShape is changed, never the other shapes in the collection.
                ShapeDataUpdater.UpdateShapeWithData(_shapes.CurrentShape, _dataNew);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public override void Unexecute()
        {
            if (_shapes != null)
            {
                IShape shape = _shapes.CurrentShape;
                ShapeDataUpdater.UpdateShapeWithData(shape, _dataOld);
                if (_shapeTexts.ContainsKey(shape))
                {
                    // The text saved by StoreTextData is written back after the old data.
                    shape.BlockText.Text = _shapeTexts[shape];
                }
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public void SetData(ShapesCollection shapes, ShapeDataItem data)
        {
            _shapes = shapes;
            _dataNew = data;

            if (_shapes != null && data != null)
            {
                IShape shape = _shapes.CurrentShape;
                if (shape != null)
                {
                    // The old value is read for the same property type as the new data, so undo
                    // restores just that property; it is not read when data or the current shape
                    // is null.
                    _dataOld = ShapeDataUpdater.GetShapeDataItem(shape, data.PropertyType);
                }
            }

            StoreTextData();
        }
        #endregion

        #region Private Methods
        private void StoreTextData()
        {
            // Cleared first, so a repeated SetData keeps only the latest shape's text.
            _shapeTexts.Clear();

            ShapeAngularDimension shapeAD = _shapes != null ? _shapes.CurrentShape as ShapeAngularDimension : null;
            if (shapeAD != null)
            {
                _shapeTexts.Add(shapeAD, shapeAD.BlockText.Text);
            }
        }
        #endregion
    }
}
