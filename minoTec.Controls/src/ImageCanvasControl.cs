/*
 * Displays an opened image in a zoomable, pannable view and lets the user drag a rectangular box
 * over it, with the box kept in image coordinates. The zoom manager owns the view-to-image
 * mapping, and its converter is shared by the image displayer and the box controller. Zoom changes
 * are therefore followed by UpdateBox and Invalidate, so the box's screen position tracks the new
 * mapping. Mouse drags arrive through the dragger, which calls back into the IDragHost methods.
 * The current toolbar button decides whether a drag moves the box (raising DataChanged) or pans
 * the view. Init must run before the control handles drags or cursor updates, because the toolbar
 * host is read there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Editor;
using minoTec.ImageViewer;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class ImageCanvasControl : UserControl, IDragHost
    {
        /// <summary>
        /// Raised after a drag in edit mode moves the box. Because it is a public delegate field
        /// rather than an event, outside code can also assign or invoke it directly.
        /// </summary>
        public EventHandler DataChanged;

        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private MouseDragger _dragger;//实现拖动效果
        private CanvasBoxController _canvasBox;//绘图框
        private ImageZoomManager _zoomManager;
        private IToolbarHost _toolbarHost;
        /// <summary>
        /// The box controller was constructed with this same instance, so UpdateData copies into it
        /// instead of reassigning the field.
        /// </summary>
        private CanvasSettings _data;
        private ImageDisplayer _imageDisplayer;
        private IImageSpaceConverter _imageSpaceConverter;
       
        /// <summary>
        /// Read through the picture box, so it is only valid after Init has stored one.
        /// </summary>
        public Size ImageSize
        {
            get
            {
                return _picBox.ImageSize;
            }
        }

        /// <summary>
        /// Margin in view pixels kept around the content by ZoomToFullExtent.
        /// </summary>
        private int _margin = 10;

        public ImageCanvasControl()
        {
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// The zoom manager is created first because its converter is handed to both the displayer
        /// and the box controller. At this point Width and Height are still the designer size set
        /// in InitializeComponent.
        /// </summary>
        private void InitMembers()
        {
            this.ResizeRedraw = true;

            //zoomManager
            _zoomManager = new ImageZoomManager();
            this._zoomManager.UpdateViewSize(this.Width, this.Height);
            _imageSpaceConverter = _zoomManager.ImageSpaceConverter;

            //imageDisplayer
            _imageDisplayer = new ImageDisplayer(_imageSpaceConverter);
            _imageDisplayer.DrawBoundary = false;

            //mouse dragger
            _dragger = new MouseDragger();
            // The control serves as both the mouse source and the IDragHost, so the dragger calls
            // back into the drag methods below.
            _dragger.Init(this, this);
            _dragger.Enabled = true;

            //canvasBox
            _data = new CanvasSettings();
            _canvasBox = new CanvasBoxController(_data, _imageSpaceConverter);

        }

        public void Init(IPicBox picBox, IPicDocument picDoc, IToolbarHost toolbarHost)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _toolbarHost = toolbarHost;

            // ImageSize reads the picture box assigned just above, so these assignments must come
            // first.
            var imageRect = new Rectangle(0, 0, ImageSize.Width, ImageSize.Height);
            _zoomManager.UpdateSizeWithImage(picBox.GetImage(), imageRect);
            _canvasBox.Init(_picBox.ImageSize);
        }

        /// <summary>
        /// Copies the settings in, replaces an empty box with the full image, and then recomputes
        /// the box for the current view.
        /// </summary>
        public void UpdateData(CanvasSettings data)
        {
            _data.CopyFrom(data);
            ValidateBox();
            _canvasBox.UpdateBox();
        }

        /// <summary>
        /// Overwrites the caller's rectangle with the current box in image coordinates.
        /// </summary>
        public void CollectCanvasBoxData(ref Rectangle data)
        {
            data = _data.Box;
        }

        #region zoom	

        public bool ZoomIn()
        {
            // The in and out steps are not inverses: from a factor of 1.0, zooming in gives 1.2
            // and zooming back out gives 0.96.
            var newZoomInFactor = _zoomManager.ZoomFactor * 1.2f;
            return ZoomTo(newZoomInFactor);
        }

        public bool ZoomOut()
        {
            float newZoomInFactor = _zoomManager.ZoomFactor * 0.8f;
            return ZoomTo(newZoomInFactor);
        }

        public bool ZoomToFullExtent()
        {
            var imageExtent = new RectangleF(0, 0, ImageSize.Width, ImageSize.Height);
            // Taking the union keeps a box that lies partly outside the image fully in view.
            var boxExtent = (RectangleF)_data.Box;
            var extents = RectangleF.Union(imageExtent, boxExtent);

            // Inflate adds dist on every side, so each side gets twice the view margin, converted
            // to image units at the current zoom.
            float dist = CoordConverterHelper.DistanceView2Image(_imageSpaceConverter, _margin) * 2;
            extents.Inflate(dist, dist);
            return ZoomToExtents(extents);
        }

        /// <summary>
        /// This overload always asks the zoom manager to optimize position. If the zoom manager
        /// refuses the extents, neither the box nor the view is refreshed.
        /// </summary>
        public bool ZoomToExtents(RectangleF r)
        {
            bool bZoomed = false;
            bool optimizePosition = true;
            if (_zoomManager.ZoomToImageExtents(r, optimizePosition))
            {
                _canvasBox.UpdateBox();
                this.Invalidate();
                bZoomed = true;
            }
            return bZoomed;
        }

        public bool ZoomToExtents(RectangleF r, bool optimizePosition)
        {
            bool bZoomed = false;
            if (_zoomManager.ZoomToImageExtents(r, optimizePosition))
            {
                _canvasBox.UpdateBox();
                this.Invalidate();
                bZoomed = true;
            }
            return bZoomed;
        }

        /// <summary>
        /// Pans by the difference between the control centre and the point's view position. For
        /// example, with a 200x200 control and a point at view (150,80), the pan is (-50,20).
        /// Fractions are truncated by the int casts.
        /// </summary>
        public void CenterViewAt(PointF pt)
        {
            var ptViewCenter = ImageSpaceConverterHelper.ImageToView(_imageSpaceConverter, pt);

            var center = UtilGraphic.GetRectangleCenter(new RectangleF(0, 0, Size.Width, Size.Height));
            Pan((int)(center.X - ptViewCenter.X), (int)(center.Y - ptViewCenter.Y));
        }

        #endregion

        #region others

        public void Redraw()
        {
            this.Invalidate();
        }

        #endregion

        #region event handle

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                var b = this.IsHandleCreated;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                // Wheel input is ignored until an image is open.
                if (!IsMouseWheelAllowed())
                    return;

                //默认缩放1.2倍数，每次缩放不同
                float newZoomInFactor;
                // Only the sign of Delta matters, so one notch of any size is one step. A Delta of
                // zero falls into the zoom-out branch.
                if (e.Delta > 0)
                {
                    newZoomInFactor = _zoomManager.ZoomFactor * 1.2f;//扩大
                }
                else
                {
                    newZoomInFactor = _zoomManager.ZoomFactor * 0.8f;//缩小
                }

                ZoomTo(newZoomInFactor);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

            // The early return above skips this call, so MouseWheel handlers are not raised while
            // no image is open.
            base.OnMouseWheel(e);
        }

        private void ImageCanvasControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                DrawControl(e.Graphics);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void ImageCanvasControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Resizes that occur before the handle exists are skipped; the Load handler later
                // syncs the view size.
                var b = this.IsHandleCreated;
                if (!b)
                {
                    return;
                }

                if (_zoomManager != null)
                {
                    _zoomManager.UpdateViewSize(this.Width, this.Height);
                }
                _canvasBox.UpdateBox();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// Syncs the zoom manager with the size the control has at load time, which may differ from
        /// the constructor's designer size.
        /// </summary>
        private void ImageCanvasControl_Load(object sender, EventArgs e)
        {
            try
            {
                if (_zoomManager != null)
                {
                    _zoomManager.UpdateViewSize(this.Width, this.Height);
                }
                _canvasBox.UpdateBox();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }

        }
        #endregion

        #region 处理夹具内外拖动

        /// <summary>
        /// Right-button handling is left to the parent control.
        /// </summary>
        public bool CanHandleMouseRightButton()
        {
            //不处理右键，有父控件处理
            return false;
        }

        /// <summary>
        /// In edit mode a drag starts only when the mouse hits the box. In pan mode it starts
        /// anywhere. Any other tool starts no drag.
        /// </summary>
        public bool CanDragStart(int xMouse, int yMouse)
        {
            //在编辑工具下，在夹具内才能拖动
            if (IsInEdit())
            {
                return _canvasBox.HitTest(xMouse, yMouse);
            }
            else if (IsInPanning())
            {
                return true;
            }

            return false;
        }

        public void OnMouseMove(int xMouse, int yMouse)
        {
            try
            {
                SetCursor(xMouse, yMouse);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnMouseDown(int xMouse, int yMouse)
        {

        }

        public void OnMouseDown(MouseButtons button, int x, int y)
        {

        }

        public void OnMouseUp(MouseButtons button, int x, int y)
        {

        }

        /// <summary>
        /// In edit mode the box follows each move and listeners are notified. In pan mode only the
        /// cursor changes here, and the view moves once in AfterDragFinish.
        /// </summary>
        public void OnDragMove(int xMouse, int yMouse)
        {
            int dx, dy;
            _dragger.GetDelta(out dx, out dy);

            if (IsInEdit())
            {
                _canvasBox.MoveBy(dx, dy);
                this.FireEvent_DataChanged();
                Redraw();
            }

            //drag cursor
            SetDraggingCursor();
        }

        public void BeforeDragStart(int xMouse, int yMouse)
        {
            if (IsInEdit())
            {
                // Gives the box controller the press position before any MoveBy call of this drag.
                _canvasBox.StartEditAt(xMouse, yMouse);
            }
        }

        /// <summary>
        /// Applies the final delta: edit mode moves the box once more and raises DataChanged, while
        /// pan mode shifts the view by the drag delta.
        /// </summary>
        public void AfterDragFinish(int xMouse, int yMouse)
        {
            int dx, dy;
            _dragger.GetDelta(out dx, out dy);

            //notify change
            if (IsInEdit())
            {
                _canvasBox.MoveBy(dx, dy);
                this.FireEvent_DataChanged();
            }
            else if (IsInPanning())
            {
                //平移
                this.Pan(dx, dy);
            }

            Redraw();
        }

        #endregion

        private void SetImageBackgroundColor(SimpleColor simpleColor)
        {
            Color c;
            byte alpha;
            simpleColor.GetColor(out alpha, out c);
            _imageDisplayer.BackColor = c;
        }

        /// <summary>
        /// Nothing is drawn until a handle exists and an image is open. Layers go back to front:
        /// box fill, image, document overlays, then the mask and the box outline on top.
        /// </summary>
        private void DrawControl(Graphics g)
        {
            if (IsHandleCreated && _picBox != null && _picBox.HasImageOpened)
            {
                //update first
                _canvasBox.PrepareBoxForDrawing();
                _canvasBox.FillBox(g, this.Size);
         
                DrawImage(g);

                _canvasBox.DrawImageMask(g);
                _canvasBox.DrawBox(g);
            }
        }

        private void DrawImage(Graphics g)
        {
            this._imageDisplayer.ShowImage(g, _picBox.GetImage(), this.Size);
            // The document draws through the same converter, so its overlays line up with the
            // zoomed image.
            _picDoc.Draw(g, _imageSpaceConverter, false);
        }

        private bool IsMouseWheelAllowed()
        {
            if (_picBox != null)
            {
                return _picBox.HasImageOpened;
            }

            return false;
        }

        /// <summary>
        /// Rejected factors return false and leave the zoom, the box and the view unchanged.
        /// </summary>
        private bool ZoomTo(float zoomFactor)
        {
            //can it zoom to?
            if (!_zoomManager.IsZoomInFactorValid(zoomFactor))
            {
                return false;
            }

            _zoomManager.SetZoomInFactor(zoomFactor);
            _canvasBox.UpdateBox();
            this.Invalidate();

            return true;
        }

        private bool Pan(int deltaX, int deltaY)
        {
            bool bMoved = false;
            // Unlike the one-argument ZoomToExtents, panning passes false for position
            // optimization.
            var optimizePosition = false;
            if (_zoomManager.PanImage(deltaX, deltaY, optimizePosition))
            {
                this.Invalidate();

                bMoved = true;
            }

            return bMoved;
        }

        /// <summary>
        /// Tools other than edit and pan leave the cursor as it is.
        /// </summary>
        private void SetNotDraggingCursor(int xMouse, int yMouse)
        {
            if (IsInEdit())
            {
                Cursor = GetEditCursor(xMouse, yMouse);
            }
            else if (IsInPanning())
            {
                Cursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDPan);
            }
        }

        private bool IsInEdit()
        {
            // The mode is read from the toolbar host on every call, so switching tools takes
            // effect immediately without any cached state.
            return _toolbarHost.GetCurrentButton() == (int)EditToolbarButton.Edit;
        }

        private bool IsInPanning()
        {
            return _toolbarHost.GetCurrentButton() == (int)EditToolbarButton.Pan;
        }

        private void SetCursor(int xMouse, int yMouse)
        {
            if (_dragger.IsDragging)
            {
                SetDraggingCursor();
                return;
            }
            else
            {
                SetNotDraggingCursor(xMouse, yMouse);
            }
        }

        /// <summary>
        /// A hit on a control point takes priority over the inside of the box. The method returns
        /// null when the mouse is on neither.
        /// </summary>
        private Cursor GetEditCursor(int xMouse, int yMouse)
        {
            Cursor hCursor = null;

            ControlPoint ptCtrl;
            bool bInsideCanvas;
            _canvasBox.HitTest(xMouse, yMouse, out ptCtrl, out bInsideCanvas);

            if (ptCtrl != null)
            {
                var ct = ControlPointCursor.GetCursorTypeForControlPoint(ptCtrl.Type);
                hCursor = SystemCursorFactory.GetInstance().GetCursor(ct);
            }
            else if (bInsideCanvas)
            {
                hCursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDSizeAll);
            }

            return hCursor;
        }

        private void SetDraggingCursor()
        {
            if (IsInPanning())
            {
                this.Cursor = SystemCursorFactory.GetInstance().GetCursor(CursorType.CursorIDPanning);
            }
        }

        #region 事件触发

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// A box with zero or negative width or height becomes the whole image. For example,
        /// (5,5,0,40) becomes (0,0,ImageWidth,ImageHeight).
        /// </summary>
        private void ValidateBox()
        {
            var r = _data.Box;
            if (r.Width <= 0 || r.Height <= 0)
            {
                r.X = 0;
                r.Y = 0;
                r.Width = ImageSize.Width;
                r.Height = ImageSize.Height;
                _data.Box = r;
            }
        }

        #region dispose，根据需要决定是否需要此函数
        /// <summary>
        /// The image displayer is disposed and cleared here along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_imageDisplayer != null)
                {
                    _imageDisplayer.Dispose();
                    this._imageDisplayer = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Double buffering, together with ResizeRedraw from InitMembers, makes resizes and
        /// Invalidate calls repaint the whole control through the Paint handler wired below.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;

            this.DoubleBuffered = true;
            this.Name = "ImageCanvasControl";
            this.Size = new Size(209, 208);

            Load += new EventHandler(this.ImageCanvasControl_Load);
            SizeChanged += new EventHandler(this.ImageCanvasControl_SizeChanged);
            Paint += new System.Windows.Forms.PaintEventHandler(this.ImageCanvasControl_Paint);

            this.ResumeLayout(false);
        }
        #endregion

    }//end of class
}//end of namespace

// end of file
