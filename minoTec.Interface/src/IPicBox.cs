using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;


namespace minoTec.Interface
{
    /// <summary>
    /// PicboxEx相当于Picbox的功能，用来对图像进行显示，
    /// 并且提供对图像的若干操作，例如，键盘输入、鼠标输入，缩放、拖动、旋转、对图像像素操作等功能。
    /// 之所以不直接用PictureBox，主要是为了在操作形状时方便使用原来的PictureBox.
    /// PictureBox是iPicMark7的全局PictureBox
    /// </summary>
    public interface IPicBox : IImageViewer
    {
        /// <summary>
        /// Check this before zoom, scroll or pixel calls that assume an image is loaded.
        /// </summary>
        bool HasImageOpened { get; }
        IToolBoxManager EditToolbar { set; }
        bool ImageVisible { get; }
        // recorded every time pic box control set a new image
        double ImageHorizontalResolution { get; }
        double ImageVerticalResolution { get; }
        // computed by the ratio between zoom factors comparing to current DPI
        double CurrentDPI { get; }

        /// <summary>
        /// Size of the image as loaded, kept apart from ImageSize, which reflects later changes to
        /// the shown image.
        /// </summary>
        Size OriginalImageSize { get; }
        Size ImageSize { get; }
        Size CanvasSize { get; }
        Rectangle CanvasBox { get; }
        Color CanvasColor { get; }

        /// <summary>
        /// Maps between image and view coordinates for shapes drawn on this box.
        /// </summary>
        IImageSpaceConverter ImageSpaceConverter { get; }

        Cursor CurrentCursor { get; set; }
        RectangleF CurrentExtent { get; set; }
        Color BackGroundColor { get; set; }

        /// <summary>
        /// Modifier applied last when producing the displayed image.
        /// </summary>
        IImageModifier FinalImageModifier { get; set; }

        event MouseDownEvent ControlMouseDown;
        event MouseMoveEvent ControlMouseMove;
        event MouseUpEvent ControlMouseUp;

        event MouseDoubleClickEvent ControlMouseDoubleClick;
        event MouseWheelEvent ControlMouseWheel;

        event KeyDownEvent ControlKeyDown;
        event KeyDownEvent ControlKeyUp;

        event ZoomUpdateEventHandler ZoomUpdate;
        event ImageCursorMoveEventHandler ImageCursorMove;
        event ExtentChangedEventHandler ExtentChanged;
        event AfterDrawImageEventHandler AfterDrawImage;
        event EventHandler ImageChanged;
        event EventHandler CanvasChanged;

        void Clear();

        /// <summary>
        /// Settings are applied together with the image, so a new image and its display options
        /// arrive in one call.
        /// </summary>
        void SetImage(Image img, System.IO.Stream stream, IImageDisplaySettings imgSettings);
        void SetImage(byte[] buf);
        void SetImageSettings(IImageDisplaySettings imgSettings);
        void SetCanvas(CanvasSettings canvas);

        Bitmap GetImage();

        Bitmap GetOriginalImage();


        /// <summary>
        /// 获得原始图像的属性信息，目前仅提供文件路径和分辨率两项属性，
        /// 因为GDI+对属性列表不公开的原因，故本函数提供了中转
        /// </summary>
        System.Collections.Generic.List<PropertyItem> GetOriginalImagePropertyItems();

        void UpdateImage();


        /// <summary>
        /// update image with given modifiers. Modifiers are applied to regions to compute
        /// modified image and overlap region buffer is used to hold the regions which cannot apply modifiers
        /// since it is safe to apply modifiers from high level to low level,
        /// we could edit image for the same region with overlap cases greater than 1
        /// </summary>
        void UpdateImageWithModifiers(System.Collections.Generic.List<IImageRegionModifier> modifiers);

        /// <summary>
        /// Single-modifier form of UpdateImageWithModifiers.
        /// </summary>
        void UpdateImageWithModifier(IImageRegionModifier modifier);

        /// <summary>
        /// Returns colors for the pixels inside the given block of the image.
        /// </summary>
        Color[] GetPixels(Rectangle rBlock);

        void RefreshImageFromBuffer();

        /// <summary>
        /// Scrolls so the view starts at the given image position; false means the position could
        /// not be shown.
        /// </summary>
        bool DisplayAt(int left, int top);

        void DrawOnGraphics(Graphics g);
        void DrawOnGraphics(Graphics g, Rectangle r);
        /// <summary>
        /// With transparentCanvas set, the canvas color is left out so only the image is drawn.
        /// </summary>
        void DrawOnGraphics(Graphics g, Rectangle r, bool transparentCanvas);
        void DrawRegionOnGraphics(Graphics g, Rectangle region, bool transparentCanvas);

        bool ZoomToExtents(RectangleF r);

        /// <param name="zoomFactor"></param> multiple resulting image size
        /// <param name="leftView"></param> x coordinates of a given visible point
        /// <param name="topView"></param> y coordinates of a given visible point
        bool ZoomToFactor(float zoomFactor, int leftView, int topView);

        /// <summary>
        /// Scrolls a full step; MicroScrollImage moves a small step in the same direction.
        /// </summary>
        void ScrollImage(FourWayDirection direction);
        void MicroScrollImage(FourWayDirection direction);
        void ScrollToLeftTop();
        void ScrollToRightBottom();

        /// <summary>
        /// Converts image coordinates to control view coordinates using the current zoom and
        /// scroll.
        /// </summary>
        void FromImageToView(float xImg, float yImg, 
            out float xView, out float yView);

        void FromViewToImage(float xView, float yView, out float xImg, out float yImg);

        /// <summary>
        /// View coordinates are relative to the control; screen coordinates are integer desktop
        /// positions.
        /// </summary>
        void FromViewToScreen(float xView, float yView, out int xScreen, out int yScreen);

        Graphics CreateGraphicsFromControl();

        void AddControl(IAddOnControl ctrl);
        void RemoveControl(IAddOnControl ctrl);

        void UpdateCursor();

        bool ClientContainsCursor();
    }
}
