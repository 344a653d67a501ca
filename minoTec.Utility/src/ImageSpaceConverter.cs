using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// 默认实现图像坐标变换
    /// </summary>
    public class ImageSpaceConverter : Interface.IImageSpaceConverter
    {
        #region Private Fields
        /// <summary>
        /// 图像视口缩放因子
        /// </summary>
        private float _zoomFactor = 1.0f;

        /// <summary>
        /// 图像宽度
        /// </summary>
        private int _widthImage;
        /// <summary>
        /// 图像高度
        /// </summary>
        private int _heightImage;

        /// <summary>
        /// 视口宽度
        /// </summary>
        private int _widthView;
        /// <summary>
        /// 视口高度
        /// </summary>
        private int _heightView;

        /// <summary>
        /// 图像在视口中显示的宽度
        /// </summary>
        private int _widthImageDisplay;
        /// <summary>
        /// 图像在视口中显示的高度
        /// </summary>
        private int _heightImageDisplay;

        /// <summary>
        /// 画布在视口中显示的宽度
        /// </summary>
        private int _widthCanvasDisplay;
        /// <summary>
        /// 画布在视口中显示的高度
        /// </summary>
        private int _heightCanvasDisplay;

        /// <summary>
        /// 图片画布在视口中显示的左侧
        /// </summary>
        private int _leftCanvasDisp;
        /// <summary>
        /// 图片画布在视口中显示的上侧
        /// </summary>
        private int _topCanvasDisp;

        /// <summary>
        /// 左侧间距
        /// </summary>
        private int _marginLeft;
        /// <summary>
        /// 上侧间距
        /// </summary>
        private int _marginTop;
        /// <summary>
        /// 右侧间距
        /// </summary>
        private int _marginRight;
        /// <summary>
        /// 下侧间距
        /// </summary>
        private int _marginBottom;

        /// <summary>
        /// 画布左部在图像中的位置
        /// </summary>
        private int _leftCanvas;
        /// <summary>
        /// 画布上侧在图像中的位置
        /// </summary>
        private int _topCanvas;
        /// <summary>
        /// 画布的宽度
        /// </summary>
        private int _widthCanvas;
        /// <summary>
        /// 画布的高度
        /// </summary>
        private int _heightCanvas;


        #endregion
        #region Public Properties
        /// <summary>
        /// 视口与图像变换系数
        /// </summary>
        public float ZoomFactor
        {
            get { return _zoomFactor; }
            set { _zoomFactor = value; UpdateStatus(); }
        }
        /// <summary>
        /// 视口宽度
        /// </summary>
        public int ViewWidth
        {
            get { return _widthView; }
            set { _widthView = value; }
        }
        /// <summary>
        /// 视口高度
        /// </summary>
        public int ViewHeight
        {
            get { return _heightView; }
            set { _heightView = value; }
        }
        /// <summary>
        /// 图像宽度
        /// </summary>
        public int ImageWidth
        {
            get => _widthImage;
        }
        /// <summary>
        /// 图像高度
        /// </summary>
        public int ImageHeight
        {
            get => _heightImage;
        }
        /// <summary>
        /// 画布宽度
        /// </summary>
        public int CanvasWidth
        {
            get => _widthCanvas;
        }
        /// <summary>
        /// 画布高度
        /// </summary>
        public int CanvasHeight
        {
            get => _heightCanvas;
        }
        /// <summary>
        /// 显示宽度
        /// </summary>
        public int DisplayWidth
        {
            get => _widthImageDisplay;
        }
        /// <summary>
        /// 显示高度
        /// </summary>
        public int DisplayHeight
        {
            get => _heightImageDisplay;
        }
        /// <summary>
        /// 图像边距
        /// </summary>
        public Padding ImageMargin
        {
            get { return new Padding(_marginLeft,_marginTop,_marginRight,_marginBottom); }
            set { _marginLeft = value.Left; _marginTop = value.Top; _marginRight = value.Right; _marginBottom = value.Bottom; UpdateStatus(); }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// 初始化实例
        /// </summary>
        public ImageSpaceConverter()
        {

        }

        /// <summary>
        /// 初始化实例
        /// </summary>
        /// <param name="widthImage"></param>
        /// <param name="heightImage"></param>
        public ImageSpaceConverter(int widthImage, int heightImage)
        {
            _widthImage = widthImage;
            _heightImage = heightImage;
            _widthView = widthImage;
            _heightView = heightImage;
            _widthImageDisplay = widthImage;
            _heightImageDisplay = heightImage;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// 将图片画布坐标转换为显示坐标
        /// </summary>
        /// <param name="xImg"></param>
        /// <param name="yImg"></param>
        /// <param name="xDisp"></param>
        /// <param name="yDisp"></param>
        public void CanvasToDisplay(float xImg, float yImg, out float xDisp, out float yDisp)
        {
            xDisp = xImg * _zoomFactor;
            yDisp = yImg * _zoomFactor;
        }
        /// <summary>
        /// 将图片坐标转换为视口坐标
        /// </summary>
        /// <param name="xImg"></param>
        /// <param name="yImg"></param>
        /// <param name="xView"></param>
        /// <param name="yView"></param>
        public void ImageToView(float xImg, float yImg, out float xView, out float yView)
        {
            float xDisp = 0;
            float yDisp = 0;
            float xCanvas, yCanvas;
            ImageToCanvas(xImg, yImg, out xCanvas, out yCanvas);
            CanvasToDisplay(xCanvas, yCanvas, out xDisp, out yDisp);
            DisplayToView(xDisp, yDisp, out xView, out yView);
        }
        /// <summary>
        /// 将图片坐标转换为画布坐标
        /// </summary>
        /// <param name="xImg"></param>
        /// <param name="yImg"></param>
        /// <param name="xCanvas"></param>
        /// <param name="yCanvas"></param>
        public void ImageToCanvas(float xImg, float yImg, out float xCanvas, out float yCanvas)
        {
            xCanvas = xImg - _leftCanvas;
            yCanvas = yImg - _topCanvas;
        }
        /// <summary>
        /// 将视口坐标转换为图像坐标
        /// </summary>
        /// <param name="xView"></param>
        /// <param name="yView"></param>
        /// <param name="xImg"></param>
        /// <param name="yImg"></param>
        public void ViewToImage(float xView, float yView, out float xImg, out float yImg)
        {
            float xDisp = 0;
            float yDisp = 0;
            float xCanvas = 0;
            float yCanvas = 0;
            ViewToDisplay(xView, yView, out xDisp, out yDisp);
            DisplayToCanvas(xDisp, yDisp, out xCanvas, out yCanvas);
            CanvasToImage(xCanvas, yCanvas, out xImg, out yImg);
        }
        /// <summary>
        /// 将视口坐标转换为画布坐标
        /// </summary>
        /// <param name="xView"></param>
        /// <param name="yView"></param>
        /// <param name="xCanvas"></param>
        /// <param name="yCanvas"></param>
        public void ViewToCanvas(float xView, float yView, out float xCanvas, out float yCanvas)
        {
            float xDisp, yDisp;
            ViewToDisplay(xView, yView, out xDisp, out yDisp);
            DisplayToCanvas(xDisp, yDisp, out xCanvas, out yCanvas);
        }
        /// <summary>
        /// 将画布坐标转换为普通图像坐标
        /// </summary>
        /// <param name="xCanvas"></param>
        /// <param name="yCanvas"></param>
        /// <param name="xImg"></param>
        /// <param name="yImg"></param>
        public void CanvasToImage(float xCanvas, float yCanvas, out float xImg, out float yImg)
        {
            xImg = xCanvas + _leftCanvas;
            yImg = yCanvas + _topCanvas;
        }
        /// <summary>
        /// 将画布坐标转换为视图坐标
        /// </summary>
        /// <param name="xCanvas"></param>
        /// <param name="yCanvas"></param>
        /// <param name="xView"></param>
        /// <param name="yView"></param>
        public void CanvasToView(float xCanvas, float yCanvas, out float xView, out float yView)
        {
            float xDisp, yDisp;
            CanvasToDisplay(xCanvas, yCanvas, out xDisp, out yDisp);
            DisplayToView(xDisp, yDisp, out xView, out yView);
        }
        /// <summary>
        /// 将视口上的距离转换为普通图像上的距离
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public double DistanceViewToImage(double f)
        {
            return f / _zoomFactor;
        }
        /// <summary>
        /// 将图片上的距离转换为视图上的距离
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public double DistanceImageToView(double f)
        {
            return f * _zoomFactor;
        }

        /// <summary>
        /// 更新视口大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void UpdateViewSize(int width, int height)
        {
            _widthView = width;
            _heightView = height;
        }
        /// <summary>
        /// 获取视口大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetViewSize(out int width, out int height)
        {
            width = _widthView;
            height = _heightView;
        }
        /// <summary>
        /// 更新图像大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void UpdateImageSize(int width, int height)
        {
            _widthImage = width;
            _heightImage = height;
            _leftCanvas = 0;
            _topCanvas = 0;
            _widthCanvas = width;
            _heightCanvas = height;
            UpdateStatus();
        }
        /// <summary>
        /// 更新画布信息
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void UpdateCanvas(int left, int top, int width, int height)
        {
            _leftCanvas = left;
            _topCanvas = top;
            _widthCanvas = width;
            _heightCanvas = height;
            if (_widthCanvas <= 0 || _heightCanvas <= 0)
            {
                //以防止宽度和高度设置错误
                _leftCanvas = 0;
                _topCanvas = 0;
                _widthCanvas = _widthImage;
                _heightCanvas = _heightImage;
            }
            UpdateStatus();
        }
        /// <summary>
        /// 设置画布显示的位置
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        public void SetDisplayPosition(int left, int top)
        {
            _leftCanvasDisp = left;
            _topCanvasDisp = top;
        }
        /// <summary>
        /// 获取画布显示的位置
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        public void GetDisplayPosition(out int left, out int top)
        {
            left = _leftCanvasDisp;
            top = _topCanvasDisp;
        }
        /// <summary>
        /// 获取画布显示的大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetDisplaySize(out int width, out int height)
        {
            width = _widthCanvasDisplay;
            height = _heightCanvasDisplay;
        }

        /// <summary>
        /// 获取图像大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetImageSize(out int width, out int height)
        {
            width = _widthImage;
            height = _heightImage;
        }

        /// <summary>
        /// 获取画布大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetCanvasSize(out int width, out int height)
        {
            width = _widthCanvas;
            height = _heightCanvas;
        }
        
        /// <summary>
        /// 获取画布的位置和大小
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void GetCanvas(out int left, out int top, out int width, out int height)
        {
            left = _leftCanvas;
            top = _topCanvas;
            width = _widthCanvas;
            height = _heightCanvas;
        }

        /// <summary>
        /// 从另一个对象复制
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(Interface.IImageSpaceConverter data)
        {
            if (null == data)
                return;

            UpdateImageSize(data.ImageWidth, data.ImageHeight);
            UpdateViewSize(data.ViewWidth, data.ViewHeight);

            int left, top, width, height;
            data.GetCanvas(out left, out top, out width, out height);
            UpdateCanvas(left, top, width, height);

            ImageMargin = data.ImageMargin;
            ZoomFactor = data.ZoomFactor;
            data.GetDisplayPosition(out left, out top);
            SetDisplayPosition(left, top);
        }
        #endregion

        #region Private Methods

        private void UpdateStatus()
        {
            _widthImageDisplay = (int)(_widthImage * _zoomFactor + 0.5) + _marginLeft + _marginRight;
            _heightImageDisplay = (int)(_heightImage * _zoomFactor + 0.5) + _marginTop + _marginBottom;
            _widthCanvasDisplay = (int)(_widthCanvas * _zoomFactor + 0.5) + _marginLeft + _marginRight;
            _heightCanvasDisplay = (int)(_heightCanvas * _zoomFactor + 0.5) + _marginTop + _marginBottom;
        }

        /// <summary>
        /// 将用于绘制的显示坐标转换为视口坐标
        /// </summary>
        /// <param name="xDisp"></param>
        /// <param name="yDisp"></param>
        /// <param name="xView"></param>
        /// <param name="yView"></param>
        public void DisplayToView(float xDisp, float yDisp, out float xView, out float yView)
        {
            xView = xDisp + _leftCanvasDisp;
            yView = yDisp + _topCanvasDisp;
        }
        /// <summary>
        /// 将视口坐标转换为用于绘制的显示坐标
        /// </summary>
        /// <param name="xView"></param>
        /// <param name="yView"></param>
        /// <param name="xDisp"></param>
        /// <param name="yDisp"></param>
        public void ViewToDisplay(float xView, float yView, out float xDisp, out float yDisp)
        {
            xDisp = xView - _leftCanvasDisp;
            yDisp = yView - _topCanvasDisp;
        }
        /// <summary>
        /// 将显示坐标转换为画布坐标
        /// </summary>
        /// <param name="xDisp"></param>
        /// <param name="yDisp"></param>
        /// <param name="xCanvas"></param>
        /// <param name="yCanvas"></param>
        public void DisplayToCanvas(float xDisp, float yDisp, out float xCanvas, out float yCanvas)
        {
            xCanvas = xDisp / _zoomFactor;
            yCanvas = yDisp / _zoomFactor;
        }
        #endregion

    }
}
