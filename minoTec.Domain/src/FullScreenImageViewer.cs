/*
 * Provides an IImageViewer for a full-screen display. It pairs a zoom manager, which converts
 * between image and screen space, with an image displayer that paints through the same converter.
 * InitClientExtents must run before painting: it records the screen rectangle and sets a zoom that
 * fits the canvas on screen. ShowImage paints the canvas background, then the image, then the
 * document's drawings on top. Zoom and pan calls change the zoom manager's state and raise
 * AskForRedraw so the host repaints; ShowImage draws nothing when no image is open or after
 * Dispose.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.ImageViewer;
using minoTec.Utility;

namespace minoTec.Domain
{
    class FullScreenImageViewer : IImageViewer, IDisposable
    {
        // Fields
        //
        private Rectangle               _rScreen;
        private IPicBox                 _picBox;
        private IPicDocument            _picDoc;
        private ImageZoomManager        _zoomManager;
        private ImageDisplayer          _imageDisplayer;
        /// <summary>
        /// Makes repeated Dispose calls do nothing.
        /// </summary>
        private Boolean                 _disposed;


        // Events
        //
        public event EventHandler AskForRedraw;


        // Construction and Destruction
        //
        public FullScreenImageViewer(IPicBox picBox, IPicDocument picDoc, Color bgColor)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _zoomManager = new ImageZoomManager();
            // The displayer shares the zoom manager's converter, so any zoom or pan change takes
            // effect at the next paint.
            _imageDisplayer = new ImageDisplayer(_zoomManager.ImageSpaceConverter);
            _imageDisplayer.BackColor = bgColor;
        }



        /// <summary>
        /// The view size is updated before InitZoomFactor because the fit calculation reads
        /// _rScreen.
        /// </summary>
        public void InitClientExtents(Int32 left, Int32 top, Int32 width, Int32 height)
        {
            _rScreen = new Rectangle(left, top, width, height);

            _zoomManager.UpdateViewSize(width, height);
            InitZoomFactor();
        }


        /// <summary>
        /// The finalizer passes false, so it only sets the flag and leaves the managed displayer
        /// alone.
        /// </summary>
        ~FullScreenImageViewer()
        {
            Dispose(false);
        }


        protected virtual void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                // Only an explicit Dispose releases the displayer and sets it to null; ShowImage's
                // null check then skips painting.
                if (disposing)
                {
                    // Free other managed objects that implement IDisposable only

                    if (_imageDisplayer != null)
                    {
                        _imageDisplayer.Dispose();
                        _imageDisplayer = null;
                    }
                }

                _disposed = true;
            }
        }


        // Operation
        //
        public void ShowImage(Graphics g)
        {
            if (_picBox.HasImageOpened && _imageDisplayer != null)
            {
                // The canvas is filled with the document's canvas color, not the background color
                // given to the constructor.
                Color color = SimpleColor.ToDotNetColor(_picDoc.ImageSettings.CanvasSettings.BackColor);
                _imageDisplayer.FillSolidCanvas(g, _rScreen.Size, color);
                _imageDisplayer.ShowImage(g, _picBox.GetImage());
                // Drawn last through the same converter, so document drawings sit over the image
                // at the current zoom.
                _picDoc.Draw(g, _zoomManager.ImageSpaceConverter, false);
            }
        }



        public void ZoomToFit()
        {
            InitZoomFactor();
            FireEvent_AskForRedraw();
        }



        private void FireEvent_AskForRedraw()
        {
            AskForRedraw?.Invoke(this, new EventArgs());
        }




        /// <summary>
        /// Returns the canvas size unchanged when it fits the client area; otherwise it scales the
        /// canvas to fit while keeping its aspect ratio. For example, a 1920x1080 client (ratio
        /// 0.5625) and a 4000x2000 canvas (ratio 0.5) give a width of 1920 and a height of
        /// 1920*0.5+0.5, truncated to 960. A 2000x4000 canvas (ratio 2) gives a height of 1080 and
        /// a width of 540.
        /// </summary>
        private Size CalcDisplaySize(Size szClient, Size szCanvas)
        {
            Size v = new Size(szCanvas.Width, szCanvas.Height);

            Double ratioCanvas = (Double)szCanvas.Height / szCanvas.Width;
            Double ratioClient = (Double)szClient.Height / szClient.Width;

            if (szCanvas.Width <= szClient.Width && szCanvas.Height <= szClient.Height)
                return szCanvas;

            if (ratioClient >= ratioCanvas)
            {
                v.Width = szClient.Width;
                v.Height = (Int32)((v.Width * ratioCanvas) + 0.5);
            }
            else
            {
                v.Height = szClient.Height;
                v.Width = (Int32)((v.Height / ratioCanvas) + 0.5);
            }

            return v;
        }



        /// <summary>
        /// Update zoom-in factor by the passed parameters
        /// </summary>
        private void UpdateZoomFactor(Size szImage, Size szActual)
        {
            // Only widths are compared, because CalcDisplaySize keeps the aspect ratio. For
            // example, 1920/4000 gives 0.48, and a canvas that fits gives 1.
            Single scale = (Single)szActual.Width / szImage.Width;
            _zoomManager.SetZoomInFactor(scale);

        }


        private void InitZoomFactor()
        {
            // canvas size
            Size szImage = _picBox.CanvasSize;


            // zoom-in size
            _zoomManager.UpdateSizeWithImage(_picBox.GetImage(), _picDoc.ImageSettings.CanvasSettings.Box);
            // The zoom manager is updated with the image and canvas box before the fit factor is
            // set on it.
            Size szActual = CalcDisplaySize(_rScreen.Size, szImage);

            UpdateZoomFactor(szImage, szActual);
        }


        #region IImageViewer ZoomIn and ZoomOut

        public void RefreshImage()
        {
            FireEvent_AskForRedraw();
        }

        public Boolean ZoomIn()
        {
            if (!_picBox.HasImageOpened)
                return false;

            // Each step multiplies the factor by 1.2. Returns true whenever an image is open, even
            // if ZoomTo rejects the new factor; in that case no redraw is requested.
            Single zoomFactor = _zoomManager.ZoomFactor * 1.2f;
            if (ZoomTo(zoomFactor))
                FireEvent_AskForRedraw();

            return true;
        }


        public Boolean ZoomOut()
        {
            if (!_picBox.HasImageOpened)
                return false;

            // 0.8 does not undo 1.2: zooming in and then out takes 1.0 to 1.2 and then to 0.96.
            Single zoomFactor = _zoomManager.ZoomFactor * 0.8f;
            if (ZoomTo(zoomFactor))
                FireEvent_AskForRedraw();

            return true;
        }


        /// <summary>
        /// Rejects factors the zoom manager reports as invalid and leaves its state unchanged. It
        /// does not request a redraw; ZoomIn and ZoomOut do that.
        /// </summary>
        public Boolean ZoomTo(Single zoomFactor)
        {
            if (!_zoomManager.IsZoomInFactorValid(zoomFactor))
                return false;

            _zoomManager.SetZoomInFactor(zoomFactor);
            return true;
        }


        #endregion




        #region IImageViewer Members



        public Boolean ZoomToRectangle(Rectangle r)
        {
            // A redraw is requested only when the zoom manager accepts the rectangle.
            if (_zoomManager.ZoomToRectangle(r, true))
            {
                FireEvent_AskForRedraw();
                return true;
            }

            return false;
        }


        public Boolean ZoomTo(ZoomOptions options)
        {
            return false;
        }



        public Boolean ZoomToImageExtents(RectangleF r, Boolean optimizePosition = true)
        {
            if (_zoomManager.ZoomToImageExtents(r, optimizePosition))
            {
                FireEvent_AskForRedraw();
                return true;
            }

            return false;
        }




        public Boolean Pan(Int32 deltaX, Int32 deltaY)
        {
            if (!_picBox.HasImageOpened)
                return false;

            // When an image is open, a redraw is always requested after the pan.
            _zoomManager.PanImage(deltaX, deltaY, true);

            FireEvent_AskForRedraw();
            return true;
        }


        public Boolean ZoomToFullExtent()
        {
            if (!_picBox.HasImageOpened)
                return false;

            // Unlike the other zoom calls, this one does not raise AskForRedraw, so the host must
            // repaint itself.
            _zoomManager.ZoomToFullExtent();
            return true;
        }




        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because Dispose(true) has already released the
            // displayer.
            GC.SuppressFinalize(this);
        }



        #endregion
    }
}
