/*
 * Owns an ImageSpaceConverter and sets its zoom factor and display position for each zoom and pan
 * request. The display position is the top-left corner of the scaled image in view coordinates.
 * Requests may fit the whole image in the padded view (full extent), scale around the view centre,
 * zoom to a view rectangle or an image extent, or shift the position. Several of them pass the new
 * position through OptimizePosition. On each axis it centres an image no larger than the view, and
 * otherwise moves an edge in when the image leaves a gap at one side of the view. _isFullExtent
 * records whether fit mode is active; while it is set, PanImage and DisplayImageAt refuse to move
 * the image and UpdateViewSize refits. Image and canvas sizes come from UpdateSizeWithImage, and
 * ZoomToFullExtent does nothing until an image has been set.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

//用于图像的缩放操作，以及像素与显示区域坐标的转换
namespace minoTec.ImageViewer
{
    //图像缩放控制器
    public class ImageZoomManager
    {
        //当前是否是最大化显示
        private bool _isFullExtent;
        /// <summary>
        /// When true, a newly set image first fits the view; otherwise it starts at zoom 1. It is
        /// read only in ZoomInitialImage.
        /// </summary>
        private bool _isFullExtentByDefault = true;
        

        // 图像内外坐标转换器
        private IImageSpaceConverter _imageSpaceConverter;
        public IImageSpaceConverter ImageSpaceConverter
        {
            get { return _imageSpaceConverter; }
        }

        //本地是否还有图像图形的标志位
        private bool _hasImage;

        //当前是否是最大化显示
        public bool IsImageFullExtent
        {
            get { return _isFullExtent; }
        }

        //图像缩放比例
        public float ZoomFactor
        {
            get { return _imageSpaceConverter.ZoomFactor; }
        }

        ////////////////////////////////////
        public ImageZoomManager()
        {
            _imageSpaceConverter = new ImageSpaceConverter();
        }

        //控制窗口大小变化
        public void UpdateViewSize(int width, int height)
        {
            // The new view size is stored first because both the refit and OptimizePosition read
            // it.
            _imageSpaceConverter.UpdateViewSize(width, height);

            //图像最大化显示,更新显示的范围.
            if (IsImageFullExtent)
            {
                // In fit mode the image is refitted so it follows the new window size.
                ZoomToFullExtent();
                return;
            }

            //优化显示范围,保持显示的左上角不变.
            int left = 0, top = 0;
            _imageSpaceConverter.GetDisplayPosition(out left, out top);
            // Otherwise the current corner is kept and then adjusted. For example, an image 800
            // wide at left -300 in a view growing from 500 to 600 ends at 500, short of 600. The
            // left edge then moves to 600 - 800 = -200, closing the gap on the right.
            OptimizePosition(ref left, ref top);
            _imageSpaceConverter.SetDisplayPosition(left, top);
        }

        //清除图像属性
        public void Clear()
        {
            // With the flag cleared, ZoomToFullExtent becomes a no-op until a new image is set.
            _hasImage = false;
            _imageSpaceConverter.UpdateImageSize(0, 0);
            _imageSpaceConverter.UpdateCanvas(0, 0, 0, 0);
        }

        //以指定的图像更新图像缩放管理器
        public void UpdateSizeWithImage(Image img, Rectangle rCanvas)
        {
            // A null image clears the flag and zeroes the image size. With fit-by-default, the
            // following ZoomInitialImage then changes nothing.
            _hasImage = img != null;

            // 依据图像大小、画布大小修改当前图像显示坐标转换器的参数
            UpdateImageSize(img, rCanvas);

            // 居中、按当前比例因子显示图像
            ZoomInitialImage();

        }

        //检查给出的值是否有效
        public bool IsZoomInFactorValid(double zoomFactor)
        {
            bool ret = true;

            // Zero or less is accepted because it means full extent. Positive factors must lie
            // within 0.01 to 100 inclusive, so 0.005 is rejected and 100 is accepted.
            if (zoomFactor <= 0)
            {
                //最大显示
            }
            else if (zoomFactor < 0.01)
            {
                ret = false;
            }
            else if (zoomFactor > 100)
            {
                ret = false;
            }

            return ret;
        }

        //设置放大因子
        public bool SetZoomInFactor(float zoomFactor)
        {
            if (zoomFactor <= 0)
            {
                // A non-positive factor selects fit mode. The flag is set even when there is no
                // image and ZoomToFullExtent returned early.
                ZoomToFullExtent();
                _isFullExtent = true;
                return true;
            }

            if (!IsZoomInFactorValid(zoomFactor))
            {
                return false;
            }

            //当前是按照给定的缩放系数进行操作的，因此设定这个标志
            ZoomImage(zoomFactor);
            // A zoom by explicit factor ends fit mode.
            _isFullExtent = false;

            return true;
        }

        //最大化显示图像
        public void ZoomToFullExtent()
        {
            float zoomFactorCal = 1;
            int leftCal = 0;
            int topCal = 0;

            // Without an image nothing changes, including the fit-mode flag.
            if (!_hasImage)
            {
                return;
            }


            // The flag is set before the calculation. If the sizes are unusable, the defaults of
            // zoom 1 at (0, 0) are still applied.
            _isFullExtent = true;

            // 处理图像最大化时的计算
            CalcDispImageInFullExtent(out zoomFactorCal, out leftCal, out topCal);

            //设置缩放系数
            _imageSpaceConverter.ZoomFactor = zoomFactorCal;
            _imageSpaceConverter.SetDisplayPosition(leftCal, topCal);
        }

        //缩放到指定的矩形区域
        public bool ZoomToRectangle(Rectangle r, bool optimizePosition = true)
        {
            float zoomFactorCal;
            int leftCal;
            int topCal;

            // The factor is checked before anything is written, so a rejected rectangle leaves the
            // zoom and position untouched.
            CalcByZoomToRectangle(r, out zoomFactorCal, out leftCal, out topCal);
            if (!IsZoomInFactorValid(zoomFactorCal))
            {
                return false;
            }

            _imageSpaceConverter.ZoomFactor = zoomFactorCal;
            if (optimizePosition)
            {
                OptimizePosition(ref leftCal, ref topCal);
            }

            _imageSpaceConverter.SetDisplayPosition(leftCal, topCal);
            _isFullExtent = false;

            return true;
        }

        //图像扩展区域到视窗
        public bool ZoomToImageExtents(RectangleF r, bool optimizePosition = false)
        {
            bool bRet = false;

            float zoomFactorCal;
            int leftCal;
            int topCal;

            CalcZoomFactorByImageExtent(r, out zoomFactorCal, out leftCal, out topCal);
            // A factor of 0 signals bad input from CalcZoomFactorByImageExtent.
            // IsZoomInFactorValid alone would accept it as fit mode, so the result must also be
            // positive.
            if (zoomFactorCal > 0 && IsZoomInFactorValid(zoomFactorCal))
            {
                _imageSpaceConverter.ZoomFactor = zoomFactorCal;
                if (optimizePosition)
                {
                    OptimizePosition(ref leftCal, ref topCal);
                }

                _imageSpaceConverter.SetDisplayPosition(leftCal, topCal);
                _isFullExtent = false;
                bRet = true;
            }

            return bRet;
        }

        //指定缩放及坐标,缩放图像.
        public bool ZoomImage(float zoomFactor, int leftView, int topView)
        {
            // A non-positive factor selects fit mode. Otherwise the factor and position are
            // applied as given, with no range check or position optimisation. The method returns
            // true in every case.
            if (zoomFactor <= 0)
            {
                ZoomToFullExtent();
            }
            else
            {
                _imageSpaceConverter.ZoomFactor = zoomFactor;
                _imageSpaceConverter.SetDisplayPosition(leftView, topView);
                _isFullExtent = false;
            }
            return true;
        }

        //在指定的窗口位置进行缩放
        public bool ZoomAndCenterAt(float zoomFactor, double xView, double yView)
        {
            float xViewCanvas = 0;
            float yViewCanvas = 0;

            if (zoomFactor <= 0)
            {
                ZoomToFullExtent();
            }
            else
            {
                // 获取指定窗口坐标对应的画布逻辑坐标
                _imageSpaceConverter.ViewToCanvas((float)xView, (float)yView,
                                             out xViewCanvas, out yViewCanvas);

                // The view point was converted to canvas coordinates under the old factor before
                // the new factor is set.
                _imageSpaceConverter.ZoomFactor = zoomFactor;
                // The canvas point times the new factor is its offset from the image's top-left.
                // Placing the top-left that far before the view centre centres the point. Example:
                // view 800x600, canvas point (100, 50) and factor 2 give offsets (200, 100), so
                // left 400 - 200 = 200 and top 300 - 100 = 200. OptimizePosition may still move
                // the result.
                double imageDeltaX = zoomFactor * xViewCanvas;
                double imageDeltaY = zoomFactor * yViewCanvas;

                // 计算图像的左上坐标及以指定视窗坐标为中心的相对位置
                // 使视窗中心点对应图像中相同的位置
                int leftNew = (int)(_imageSpaceConverter.ViewWidth / 2 - imageDeltaX);
                int topNew = (int)(_imageSpaceConverter.ViewHeight / 2 - imageDeltaY);
                OptimizePosition(ref leftNew, ref topNew);
                _imageSpaceConverter.SetDisplayPosition(leftNew, topNew);
                _isFullExtent = false;
            }
            return true;
        }

        //平移图像
        public bool PanImage(int deltaX, int deltaY, bool optimizePosition)
        {
            int xLeft = 0;
            int yTop = 0;

            //鼠标移动无效.
            if (deltaX == 0 && deltaY == 0)
            {
                // A zero delta returns false without touching the converter.
                return false;
            }

            //是最大化显示的时候,不能平移.
            if (_isFullExtent)
            {
                // In fit mode the whole image is already shown, so panning is refused.
                return false;
            }

            //获取显示图像的左上坐标位置.
            _imageSpaceConverter.GetDisplayPosition(out xLeft, out yTop);

            //根据坐标差值,计算新的坐标,并且依据显示的范围优化一下新的坐标
            int xLeftX = xLeft + deltaX;
            int yTopY = yTop + deltaY;
            if (optimizePosition)
            {
                OptimizePosition(ref xLeftX, ref yTopY);
            }

            // After optimisation the position may be unchanged, for example when the image is
            // already at an edge. In that case nothing is written and false is returned.
            if (xLeftX == xLeft && yTopY == yTop)
            {
                return false;
            }

            // 记录平移偏移量
            _imageSpaceConverter.SetDisplayPosition(xLeftX, yTopY);

            return true;
        }

        //将显示的图像从指定位置开始显示
        public bool DisplayImageAt(int left, int top)
        {
            int xLeft = 0;
            int yTop = 0;

            if (_isFullExtent)
            {
                return false;
            }

            _imageSpaceConverter.GetDisplayPosition(out xLeft, out yTop);

            //优化显示范围
            OptimizePosition(ref left, ref top);

            //设定值与现在坐标相等,修改无意义
            if (left == xLeft && top == yTop)
            {
                return false;
            }

            //设置显示的坐标.
            _imageSpaceConverter.SetDisplayPosition(left, top);

            return true;
        }

        ////////////////////////////////////
        //一开始图像是以缩放系数为1显示,还是以全屏显示(直到用户更改为止)
        private void ZoomInitialImage()
        {
            if (_isFullExtentByDefault)
            {
                ZoomToFullExtent();
            }
            else
            {
                // Starts at zoom 1, keeping the image point at the view centre relative to the
                // previous factor.
                ZoomImage(1);
            }
        }

        ////////////////////////////////////
        //缩放显示
        private void ZoomImage(float zoomFactor)
        {
            int left = 0;
            int top = 0;
            int widthView = 0, heightView = 0;

            // Non-positive factors are ignored here; callers route them to ZoomToFullExtent.
            if (zoomFactor <= 0)
                return;

            //保存原先系数
            float zoomFactorOrg = _imageSpaceConverter.ZoomFactor;

            //设定新的系数
            _imageSpaceConverter.ZoomFactor = zoomFactor;

            //获取原先图像的显示位置.
            _imageSpaceConverter.GetDisplayPosition(out left, out top);

            //保证视窗中心对应的图像位置不变
            if (zoomFactorOrg > 0)
            {
                _imageSpaceConverter.GetViewSize(out widthView, out heightView);
                // The distance from the image's left edge to the view centre is scaled by the
                // new/old ratio and subtracted from the centre again. Example: view width 800,
                // left -100 and zoom 1 to 2 give 500, then 1000, so left becomes 400 - 1000 =
                // -600.
                int xViewCenter = (int)(widthView / 2 - left);
                int yViewCenter = (int)(heightView / 2 - top);

                int xEnlarge = (int)(xViewCenter * zoomFactor / zoomFactorOrg);
                int yEnlarge = (int)(yViewCenter * zoomFactor / zoomFactorOrg);

                left = (int)(widthView / 2 - xEnlarge);
                top = (int)(heightView / 2 - yEnlarge);

            }

            //优化图像显示范围,始终保持充分利用窗口.
            OptimizePosition(ref left, ref top);

            //设置显示的位置,这个位置是相对于窗口的.
            _imageSpaceConverter.SetDisplayPosition(left, top);
        }

        //优化坐标
        private void OptimizePosition(ref int left, ref int top)
        {
            int xViewMax = 0, yViewMax = 0;
            // Each axis is optimised on its own from the view size and the scaled image size.
            _imageSpaceConverter.GetViewSize(out xViewMax, out yViewMax);

            // 图像外框的宽度和高度
            int widthDisp = 0, heightDisp = 0;
            _imageSpaceConverter.GetDisplaySize(out widthDisp, out heightDisp);

            left = OptimizeLeftPosition(widthDisp, xViewMax, left);
            top = OptimizeTopPosition(heightDisp, yViewMax, top);
        }

        //修改位置坐标信息
        private int OptimizeLeftPosition(int widthDisp, int widthView, int leftCur)
        {
            int leftResult = leftCur;

            // Examples with a view 800 wide. A display of 600 centres at 100. A display of 1200 at
            // left 50 snaps to 0. At left -500 it ends at 700, short of 800, so it moves to -400.
            // At left -200 it stays.
            if (widthView >= widthDisp)
            {
                leftResult = (widthView - widthDisp) / 2;
            }
            else if (leftCur > 0 && leftCur + widthDisp >= widthView)
            {
                leftResult = 0;
            }
            else if (leftCur <= 0 && widthView >= leftCur + widthDisp)
            {
                leftResult = widthView - widthDisp;
            }

            return leftResult;
        }
        private int OptimizeTopPosition(int heightDisp, int heightView, int topCur)
        {
            int topResult = topCur;

            // Same three rules as the horizontal case, applied to heights.
            if (heightView >= heightDisp)
            {
                topResult = (heightView - heightDisp) / 2;
            }
            else if (topCur > 0 && topCur + heightDisp >= heightView)
            {
                topResult = 0;
            }
            else if (topCur <= 0 && heightView >= topCur + heightDisp)
            {
                topResult = heightView - heightDisp;
            }

            return topResult;
        }

        //依据图像的大小,和画布的大小,发生改变的时候,刷新图像显示的物理坐标系统
        private void UpdateImageSize(Image img, Rectangle rCanvas)
        {
            //有图像,则更新图像显示坐标转换器的尺寸参数
            if (img != null)
            {
                _imageSpaceConverter.UpdateImageSize(img.Size.Width, img.Size.Height);
            }
            else
            {
                _imageSpaceConverter.UpdateImageSize(0, 0);
            }

            // The canvas rectangle is what the fit calculation and the scroll-bar visibility check
            // measure.
            _imageSpaceConverter.UpdateCanvas(rCanvas.X, rCanvas.Y, rCanvas.Width, rCanvas.Height);
        }

        //计算图像在全屏显示时图像的坐标.
        private void CalcDispImageInFullExtent(out float zoomFactor, out int left, out int top)
        {
            left = 0;
            top = 0;
            zoomFactor = 1;

            //活动区域范围
            int canvasWidth = 0, canvasHeight = 0;
            _imageSpaceConverter.GetCanvasSize(out canvasWidth, out canvasHeight);

            //显示有效区域范围
            int viewWidth = 0, viewHeight = 0;
            _imageSpaceConverter.GetViewSize(out viewWidth, out viewHeight);

            //取掉padding的边框了
            int viewWidthForPadding = viewWidth;
            int viewHeightForPadding = viewHeight;
            // Fit mode uses the view size less the PicBoxPadding border.
            PicBoxPadding.AdjustViewSize(ref viewWidthForPadding, ref viewHeightForPadding);

            // Any non-positive canvas or padded view size leaves the defaults of zoom 1 at (0, 0).
            if (canvasWidth <= 0 || canvasHeight <= 0
                || viewWidthForPadding <= 0 || viewHeightForPadding <= 0)
            {
                return;
            }

            // An image that fits inside the padded view is never enlarged. It is shown at zoom 1
            // and centred in the whole view, not the padded area.
            if (canvasWidth <= viewWidthForPadding && canvasHeight <= viewHeightForPadding)
            {
                //则显示缩放系数为1，与窗口居中显示
                zoomFactor = 1;
                UtilGraphic.CalcPosForCenteringRect(viewWidth, viewHeight, canvasWidth, canvasHeight,
                                      out left, out top);
            }
            else
            {
                //计算窗口纵横比例、与最大显示图像的逻辑空间的纵横比
                double ar = (double)canvasWidth / canvasHeight;
                // A canvas relatively wider than the padded view is limited by width, otherwise by
                // height. Example: canvas 2000x1000 (ratio 2) in a padded view 800x600 (ratio
                // 1.33) gives zoom 0.4 and height 400. The result is centred inside the padded
                // area.
                double arDisp = (double)viewWidthForPadding / viewHeightForPadding;

                int widthDisp;
                int heightDisp;

                //与最大显示范围进行比较，对超出显示的范围进行调整
                if (ar > arDisp)
                {
                    widthDisp = viewWidthForPadding;

                    //以图像的宽度为基点，设定缩放系数
                    zoomFactor = (float)widthDisp / canvasWidth;
                    heightDisp = (int)(canvasHeight * zoomFactor);

                }
                else
                {
                    heightDisp = viewHeightForPadding;

                    //以图像的高度为基点，设定缩放系数
                    zoomFactor = (float)heightDisp / canvasHeight;
                    widthDisp = (int)(canvasWidth * zoomFactor);
                }

                //将图像居中显示
                UtilGraphic.CalcPosForCenteringRect(PicBoxPadding.Left, PicBoxPadding.Top, viewWidthForPadding, viewHeightForPadding,
                                                       widthDisp, heightDisp, out left, out top);

            }

            return;
        }

        //计算用户选中部分进行缩放操作时系统的内部变量值
        private void CalcByZoomToRectangle(Rectangle r,
            out float zoomFactorCal, out int leftCal, out int topCal)
        {
            double zoomFactorOrg = _imageSpaceConverter.ZoomFactor;
            int left = 0;
            int top = 0;
            _imageSpaceConverter.GetDisplayPosition(out left, out top);

            // 计算按照r缩放后的缩放系数
            zoomFactorCal = CalcFactorByZoomToRectangle(r);

            // 计算按照r缩放后图像坐标系左上角坐标与视图坐标系坐标的差
            double zoomRaito = zoomFactorCal / zoomFactorOrg;
            // The rectangle is in view coordinates. The image corner's offset from the rectangle
            // corner is scaled by the zoom ratio, which brings the rectangle's corner to the view
            // origin. Example: image left -100, rectangle left 200 and ratio 2 give leftCal (-100
            // - 200) * 2 = -600.
            leftCal = (int)((left - r.Left) * zoomRaito);
            topCal = (int)((top - r.Top) * zoomRaito);
        }

        //计算因数
        private float CalcFactorByZoomToRectangle(Rectangle r)
        {
            float zoomFactor = 0.0f;
            float zoomFactorOrg = ZoomFactor;
            float xzoom = 0;
            float yzoom = 0;

            // 获取视图坐标系的宽度、高度
            int widthView = 0, heightView = 0;
            _imageSpaceConverter.GetViewSize(out widthView, out heightView);

            // 矩形过小时按两倍放大
            if (r.Width <= 1 || r.Height <= 1)
            {
                // A rectangle one pixel or less on either side simply doubles the current factor.
                return zoomFactorOrg * 2;
            }

            // Each axis uses the view-to-rectangle ratio times the current factor, and a side not
            // smaller than the view keeps the current factor. The smaller result wins so the whole
            // rectangle fits. Example: view 800x600, rectangle 200x300 and factor 1 give 4 and 2,
            // so 2 is used.
            if (r.Width < widthView)
            {
                xzoom = (float)widthView / r.Width * zoomFactorOrg;
            }
            else
            {
                //r的宽度超出了视窗
                xzoom = 1 * zoomFactorOrg;
            }

            if (r.Height < heightView)
            {
                yzoom = (float)heightView / r.Height * zoomFactorOrg;
            }
            else
            {
                //r的高度超出了视窗
                yzoom = 1 * zoomFactorOrg;
            }

            //取较小的系数用来缩放图像，能够使图像显示的完整                        
            zoomFactor = xzoom < yzoom ? xzoom : yzoom;

            return zoomFactor;
        }

        //计算显示的缩放因子和左上坐标
        private void CalcZoomFactorByImageExtent(RectangleF r,
                                                 out float zoomFactor,
                                                 out int left, out int top)
        {
            int widthView = _imageSpaceConverter.ViewWidth;
            int heightView = _imageSpaceConverter.ViewHeight;
            zoomFactor = 0;
            left = 0;
            top = 0;

            //输入无效数据，返回无效的值
            if (r.Width <= 0 || r.Height <= 0
                || widthView <= 0 || heightView <= 0)
            {
                // On invalid input the zoom factor stays 0, which ZoomToImageExtents rejects.
                return;
            }


            // Here r's units are scaled straight to view pixels. A relatively flatter extent is
            // limited by width. Example: r 400x200 at (100, 50) in a view 800x600 gives 0.5 <
            // 0.75, so the zoom is 800 / 400 = 2, with left -200 and top -100.
            if (r.Height / r.Width < (float)heightView / widthView)
            {
                zoomFactor = widthView / r.Width;
            }
            else
            {
                zoomFactor = heightView / r.Height;
            }

            //计算使图像缩放后最小外框左上角在视窗坐标中的值
            left = (int)((0 - r.Left) * zoomFactor);
            top = (int)((0 - r.Top) * zoomFactor);
        }
    }// end of class
}//end of namespace
