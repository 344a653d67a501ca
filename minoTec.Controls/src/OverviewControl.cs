/*
 * Shows a scaled-down copy of the picture box's image and shapes, with a focus box marking the
 * part the main viewer currently shows, and lets the user drag that box to pan the viewer. Init
 * hooks the control to the picture box's image and extent events and to the edit controller's
 * content event. Each handler recomputes the shared ImageSpaceConverter through OverviewController
 * where the geometry changed, then redraws. Drawing uses two cached bitmaps, an image layer and a
 * transparent shapes layer, which Paint stacks beneath the focus box. The ImageCacheType passed to
 * InternalRedraw decides which layers are rebuilt, and MouseDragger calls back through the
 * IDragHost members while the box is dragged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Document;

namespace minoTec.Controls
{
    public class OverviewControl : UserControl, IDragHost
    {
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private IEditController _edtCotnroller;
        private OverviewController _controller;
        /// <summary>
        /// Shared with _controller, which fills it in UpdateImageSpaceConverter; PanImage reads it
        /// to turn overview pixels into image distances.
        /// </summary>
        private ImageSpaceConverter _imageSpaceConverter;
        /// <summary>
        /// Cached background layer holding the picture box's raster; it is rebuilt only for
        /// ImageCacheType.NoCache.
        /// </summary>
        private OffScreenImage _offscreenImage;
        /// <summary>
        /// Cached shapes layer, cleared to transparent so the image layer shows through; it is
        /// rebuilt for NoCache and Image.
        /// </summary>
        private OffScreenImage _offscreenShapes;
        private MouseDragger _dragger;
        private System.ComponentModel.IContainer components;

        public OverviewControl()
        {
            // The cached bitmaps are stretched over the whole client area, so a resize must
            // repaint everything rather than only the newly exposed strip.
            this.ResizeRedraw = true;
            InitializeComponent();
            // The redraw paths also read _picBox and _picDoc, which only Init assigns, so Init has
            // to be called before an image is shown.
            this.InitMembers();
        }

        private void InitMembers()
        {
            _imageSpaceConverter = new ImageSpaceConverter();
            _controller = new OverviewController(_imageSpaceConverter);
            _offscreenImage = new OffScreenImage();
            _offscreenShapes = new OffScreenImage();
            _offscreenImage.CompositingMode = CompositingMode.SourceOver;
            _offscreenShapes.CompositingMode = CompositingMode.SourceOver;
            _dragger = new MouseDragger();
            _dragger.Init(this,this);
            _dragger.Enabled = true;
        }

        /// <summary>
        /// Keeps the picture box, document and edit controller, and subscribes to their change
        /// events. The controller gets the document because it reads the canvas box from it
        /// whenever the geometry is recomputed.
        /// </summary>
        public void Init(IPicBox picBox, IPicDocument doc, IEditController edtController)
        {
            _picBox = picBox;
            _picDoc = doc;
            _picBox.ImageChanged += new EventHandler(OnPicBox_ImageChanged);
            _picBox.ExtentChanged += new ExtentChangedEventHandler(OnPicBox_ExtentChanged);
            _edtCotnroller = edtController;
            _edtCotnroller.ContentChanged += new EventHandler(OnEditCotnroller_ContentChanged);
            _controller.Init(doc);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                // A size change recomputes the geometry for the new client rectangle and rebuilds
                // both layers at the new size.
                CheckAndDrawOffScreenImage();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            try
            {
                if (this.Visible)
                {
                    CheckAndDrawOffScreenImage();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OverviewControl_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Without a handle or an open image nothing is drawn, and the control shows only
                // its back colour.
                if (this.IsHandleCreated && _picBox.HasImageOpened)
                {
                    Graphics g = e.Graphics;
                    // The order gives the stacking: raster first, shapes over it, and the focus
                    // box on top of both.
                    g.DrawImage(_offscreenImage.Bitmap, this.ClientRectangle);
                    g.DrawImage(_offscreenShapes.Bitmap, this.ClientRectangle);
                    _controller.DrawFocusBox(g);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        #region EventHandlers

        private void OnPicBox_ExtentChanged(object sender, ExtentChangedEventArgs e)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    // The main viewer zoomed or scrolled, so the overview's mapping and focus box
                    // are recomputed. The layers are rebuilt only while visible; a hidden control
                    // rebuilds them in OnVisibleChanged.
                    _controller.UpdateImageSpaceConverter(this.ClientRectangle, _picBox.ImageSize, _picBox.CurrentExtent);
                    if (this.Visible)
                        InternalRedraw(ImageCacheType.NoCache);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnPicBox_ImageChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    // HasData follows the image state, so the focus box is drawn and hit-tested
                    // only while an image is open.
                    _controller.HasData = _picBox.HasImageOpened;
                    _controller.UpdateImageSpaceConverter(this.ClientRectangle, _picBox.ImageSize, _picBox.CurrentExtent);
                    InternalRedraw(ImageCacheType.NoCache);
                }
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnEditCotnroller_ContentChanged(object sender, EventArgs e)
        {
            try
            {
                // An edit changes only shapes, so the cached raster is kept and only the shapes
                // layer is redrawn.
                InternalRedraw(ImageCacheType.Image);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region IOverviewControl Members

        public void Clear()
        {
            // With HasData false the focus box is neither drawn nor hit-tested.
            _controller.HasData = false;
            InternalRedraw(ImageCacheType.NoCache);
        }

        public void Redraw(bool bUseCachedImage = false)
        {
            // A cached redraw rebuilds neither bitmap and only repaints them with the current
            // focus box.
            ImageCacheType cacheType = bUseCachedImage ? ImageCacheType.ImageAndShape : ImageCacheType.NoCache;
            InternalRedraw(cacheType);
        }

        #endregion

        #region IDragHost Members

        public bool CanHandleMouseRightButton()
        {
            return false;
        }

        public bool CanDragStart(int x, int y)
        {
            // A drag can start only inside the focus box, and never while the controller has no
            // data.
            return _controller.HitTestBox(x, y);
        }

        public void OnMouseMove(int x, int y)
        {
            // The move cursor stays while dragging, even after the pointer leaves the box.
            if (_dragger.IsDragging || _controller.HitTestBox(x, y))
            {
                this.Cursor = Cursors.SizeAll;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void OnMouseDown(int x, int y)
        {

        }

        public void OnMouseDown(MouseButtons button, int x, int y)
        {
        }

        public void OnMouseUp(MouseButtons button, int x, int y)
        {
            ;
        }

        public void OnDragMove(int x, int y)
        {
            int xDelta, yDelta;
            _dragger.GetDelta(out xDelta, out yDelta);
            // The deltas are passed by ref, so the values TransferBox leaves in them, after moving
            // the box within the image area, are the ones used afterwards.
            _controller.TransferBox(ref xDelta, ref yDelta);
            // During the drag only the box moves, so both bitmaps are reused.
            InternalRedraw(ImageCacheType.ImageAndShape);
        }

        public void BeforeDragStart(int x, int y)
        {
            ;
        }

        public void AfterDragFinish(int x, int y)
        {
            int xDelta, yDelta;
            _dragger.GetDelta(out xDelta, out yDelta);
            _controller.TransferBox(ref xDelta, ref yDelta);
            // On release the main viewer is panned by the deltas the box actually moved.
            this.PanImage(xDelta, yDelta);
        }

        #endregion

        #region Private Members

        private void InternalRedraw(ImageCacheType useCache)
        {
            // Refresh runs even without an image, so a cleared control repaints empty.
            if (_picBox.HasImageOpened)
            {
                DrawOffScreenImage(useCache);
            }
            this.Refresh();
        }

        private void CheckAndDrawOffScreenImage()
        {
            if (this.IsHandleCreated && _picBox.HasImageOpened && _controller != null && _picBox !=null)
            {
                _controller.UpdateImageSpaceConverter(this.ClientRectangle, _picBox.ImageSize, _picBox.CurrentExtent);
                DrawOffScreenImage(ImageCacheType.NoCache);
            }
        }

        private void DrawOffScreenImage(ImageCacheType useCache = ImageCacheType.NoCache)
        {
            Graphics g = null;
            // NoCache rebuilds both layers. Image rebuilds only the shapes layer over the cached
            // raster. ImageAndShape rebuilds neither and leaves both bitmaps as they were.
            if (useCache == ImageCacheType.NoCache)
            {
                // UpdateSize keeps each bitmap matching the client size, so Paint's stretch to
                // ClientRectangle draws it one to one.
                _offscreenImage.UpdateSize(this.ClientRectangle.Size);
                g = _offscreenImage.Graphics;
                g.Clear(this.BackColor);
                PicBoxHelper.DrawBackgroundImage(_picBox, _picDoc, g, _controller.ImageArea);
            }
            if (useCache == ImageCacheType.NoCache || useCache == ImageCacheType.Image)
            {
                _offscreenShapes.UpdateSize(this.ClientRectangle.Size);
                g = _offscreenShapes.Graphics;
                g.Clear(Color.Transparent);
                PicBoxHelper.DrawShapes(_picBox, _picDoc, g, _controller.ImageArea);
            }
        }

        private void PanImage(int xDelta, int yDelta)
        {
            // Magnitudes are converted first: overview pixels become image distance, then
            // main-viewer pixels. The sign is reapplied and inverted afterwards.
            double dx = _imageSpaceConverter.DistanceViewToImage(Math.Abs(xDelta));
            double dy = _imageSpaceConverter.DistanceViewToImage(Math.Abs(yDelta));
            dx = _picBox.ImageSpaceConverter.DistanceImageToView(dx);
            dy = _picBox.ImageSpaceConverter.DistanceImageToView(dy);
            // For example, if the overview maps 10 pixels to 40 image units and the main viewer
            // maps those 40 to 20 pixels, a drag with xDelta 10 calls Pan with -20.
            if (xDelta > 0)
                dx = 0 - dx;
            if (yDelta > 0)
                dy = 0 - dy;

            ((IImageViewer)_picBox).Pan((int)dx, (int)dy);
            // After the pan the main viewer has a new extent, so the overview mapping and focus
            // box are recomputed from it.
            _controller.UpdateImageSpaceConverter(this.ClientRectangle, _picBox.ImageSize, _picBox.CurrentExtent);
            InternalRedraw(ImageCacheType.ImageAndShape);
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                // The offscreen bitmaps are released only on the disposing path, and the fields
                // are nulled so they are not disposed twice.
                if (_offscreenImage != null)
                {
                    _offscreenImage.Dispose();
                    _offscreenImage = null;
                }
                if (_offscreenShapes != null)
                {
                    _offscreenShapes.Dispose();
                    _offscreenShapes = null;
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverviewControl));
            this.SuspendLayout();
            // 
            // OverviewControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DoubleBuffered = true;
            this.Name = "OverviewControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OverviewControl_Paint);
            this.ResumeLayout(false);
        }
    }
}
