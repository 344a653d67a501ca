/*
 * Shows an enlarged square grid of the image pixels around a cursor position, taken from an
 * IBitmapProvider and drawn with a frame around the centre pixel. Resizing the control or changing
 * PixelSize calls UpdateDataForCurrentSize, which works out how many image pixels fit and
 * allocates a matching 24-bit bitmap. Each paint copies the visible pixels from the provider into
 * that bitmap, stretches it so each image pixel fills a PixelSize square, and then draws the
 * centre frame. Init and SetCurrentCursorPosition must both be called before anything is drawn.
 */
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class UCImageMagnifier : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Source of the image pixels; Init must run before the first paint because DrawOn reads
        /// its Size before any other check.
        /// </summary>
        private IBitmapProvider _bmpProvider;

        public int PixelSize
        {
            get { return _sizePixel; }
            set
            {
                _sizePixel = value;
                // The value is passed by reference with the bounds 4 and 36, so the stored size
                // can differ from what was assigned.
                UtilValueRange.ClampInt(ref _sizePixel, 4, 36);
                UpdateDataForCurrentSize();
                Invalidate();
            }
        }

        /// <summary>
        /// Screen pixels per image pixel, along each side.
        /// </summary>
        private int _sizePixel = 10;
        /// <summary>
        /// Cursor in image coordinates; (-1,-1) from InitMembers means no position yet, and DrawOn
        /// draws nothing for any negative coordinate.
        /// </summary>
        private Point _cursorPosition;
        /// <summary>
        /// Number of image pixels shown across and down; for pixel sizes above 1 it is odd and at
        /// least 1, so there is always a single centre cell.
        /// </summary>
        private Size _szRegion;
        /// <summary>
        /// Region-sized copy of the pixels around the cursor; this control owns it and
        /// ReleaseBitmap disposes it.
        /// </summary>
        private Bitmap _bmpPortion;

        private Color _crHighLight = Constants.DefaultHighLightColorOnImageMagnifier;
        private int _widthHighLightLine = 2;

        public UCImageMagnifier()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            _cursorPosition = new Point(-1, -1);
            _szRegion = new Size();
        }

        public void Init(IBitmapProvider bmpProvider)
        {
            _bmpProvider = bmpProvider;
        }

        public void SetCurrentCursorPosition(int x, int y)
        {
            _cursorPosition.X = x;
            _cursorPosition.Y = y;

            Invalidate();
        }

        public void DrawOn(Graphics g, int xDest, int yDest)
        {
            Size szImg = _bmpProvider.Size;
            // Check prerequisite
            if (_szRegion.Width <= 0 || _szRegion.Height <= 0) return;
            // Nothing is drawn when the magnified image would be smaller than the control, e.g. a
            // 20-pixel-wide image at size 10 is 200 px, so a 250 px wide control stays blank.
            if (_cursorPosition.X < 0 || _cursorPosition.Y < 0) return;
            // Check outer rect
            if (this.Width > (szImg.Width * _sizePixel)) return;
            if (this.Height > (szImg.Height * _sizePixel)) return;
            Point ptLeftTop = CalcLeftTopForRegionImage(Size, _szRegion, _sizePixel);
            DrawPixels(g, ptLeftTop, xDest, yDest);

            DrawCursor(g, ptLeftTop, xDest, yDest);
        }

        public void UpdateDataForCurrentSize()
        {
            // The region size must be set first because InitPortionBitmap sizes the bitmap from
            // it.
            DetermineRegionSize();
            InitPortionBitmap();
        }

        private void DrawCursor(Graphics g, Point ptLeftTop, int xDest, int yDest)
        {
            Rectangle r = new Rectangle();
            // With an odd region width of 11 and pixel size 10, Width / 2 is 5, so the frame
            // starts 50 px in, on the sixth and middle cell.
            r.X = ptLeftTop.X + _szRegion.Width / 2 * _sizePixel;
            r.Y = ptLeftTop.Y + _szRegion.Height / 2 * _sizePixel;
            r.Width = _sizePixel;
            r.Height = _sizePixel;
            r.X += xDest;
            r.Y += yDest;
            UtilDrawing.DrawRectangleFrame(g, r, _crHighLight, _widthHighLightLine);
        }

        private void DrawPixels(Graphics g, Point ptLeftTop, int xDest, int yDest)
        {
            UpdatePortionBitmap();
            UtilDrawing.SetLowestQualityForGraphics(g);
            // The whole region bitmap is stretched to region cells times pixel size, so it may
            // extend past the control's edges.
            int wDest = _bmpPortion.Width * _sizePixel;
            int hDest = _bmpPortion.Height * _sizePixel;
            g.DrawImage(_bmpPortion, ptLeftTop.X + xDest, ptLeftTop.Y + yDest, wDest, hDest);
        }

        private void DetermineRegionSize()
        {
            _szRegion.Width = DetermineRegionSize(Width, _sizePixel);
            _szRegion.Height = DetermineRegionSize(Height, _sizePixel);
        }

        private int DetermineRegionSize(int viewSize, int pixelSize)
        {
            // This branch returns the view size unchanged.
            if (pixelSize <= 1) return viewSize;

            // The view is split into two halves around a centre pixel, and the number of cells
            // needed to cover each half is counted. For example, view 100 and pixel 10 give halves
            // of 51 and 49 and half-pixels of 6 and 4, so (51-6+9)/10 = 5 and (49-4+9)/10 = 5. The
            // result is 5*2+1 = 11 cells, or 110 px, which covers the 100 px view.
            int halfLen = viewSize / 2 + 1;
            int anotherHalfLen = viewSize - halfLen;
            int halfPixelSize = pixelSize / 2 + 1;
            int anotherHalfPixelSize = pixelSize - halfPixelSize;

            int countHalfLen = (halfLen - halfPixelSize + pixelSize - 1) / pixelSize;
            int countAnotherHalfLen = (anotherHalfLen - anotherHalfPixelSize + pixelSize - 1) / pixelSize;
            int countForRadius = System.Math.Max(countHalfLen, countAnotherHalfLen);
            int diameter = countForRadius * 2 + 1;
            return diameter;
        }

        private Point CalcLeftTopForRegionImage(Size szView, Size szRegion, int szPixel)
        {
            int xCenterView = szView.Width / 2;
            int yCenterView = szView.Height / 2;
            // These are the full region sizes in screen pixels, not halves; their rectangle around
            // the view centre gives where drawing starts, which can be negative.
            int wHalfRegion = szRegion.Width * szPixel;
            int hHalfRegion = szRegion.Height * szPixel;
            Rectangle rect = UtilGraphic.CreateRectangleAtCenter(xCenterView, yCenterView, wHalfRegion, hHalfRegion);
            return new Point(rect.X, rect.Y);
        }

        private void ReleaseBitmap()
        {
            if (_bmpPortion != null)
            {
                _bmpPortion.Dispose();
                _bmpPortion = null;
            }
        }

        private void InitPortionBitmap()
        {
            ReleaseBitmap();
            PixelFormat pixelFormat = PixelFormat.Format24bppRgb;
            // The bitmap matches the region exactly, so UpdatePortionBitmap's pixel array of
            // region width times height fills it completely.
            _bmpPortion = new Bitmap(_szRegion.Width, _szRegion.Height, pixelFormat);
        }

        private void CalcPortionOnBitmap(ref Rectangle regionForDisplay, ref Rectangle regionInImage)
        {
            regionForDisplay = new Rectangle();
            // The window is centred on the cursor in image coordinates. For example, cursor x 3
            // with width 11 gives x -2, covering columns -2..8.
            regionForDisplay.X = _cursorPosition.X - _szRegion.Width / 2;
            regionForDisplay.Y = _cursorPosition.Y - _szRegion.Height / 2;
            regionForDisplay.Width = _szRegion.Width;
            regionForDisplay.Height = _szRegion.Height;
            Size szImg = _bmpProvider.Size;
            regionInImage.X = 0;
            regionInImage.Y = 0;
            regionInImage.Width = szImg.Width;
            regionInImage.Height = szImg.Height;
            // The window is clipped to the image, so the example above becomes x 0 and width 9.
            regionInImage.Intersect(regionForDisplay);
        }

        private void UpdatePortionBitmap()
        {
            Rectangle r = new Rectangle();
            Rectangle rForDisplay = new Rectangle();
            CalcPortionOnBitmap(ref rForDisplay, ref r);
            // A window with no overlap leaves both sizes at zero, and the previous bitmap contents
            // are drawn again.
            if (r.Width <= 0 && r.Height <= 0) return;
            Color[] pixels = _bmpProvider.GetPixels(r);
            // The provider must return exactly one colour per pixel of the clipped rectangle, in
            // row order.
            if (pixels == null || pixels.Length != r.Width * r.Height)
                throw new System.Exception("Failed to get pixels from bitmap - returned number of pixels is invalid.");
            Color[] pixelsDisplay = new Color[_szRegion.Width * _szRegion.Height];
            // Cells outside the image stay white.
            UtilArray.InitArray(pixelsDisplay, Color.White);
            // This is the start index of the clipped block inside the full window. In the example
            // above, r.X - rForDisplay.X is 0 - (-2) = 2, so each row is written starting at
            // column 2.
            int offset = (r.Y - rForDisplay.Y) * rForDisplay.Width + (r.X - rForDisplay.X);
            int indexInRects = 0;

            for (int j = 0; j < r.Height; j++)
            {
                int indexInOrigPixels = offset;
                for (int i = 0; i < r.Width; i++)
                {
                    pixelsDisplay[indexInOrigPixels++] = pixels[indexInRects++];
                }
                // Moves to the next row of the window, which is wider than the clipped block when
                // the block touches an image edge.
                offset += rForDisplay.Width;
            }
            UtilBitmap.SetBitmap24Pixels(_bmpPortion, pixelsDisplay);
        }

        private void UCImageMagnifier_Load(object sender, System.EventArgs e)
        {
            try
            {
                UpdateDataForCurrentSize();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void UCImageMagnifier_Resize(object sender, System.EventArgs e)
        {
            try
            {
                // Layout is not computed while in the designer or before the handle exists; Load
                // performs the first computation.
                if (!DesignMode && IsHandleCreated)
                {
                    UpdateDataForCurrentSize();
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void UCImageMagnifier_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                if (IsHandleCreated)
                {
                    // Errors are shown through LogHelper instead of being thrown out of the paint
                    // event.
                    DrawOn(e.Graphics, 0, 0);
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The portion bitmap is released here together with the designer components.
                ReleaseBitmap();
            }

            base.Dispose(disposing);
        }
    }
}
