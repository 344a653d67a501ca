/*
 * Holds the overview's geometry: where the canvas sits inside the control, the shared converter
 * mapping image coordinates to overview pixels, and the navigation box marking the main viewer's
 * extent. UpdateImageSpaceConverter recomputes all of these from the client rectangle, image size
 * and current extent. It must run after Init, since the canvas comes from the document. Drawing,
 * hit-testing and moving the box then rely on the stored image area.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Controls
{
	class OverviewController
	{
        /// <summary>
        /// False until HasData is set; until then DrawFocusBox draws nothing and HitTestBox returns
        /// false.
        /// </summary>
        bool _hasData = false;
        private IImageSpaceConverter _imageSpaceConverter;
        private Rectangle _rImageArea;
        private Rectangle _rClientArea;
        private NavigationBox _navBox;
        private Size _szCanvas;
        private IPicDocument _doc;

        public Color FocusBoxColor
        {
            get
            {
                return _navBox.Color;
            }
            set
            {
                _navBox.Color = value;
            }
        }

        public Rectangle ImageArea { get { return _rImageArea; } }

        public bool HasData
        {
            set { _hasData = value; }
        }

        /// <summary>
        /// In overview pixels, because UpdateNavigationBox converts the extent before storing it.
        /// </summary>
        public RectangleF CurrentExtentBox
        {
            get { return _navBox.BoxRectangle; }
        }

        public OverviewController(IImageSpaceConverter imageSpaceConverter)
        {
            this._navBox = new NavigationBox();
            _imageSpaceConverter = imageSpaceConverter;
        }

        public void Init(IPicDocument doc)
        {
            _doc = doc;
        }

        public void UpdateImageSpaceConverter(Rectangle rClient, Size szImage, RectangleF currentExtent)
        {
            // Every step below depends on this canvas rectangle, taken from the document or from
            // the whole image.
            Rectangle rCanvas = this.GetCanvasRectangle(szImage);
            _rClientArea = rClient;
            _szCanvas = rCanvas.Size;
            this._rImageArea = UtilGraphic.ZoomToFullExtent(rClient, rCanvas.Size);
            _imageSpaceConverter.UpdateImageSize(szImage.Width, szImage.Height);
            _imageSpaceConverter.UpdateViewSize(rClient.Width, rClient.Height);
            _imageSpaceConverter.UpdateCanvas(rCanvas.X, rCanvas.Y, rCanvas.Width, rCanvas.Height);
            _imageSpaceConverter.SetDisplayPosition(_rImageArea.X, _rImageArea.Y);
            if (_rImageArea.Width > 0)
                _imageSpaceConverter.ZoomFactor = (float)_rImageArea.Width / (float) _szCanvas.Width;
            // This must come last, because it maps the extent through the converter just updated.
            this.UpdateNavigationBox(currentExtent);
        }

        #region NavigationBox
         

        public void DrawFocusBox(Graphics g)
        {
            if (_hasData)
            {
                _navBox.Draw(g);
            }
        }

        public void UpdateNavigationBox(RectangleF rCurrentExtent)
        {
            float x0, y0;
            _imageSpaceConverter.ImageToView(rCurrentExtent.X, rCurrentExtent.Y, out x0, out y0);
            float x1, y1;
            _imageSpaceConverter.ImageToView(rCurrentExtent.Right, rCurrentExtent.Bottom, out x1, out y1);
            // The +1 lets the box cover both corner pixels: x0 = 10 and x1 = 30 give a width of
            // 21.
            _navBox.BoxRectangle = new RectangleF(new PointF(x0, y0), new SizeF(x1 - x0 + 1, y1 - y0 + 1));
            
            // The box is hidden when the extent covers the whole canvas. The 0.5 allows rounding,
            // so an extent 799.6 wide on an 800-wide canvas still counts as full.
            if (rCurrentExtent.X <= 0 && rCurrentExtent.Width + 0.5 >= _szCanvas.Width &&
                rCurrentExtent.Y <= 0 && rCurrentExtent.Height + 0.5 >= _szCanvas.Height)
            {
                _navBox.HasBox = false; //zoom to whole width
            }
            else
            {
                _navBox.HasBox = true; // zoom to partly
            }
        }

        public bool HitTestBox(int xMouse, int yMouse)
        {
            if (!_hasData)
                return false;
           return _navBox.HitTest(xMouse, yMouse);
        }

        public void TransferBox(ref int xDelta, ref int yDelta)
        {
            // Moves the box by the deltas within the image area; the deltas come back through ref
            // as the box actually moved.
            _navBox.TransferBoxWithinDomain(ref xDelta, ref yDelta, _rImageArea);
        }

        #endregion

        #region Private Members
        private Rectangle GetCanvasRectangle(Size szImage)
        {
            Rectangle r = _doc.ImageSettings.CanvasSettings.Box;
            int x, y, width, height;
            // A canvas box with no positive width or height falls back to the whole image at 0,0.
            // For example, a 0x0 box with a 1024x768 image gives (0, 0, 1024, 768).
            if (r.Width <= 0 || r.Height <= 0)
            {
                x = 0;
                y = 0;
                width = szImage.Width;
                height = szImage.Height;
            }
            else
            {
                x = r.X;
                y = r.Y;
                width = r.Width;
                height = r.Height;
            }
            return new Rectangle(x, y, width, height);
        }
        #endregion
    }
}
