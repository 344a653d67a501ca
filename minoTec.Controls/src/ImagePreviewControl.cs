/*
 * Previews a single image fitted inside the control's margins, optionally rotated about the
 * control centre, faded by alpha, framed and overlaid with a grid. Every paint recomputes the
 * fitted frame and zoom from the logical image size and the control size. It then raises
 * ZoomChanged when the zoom differs from the previous paint. The logical size set by SetImageSize
 * is separate from the image's pixel size: the frame is sized from the logical size, while
 * DrawImage scales the actual pixels by the zoom and centres them in that frame. GenerateImage
 * renders an unscaled copy at the logical size.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class ImagePreviewControl : UserControl
    {
        private Image _img;
        /// <summary>
        /// Logical image size used for fitting and for GenerateImage; it defaults to 1x1.
        /// </summary>
        private Size _szImage;
        private Margin _margin;
        private Color _crImageBG = Color.White;
        private Color _crBorder = Color.Black;
        /// <summary>
        /// Zoom from the latest paint; _zoomOld holds the one before it, for change detection.
        /// </summary>
        private double _zoomCurrent;
        private double _zoomOld;
        private bool _showImageBorder = true;
        private int _alpha = 255;//0-255
        private double _rotation = 0;

        /// <summary>
        /// 网格线参数
        /// </summary>
        private bool _showGridLines = false;
        private Color _crGridLine = Color.FromArgb(200, Color.Red);
        private int _gridLineSpacing = 50; //每隔多少个像素

        private System.ComponentModel.IContainer components = null;

        #region 接口

        /// <summary>
        /// the background color of the image,default is white
        /// </summary>
        public Color ImageBGColor
        {
            get { return _crImageBG; }

            set
            {
                _crImageBG = value;
                // Refresh repaints synchronously, so each background change redraws immediately.
                this.Refresh();
            }
        }

        /// <summary>
        /// 缩放比
        /// </summary>
        public double ZoomFactor
        {
            // Only assigned during paint, so it reads 0 before the first paint.
            get { return _zoomCurrent; }
        }

        /// <summary>
        /// 是否显示图片边框
        /// </summary>
        public bool ShowImageBorder
        {
            get { return _showImageBorder; }

            set
            {
                _showImageBorder = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 透明效果
        /// </summary>
        public int ImageAlpha
        {
            get { return _alpha; }

            set
            {
                // Kept between 0 and 255. Exactly 255 takes the plain DrawImage path; any other
                // value draws through UtilDrawing. No repaint is triggered.
                _alpha = value;
                UtilValueRange.ClampInt(ref _alpha, 0, 255);
            }
        }

        /// <summary>
        /// 图片旋转
        /// </summary>
        public double ImageRotation
        {
            get { return _rotation; }

            set
            {
                // Any non-zero normalized value makes the paint rotate the frame about the control
                // centre. The next paint applies it.
                _rotation = UtilValue.NormalizeRotation(value);
            }
        }

        /// <summary>
        /// 是否显示网格线
        /// </summary>
        public bool ShowGridLines
        {
            get { return _showGridLines; }

            set
            {
                _showGridLines = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 网格线颜色
        /// </summary>
        public Color GridLineColor
        {
            get { return _crGridLine; }

            set
            {
                _crGridLine = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 网格线间隔
        /// </summary>
        public int GridLineSpacing
        {
            get { return _gridLineSpacing; }

            set
            {
                _gridLineSpacing = value;
                // Values below the minimum are raised to it. No repaint is triggered.
                if (_gridLineSpacing < Constants.MinGridLineSpacing)
                {
                    _gridLineSpacing = Constants.MinGridLineSpacing;
                }
            }
        }
        #endregion

        //event
        public event EventHandler ZoomChanged;

        public ImagePreviewControl()
        {
            //最先调用，才可支持UI-designer
            this.ResizeRedraw = true;
            InitializeComponent();

            //初始化自己的变量
            InitMembers();
        }

        /// <summary>
        /// init members, must be called after init component
        /// </summary>
        public void InitMembers()
        {
            //1. data
            _szImage = new Size(1, 1);
            _margin = new Margin(3, 3, 5, 5);
        }

        /// <summary>
        /// set image to the displayer
        /// </summary>
        /// <param name="img"></param>
        /// <param name="refresh"></param>
        public void SetImage(Image img,bool refresh=true)
        {
            _img = img;
            if (refresh)
            {
                Refresh();
            }
        }

        public void SetImageSize(Size sz, bool refresh = true)
        {
            _szImage = sz;
            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// Draws the image at its own pixel size, centred on a bitmap of the logical size.
        /// Rotation, alpha and grid are not applied. A larger image is cropped; for example,
        /// logical 100x100 with a 140x60 image gives an offset of (-20,20). The caller owns the
        /// returned bitmap.
        /// </summary>
        public Image GenerateImage()
        {
            //1.new image
            var image = new Bitmap(_szImage.Width, _szImage.Height);

            //2. draw on image
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(this._crImageBG);

                if (_img != null)
                {
                    //居中使用
                    int x = (_szImage.Width - _img.Width) / 2;
                    int y = (_szImage.Height - _img.Height) / 2;

                    g.DrawImage(_img, new Rectangle(x, y, _img.Width, _img.Height));
                }
            }

            return image;
        }

        /// <summary>
        /// Resets to a 1x1 logical size with no image.
        /// </summary>
        public void Clear()
        {
            _img = null;
            _szImage = new Size(1, 1);
            this.Refresh();
        }

        //calcs the bounds to show the image in the displayer
        private Rectangle GetDrawArea()
        {
            Rectangle r = new Rectangle();
            r.X = (int)_margin.Left;
            r.Y = (int)_margin.Top;
            r.Width = (int)(this.Width - _margin.Left - _margin.Right);
            r.Height = (int)(this.Height - _margin.Top - _margin.Bottom);
            // Clamping to at least 1 keeps the aspect-ratio divisions in CalcFrame from dividing
            // by zero.
            if (r.Width <= 0) r.Width = 1;
            if (r.Height <= 0) r.Height = 1;

            return r;
        }

        /// <summary>
        /// An image that fits keeps zoom 1 and is centred without upscaling. Otherwise the limiting
        /// side fills the area. For example, a 200x150 area with a 400x200 image has ratio 2 &gt;
        /// 1.33, so w=200, zoom=0.5, h=100 and y=Top+25.
        /// </summary>
        private void CalcFrame(out Rectangle r, out double fZoom)
        {
            Size sz = this.Size;
            Rectangle rDrawArea = GetDrawArea();
            fZoom = 1;

            int x, y, w, h;
            if ((_szImage.Width <= rDrawArea.Width) && (_szImage.Height <= rDrawArea.Height))
            {
                //不缩放
                x = rDrawArea.X + (rDrawArea.Width - _szImage.Width) / 2;
                y = rDrawArea.Y + (rDrawArea.Height - _szImage.Height) / 2;
                w = _szImage.Width;
                h = _szImage.Height;
            }
            else
            {
                double imageHwRatio = (double)_szImage.Width / (double)_szImage.Height;
                double drawareaHwRatio = (double)rDrawArea.Width / (double)rDrawArea.Height;

                if (imageHwRatio > drawareaHwRatio)
                {
                    //以width缩放
                    x = rDrawArea.X;
                    w = rDrawArea.Width;
                    fZoom = (double)w / (double)_szImage.Width;
                    // Adding 0.5 before truncation rounds to the nearest pixel.
                    h = (int)(_szImage.Height * fZoom + 0.5);
                    y = rDrawArea.Y + (rDrawArea.Height - h) / 2;
                }
                else
                {
                    //以height缩放
                    y = rDrawArea.Y;
                    h = rDrawArea.Height;
                    fZoom = (double)h / (double)_szImage.Height;
                    w = (int)(_szImage.Width * fZoom + 0.5);
                    x = rDrawArea.X + (rDrawArea.Width - w) / 2;
                }
            }

            r = new Rectangle(x, y, w, h);
        }

        /// <summary>
        /// Scales the image's actual pixel size by the zoom and centres it in the frame. When the
        /// pixel size equals the logical size, it exactly fills the frame. The caller draws it
        /// inside a ClipRegionSetter scope for the frame.
        /// </summary>
        private void DrawImage(Graphics g, Image img, Rectangle rBoundary, double zoom, int alpha)
        {
            if (g == null || img == null)
                return;

            //get offset
            int imageWidth = img.Width;
            int imageHeight = img.Height;
            float zoomWidth = (float)(imageWidth * zoom);
            float zoomHeight = (float)(imageHeight * zoom);
            float zoomedOffsetX = rBoundary.X + (rBoundary.Width - zoomWidth) / 2;
            float zoomedOffsetY = rBoundary.Y + (rBoundary.Height - zoomHeight) / 2;

            var r = new RectangleF(zoomedOffsetX, zoomedOffsetY, zoomWidth, zoomHeight);

            if (alpha == 255)
            {
                g.DrawImage(img, r);
            }
            else
            {
                UtilDrawing.DrawImage(g, img, Rectangle.Round(r), alpha);
            }
        }

        /// <summary>
        /// Because _zoomOld starts at 0 and a fitted zoom is positive, the first paint raises
        /// ZoomChanged.
        /// </summary>
        private void CheckZoomChanged()
        {
            if (_zoomCurrent != _zoomOld)
            {
                //zoom changed
                if (ZoomChanged != null)
                {
                    ZoomChanged(this, new EventArgs());
                }
            }
            //save
            _zoomOld = _zoomCurrent;
        }

        private bool IsImageRotated()
        {
            return UtilValue.IsZero(_rotation) == false;
        }

        /// <summary>
        /// 绘制网格
        /// </summary>
        private void DrawGridLines(Graphics g)
        {
            int iWidth = Width;
            int iHeight = Height;
            if (iWidth <= 0 || iHeight <= 0)
            {
                //防止异常
                return;
            }

            //计算出网格线平移的值，以此值为中心
            int startX = iWidth % _gridLineSpacing/ 2;
            int startY = iHeight % _gridLineSpacing/ 2;
            using (Pen p = new Pen(_crGridLine, 1))
            {
                for (int y = startY; y < iHeight; y += _gridLineSpacing)
                {
                    g.DrawLine(p, 0, y, iWidth, y);
                }

                for (int x = startX; x < iWidth; x += _gridLineSpacing)
                {
                    g.DrawLine(p, x, 0, x, iHeight);
                }
            }
        }

        #region 处理重绘

        private void ImagePreviewControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            GraphicsState gs = null;
            Graphics g = e.Graphics;
            Rectangle rBounds = new Rectangle(0, 0, Width, Height);
            int iWidthHalf = Width / 2;
            int iHeightHalf = Height / 2;

            try
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                Rectangle rFrame;
                // The out argument writes the new zoom straight into _zoomCurrent before anything
                // is drawn.
                CalcFrame(out rFrame, out _zoomCurrent);

                //窗口，比图片绘制部分大，绘制背景
                UtilDrawing.FillRectangle(g, rBounds, this.BackColor);

                //是否旋转
                if (IsImageRotated())
                {
                    //保存原始的坐标状态
                    gs = g.Save();

                    //1改变矩阵的中心点为显示画面的中心
                    g.TranslateTransform(iWidthHalf, iHeightHalf);
                    //2旋转坐标系的xy轴
                    g.RotateTransform((float)_rotation);
                    //3将图片平移至新矩阵的左上角
                    rFrame.X -= iWidthHalf;
                    rFrame.Y -= iHeightHalf;
                }

                //绘制圖片区域和图片
                DrawImageAndBorder(g, rFrame);

                //恢复坐标状态
                if (gs != null)
                {
                    // Restoring before the grid keeps the grid lines upright even when the image
                    // is rotated.
                    g.Restore(gs);
                }

                //是否绘制网格线
                if (_showGridLines)
                {
                    DrawGridLines(g);
                }

                CheckZoomChanged();
            }
            catch (Exception ex)
            {
                // An exception is logged and not rethrown, so CheckZoomChanged is skipped for that
                // paint.
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// 绘制图片和图片区域
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rImageExtents"></param>
        private void DrawImageAndBorder(Graphics g, Rectangle rImageExtents)
        {
            //绘制图片区域
            CanvasDrawer.FillCanvas(g, _crImageBG, rImageExtents, Size);

            using (new ClipRegionSetter(g, rImageExtents))
            {
                DrawImage(g, _img, rImageExtents, _zoomCurrent, _alpha);
            }

            if (_showImageBorder && _img != null)
            {
                //draw border
                UtilDrawing.DrawRectangleFrame(g, rImageExtents, _crBorder);
            }
        }

        #endregion

        //dispose，根据需要决定是否需要此函数
        protected override void Dispose(bool disposing)
        {
            if (disposing
                && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.DoubleBuffered = true;
            this.Name = "ImagePreviewControl";
            this.Size = new Size(221, 169);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImagePreviewControl_Paint);
            this.ResumeLayout(false);
        }

        #endregion

    }//end of class
}//end of namespace

// end of file
