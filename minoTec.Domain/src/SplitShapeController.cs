/*
 * Drives splitting of the current shape through an `IEditController`. A split is offered only when
 * exactly one shape is selected and `ShapeTypeInfo.SupportSplit` accepts the current shape. Each
 * operation works on a fresh copy of the default settings, so the caller's defaults change only
 * when the interactive dialog's `SaveAsDefault` is chosen. The interactive path starts a preview
 * split before showing the dialog, then ends it with a horizontal split, a vertical split or a
 * cancel call.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Editor;

namespace minoTec.Domain
{
    internal class SplitShapeController
    {
        /// <summary>
        /// All split work is delegated to this controller.
        /// </summary>
        private IEditController _editController;

        public SplitShapeController(IEditController editController)
        {
            _editController = editController;
        }

        // 交互式分割，成功返回true
        public bool InteractiveSplitShape(SplitShapeSettings defautlSplitShapeSettings)
        {
            bool result = false;

            if (!CurrentShapeSupportsSplit()) { return false; }

            SplitShapeSettings settings = new SplitShapeSettings();
            // Works on a copy, so changes made in the dialog do not reach the defaults unless
            // `SaveAsDefault` is chosen.
            settings.CopyFrom(defautlSplitShapeSettings);

            using (FormSplitShape dialog = new FormSplitShape(_editController, settings))
            {
                // Starts the preview with the initial direction and edge before the modal dialog
                // opens. The dialog receives the controller and the settings object.
                _editController.InteractiveSplitCurrentShape(settings.SplitDirection, settings.JaggedLine);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Reads the user's final choices from the dialog back into the local settings.
                    dialog.GetData(settings);

                    if (dialog.SaveAsDefault)
                    {
                        // Writes the confirmed settings back into the caller's object.
                        defautlSplitShapeSettings.CopyFrom(settings);
                    }

                    switch (settings.SplitDirection)
                    {
                    case LineOrientation.Horizontal:
                        result = _editController.HorizontalSplitCurrentShape(settings.JaggedLine);
                        break;
                    case LineOrientation.Vertical:
                        result = _editController.VerticalSplitCurrentShape(settings.JaggedLine);
                        break;
                    // A direction other than horizontal or vertical ends the preview and the
                    // result stays false.
                    default:
                        _editController.CancelSplitCurrentShape();
                        break;
                    }
                }
                else
                {
                    // Cancelling the dialog ends the preview without splitting.
                    _editController.CancelSplitCurrentShape();
                }
            }

            return result;
        }

        // 水平分割当前形状，成功返回true
        public bool HorizontalSplitShape(SplitShapeSettings defautlSplitShapeSettings)
        {
            if (!CurrentShapeSupportsSplit()) { return false; }

            SplitShapeSettings settings = new SplitShapeSettings();
            // Only the `JaggedLine` value of the copy is passed on; the direction is fixed by this
            // method.
            settings.CopyFrom(defautlSplitShapeSettings);

            return _editController.HorizontalSplitCurrentShape(settings.JaggedLine);
        }

        // 垂直分割当前形状，成功返回true
        public bool VerticalSplitShape(SplitShapeSettings defautlSplitShapeSettings)
        {
            if (!CurrentShapeSupportsSplit()) { return false; }

            SplitShapeSettings settings = new SplitShapeSettings();
            settings.CopyFrom(defautlSplitShapeSettings);

            return _editController.VerticalSplitCurrentShape(settings.JaggedLine);
        }

        /// <summary>
        /// More than one or no selected shape means no split, whatever the shape type.
        /// </summary>
        private bool CurrentShapeSupportsSplit()
        {
            bool result = false;
            if (_editController.SelectedShapes.Count == 1)
            {
                result = ShapeTypeInfo.SupportSplit(_editController.CurrentShape);
            }

            return result;
        }
    }
}
