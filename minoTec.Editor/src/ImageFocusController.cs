/*
 * Lets the user pick the focus point for filling a shape with the current image.
 * StartDeterminingFocus backs up the shape's fill type and current-image fill settings, then
 * switches the fill to CurrentImage as a live preview. MouseMove and MultiplyZoomFactor edit a
 * working copy and push it into the shape. MouseDown restores the backup and raises an event with
 * the shape and the chosen settings, leaving the actual change to the listener. Clear restores the
 * backup without raising the event.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// 点击操作
    /// </summary>
    internal class ImageFocusController
    {
        private IShapeEditNotifier _shapeEditNotifier = null;
        private SelectedShapes _selectedShapes = null;

        private IShape _currentShape = null;
        private bool _isActive = false;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>
        /// Backup of the fill type, written back by RestoreShapeSettings.
        /// </summary>
        private FillType _originalFillType = FillType.Color;
        /// <summary>
        /// Backup and working copy are allocated once and refilled by CopyFrom at each start.
        /// </summary>
        private FillWithCurrentImageSettings _originalData = null;
        private FillWithCurrentImageSettings _currentData = null;

        public ImageFocusController(IShapeEditNotifier shapeEditNotifier, SelectedShapes selectedShapes)
        {
            _shapeEditNotifier = shapeEditNotifier;
            _selectedShapes = selectedShapes;

            _originalData = new FillWithCurrentImageSettings();
            _currentData = new FillWithCurrentImageSettings();
        }

        /// <summary>
        /// 动作启动
        /// </summary>
        /// <returns></returns>
        public bool StartDeterminingFocus(IShape shape)
        {
            bool res = false;
            // The shape is recorded even when it is null; in that case nothing is backed up and
            // false is returned.
            _currentShape = shape;

            if (_currentShape != null)
            {
                // 状态信息的备份
                _originalFillType = _currentShape.StyleSettings.FillSettings.FillType;
                _originalData.CopyFrom(_currentShape.StyleSettings.FillSettings.FillWithCurrentImageSettings);
                _currentData.CopyFrom(_currentShape.StyleSettings.FillSettings.FillWithCurrentImageSettings);

                // 独立的含义
                _currentShape.StyleSettings.FillSettings.FillType = FillType.CurrentImage;

                _isActive = true;
                res = true;
            }

            return res;
        }

        /// <summary>
        /// 清理动作
        /// </summary>
        public void Clear()
        {
            if (_isActive)
            {
                RestoreShapeSettings();
            }

            _isActive = false;
        }

        /// <summary>
        /// 缩放比例的变化
        /// </summary>
        /// <param name="zoomMultiplier"></param>
        public void MultiplyZoomFactor(double zoomMultiplier)
        {
            // The factor accumulates: starting at 1.0, two calls with 1.25 give 1.5625.
            _currentData.ZoomFactor *= zoomMultiplier;

            _currentShape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(_currentData);
        }

        /// <summary>
        /// 焦点的移动，动作持续区
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        /// <returns></returns>
        public bool MouseMove(float xImage, float yImage)
        {
            if (!_isActive)
            {
                return false;
            }            

            _currentData.FocusX = xImage;
            _currentData.FocusY = yImage;

            // The working copy is pushed into the shape on every move so the preview follows the
            // pointer.
            _currentShape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(_currentData);
            return true;
        }

        /// <summary>
        /// 动作结束
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        public void MouseDown(double xImage, double yImage)
        {
            if (_isActive)
            {
                // Restoring first returns the shape to its original state before the event; the
                // chosen values travel only in _currentData.
                RestoreShapeSettings();

                // 操作结束
                _currentData.FocusX = xImage;
                _currentData.FocusY = yImage;

                AskToFillShapeWithCurImage();

                _isActive = false;
            }
        }

        private void AskToFillShapeWithCurImage()
        {
            _shapeEditNotifier.FireEvent_AskToFillWithCurrentImage(_currentShape, _currentData);
        }

        private void RestoreShapeSettings()
        {
            // With no shape recorded there is nothing to restore.
            if (_currentShape != null)
            {
                _currentShape.StyleSettings.FillSettings.FillType = this._originalFillType;
                _currentShape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(_originalData);
            }            
        }
    }
}
