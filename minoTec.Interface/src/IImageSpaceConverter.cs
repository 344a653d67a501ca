/*
 * Converts coordinates and distances between image, view, canvas and display space, using a zoom
 * factor and an image margin. View, image, canvas and display geometry is set through the Update
 * methods and SetDisplayPosition. It is read back through properties or out-parameter getters.
 * CopyFrom takes the whole state from another converter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Interface
{
    #region IImageSpaceConverter
    public interface IImageSpaceConverter
    {
        float ZoomFactor { get; set; }
        int ViewWidth { get; set; }
        int ViewHeight { get; set; }
        int ImageWidth { get; }
        int ImageHeight { get; }
        int CanvasWidth { get; }
        int CanvasHeight { get; }
        int DisplayWidth { get; }
        int DisplayHeight { get; }
        Padding ImageMargin { get; set; }

        /// <summary>
        /// Each conversion takes float coordinates and returns both results through out parameters.
        /// </summary>
        void ImageToView(float xImg, float yImg, out float xView, out float yView);
        void ImageToCanvas(float xImg, float yImg, out float xCanvas, out float yCanvas);
        void ViewToImage(float xView, float yView, out float xImg, out float yImg);
        void ViewToCanvas(float xView, float yView, out float xCanvas, out float yCanvas);
        void CanvasToDisplay(float xCanvas, float yCanvas, out float xDisp, out float yDisp);
        void CanvasToImage(float xCanvas, float yCanvas, out float xImg, out float yImg);
        void CanvasToView(float xCanvas, float yCanvas, out float xView, out float yView);
        /// <summary>
        /// Distances convert only between view and image, as doubles, with no canvas or display
        /// variant.
        /// </summary>
        double DistanceViewToImage(double f);
        double DistanceImageToView(double f);

        // initialization
        void UpdateViewSize(int width, int height);
        /// <summary>
        /// Out-parameter counterpart to the ViewWidth and ViewHeight properties.
        /// </summary>
        void GetViewSize(out int width, out int height);

        void UpdateImageSize(int width, int height);
        
     

        // these three settings are basically from PictureDisplayer
        void UpdateCanvas(int left, int top, int width, int height);
        void SetDisplayPosition(int left, int top);
        void GetDisplayPosition(out int left, out int top);

        // these width/height parameters are from PictureDisplayer.Size
        void GetDisplaySize(out int width, out int height);
        void GetImageSize(out int width, out int height);
        void GetCanvasSize(out int width, out int height);
        /// <summary>
        /// Returns the canvas origin and size together, whereas GetCanvasSize returns only the
        /// size.
        /// </summary>
        void GetCanvas(out int left, out int top, out int width, out int height);

        void CopyFrom(IImageSpaceConverter data);
    }
    #endregion
}
