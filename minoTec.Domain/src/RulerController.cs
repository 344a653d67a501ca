/*
 * Keeps a ruler control in step with a picture box. It lays out the picture box beside the rulers
 * inside the parent's padding, and sets the ruler ranges to the canvas coordinates currently in
 * view. The constructor subscribes to the picture box's cursor-move and extent-changed events. As
 * a result, the ruler's current values follow the cursor and its ranges are recomputed whenever
 * the view extent changes. Both handlers catch exceptions and report them through LogHelper
 * instead of letting them leave the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Controls;
using minoTec.ImageViewer;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    class RulerController
    {
        Ruler _ruler;
        PicBoxControl _picBox;
        IImageSpaceConverter _imageSpaceConverter;
        /// <summary>
        /// Replaced in the constructor by the parent control's padding.
        /// </summary>
        Padding _padding = new Padding(1);
        Control _parentControl;

        #region Properties
        public bool RulerVisible
        {
            get { return _ruler.Visible; }
            set
            {
                _ruler.Visible = value;
                // Showing or hiding the rulers changes the space left for the picture box, so the
                // layout is redone at once.
                UpdatePictureBoxPosition();
            }
        }

        public DisplayUnit DisplayUnit
        {
            get 
            {
                DisplayUnit unit;
                _ruler.GetDisplayUnit(out unit);
                return unit; 
            }
            set { _ruler.SetDisplayUnit(value); }
        }
        #endregion

        /// <summary>
        /// picBox must already sit in a parent control, because the parent's padding and size are
        /// used for layout.
        /// </summary>
        public RulerController(Ruler ruler, PicBoxControl picBox)
        {
            _ruler = ruler;
            _picBox = picBox;
            _imageSpaceConverter = _picBox.ImageSpaceConverter;

            _ruler.Init(_picBox);

            _picBox.ImageCursorMove += OnImageCursorMove;
            _picBox.ExtentChanged += OnPicBox_ExtentChanged;
            _parentControl = _picBox.Parent;
            _padding = _parentControl.Padding;
        }

        #region Resize And Move Controls
        public void UpdatePictureBoxPosition()
        {
            // The picture box goes right of the vertical ruler and below the horizontal one; e.g.
            // a 20-pixel ruler, padding 1 and a 500-wide parent give x = 21 and width = 500 - 21 -
            // 1 = 478.
            int hRulerWidth = _ruler.Visible ? _ruler.VerticalRulerWidth : 0;
            int vRulerHeight = _ruler.Visible ? _ruler.HorinzontalRulerHeight : 0;
            hRulerWidth += _padding.Left;
            vRulerHeight += _padding.Top;

            int imageWidth = _parentControl.Width - hRulerWidth - _padding.Right;
            int imageHeight = _parentControl.Height - vRulerHeight - _padding.Bottom;
            _picBox.Size = new Size(imageWidth, imageHeight);
            _picBox.Location = new Point(hRulerWidth, vRulerHeight);
        }
        #endregion

        #region Public Methods
        public void Clear()
        {
            _ruler.HasDataSource = false;
            _ruler.Refresh();
        }

        public void RefreshRuler()
        {
            double left, top, right, bottom;
            GetCanvasExtentInView(out left, out top, out right, out bottom);
            // HasDataSource is true only while an image is open, but the ranges are set either
            // way.
            _ruler.HasDataSource = (_picBox != null && _picBox.HasImageOpened);
            _ruler.SetRangeForVerticalRuler(top, bottom);
            _ruler.SetRangeForHorizontalRuler(left, right);
            _ruler.Refresh();
        }
        #endregion

        #region Private Methods
        private void GetCanvasExtentInView(out double left, out double top, out double right, out double bottom)
        {
            // Last pixel index, so a 400-pixel-wide box maps view x 0 to 399.
            int width = _picBox.Width - 1;
            int height = _picBox.Height - 1;
            // With no canvas size, the view pixels are used directly, so the ruler shows 0 to
            // width-1.
            if (_imageSpaceConverter.CanvasHeight > 0 && _imageSpaceConverter.CanvasWidth > 0)
            {
                float canvasLeft, canvasTop;
                float canvasRight, canvasBottom;
                // Converting the top-left and bottom-right view corners gives the canvas area in
                // view, which becomes the ruler range.
                _imageSpaceConverter.ViewToCanvas(0, 0, out canvasLeft, out canvasTop);
                _imageSpaceConverter.ViewToCanvas(width, height, out canvasRight, out canvasBottom);
                left = canvasLeft;
                top = canvasTop;
                right = canvasRight;
                bottom = canvasBottom;
            }
            else
            {
                left = 0;
                top = 0;
                right = width;
                bottom = height;
            }
        }
        #endregion

        #region Event Handles
        private void OnImageCursorMove(object sender, ImageCursorMoveEventArgs e)
        {
            try
            {
                // The event supplies canvas coordinates, the same space as the ruler ranges.
                _ruler.SetRulerCurrentValues(e.XCanvas, e.YCanvas);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnPicBox_ExtentChanged(object sender, ExtentChangedEventArgs e)
        {
            try
            {
                RefreshRuler();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}
