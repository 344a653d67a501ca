/*
 * Resizes shapes to new body boxes as an undoable command. SetData takes the target boxes and flip
 * flags and also snapshots each shape's current box, text and text autosize, so it must run while
 * the shapes still have their original geometry. Execute applies the new box, clears autosize on
 * text shapes, lets scale bars update their text and applies the flip. Unexecute restores the
 * saved box, autosize and scale bar text. Only shapes that have an entry in _vData are touched,
 * and both methods end by reselecting the collection.
 */
using System.Drawing;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class CommandResize : Command
    {
        #region Fields

        private ShapesCollection _shapes = null;
        private ShapeModifyController _modifyController = null;
        /// <summary>
        /// One entry per shape with both the new box and the original state, built in SetData.
        /// </summary>
        private Dictionary<IShape, BodyBoxResizeData> _vData;

        #endregion

        #region Constructors

        public CommandResize(IPicDocument doc) : base(doc)
        {
            _name = Properties.Resources.CommandResize_Name;
            _vData = new Dictionary<IShape, BodyBoxResizeData>();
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
            if (_shapes == null)
            {
                return;
            }

            foreach (IShape shape in _shapes)
            {
                // Shapes in the collection without resize data are skipped.
                if (!_vData.ContainsKey(shape))
                {
                    continue;
                }

                BodyBoxResizeData data = _vData[shape];
                RectangleF rBodyBoxNew = data._rBodyBoxNew;
                ShapeDataUpdater.UpdateShapeWithBodyBox(shape, rBodyBoxNew);

                // Text autosize is cleared on a resized text shape; Unexecute restores the value
                // saved in SetData.
                UnsetAutoSizeForText(shape);

                if (shape is ShapeScaleBar)
                {
                    ((ShapeScaleBar)shape).AutoUpdateText();
                }

                // Execute and Unexecute both call FlipApplicableShape with the same stored flag.
                UtilEditShape.FlipApplicableShape(shape, data._flip);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public override void Unexecute()
        {
            if (_shapes == null)
            {
                return;
            }

            foreach (IShape shape in _shapes)
            {
                if (!_vData.ContainsKey(shape))
                {
                    continue;
                }

                BodyBoxResizeData data = _vData[shape];
                RectangleF rBodyBoxOrg = data._rBodyBoxOrg;
                ShapeDataUpdater.UpdateShapeWithBodyBox(shape, rBodyBoxOrg);
                RestoreOrignialAutoSizeForText(shape, data._autoSize);

                if (shape is ShapeScaleBar)
                {
                    // The scale bar text is restored from the snapshot rather than regenerated.
                    shape.BlockText.Text = data._originalText;
                }

                UtilEditShape.FlipApplicableShape(shape, data._flip);
            }

            CommandHelper.CheckUpdateImageForModifiers(_shapes);
            _modifyController.SetSelectedShapes(_shapes);
        }

        public void SetData(ShapesCollection shapes, Dictionary<IShape, BoxResizeData> vBoxNew)
        {
            _shapes = shapes;
            _vData.Clear();
            foreach (KeyValuePair<IShape, BoxResizeData> kvp in vBoxNew)
            {
                BodyBoxResizeData data = new BodyBoxResizeData();
                IShape shape = kvp.Key;
                data._rBodyBoxNew = kvp.Value.Box;
                // The original box is whatever BodyBox holds when SetData runs.
                data._rBodyBoxOrg = shape.BodyBox;
                
                // A shape without a text block stores an empty string.
                data._originalText = shape.BlockText == null ? string.Empty : shape.BlockText.Text;
                data._flip = kvp.Value.Flip;

                // Autosize is only read from text shapes; other shapes store false, and the
                // restore ignores them anyway.
                if (shape is ShapeText)
                {
                    data._autoSize = ((ShapeText)shape).AutoSize;
                }
                else
                {
                    data._autoSize = false;
                }

                _vData.Add(shape, data);
            }
        }
        /// <summary>
        /// Acts only when the type code says Text and the cast to ShapeText also succeeds.
        /// </summary>
        private void UnsetAutoSizeForText(IShape shape)
        {
            if (shape != null && shape.Type == (int)ShapeType.Text)
            {
                ShapeText textBlock = shape as ShapeText;
                if (textBlock != null)
                {
                    textBlock.AutoSize = false;
                }
            }
        }

        private void RestoreOrignialAutoSizeForText(IShape shape, bool autoSize)
        {
            if (shape != null && shape.Type == (int)ShapeType.Text)
            {
                ShapeText textBlock = shape as ShapeText;
                if (textBlock != null)
                {
                    textBlock.AutoSize = autoSize;
                }
            }
        }
        #endregion
    }
}
