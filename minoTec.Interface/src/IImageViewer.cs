/*
 * Zooming and panning contract in which every operation returns a bool. ZoomToImageExtents
 * defaults optimizePosition to true, and ZoomTo also accepts a ZoomOptions.
 */
using System.Drawing;

namespace minoTec.Interface
{
        public interface IImageViewer
        {
            void RefreshImage();
            bool ZoomTo(float zoomFactor);
            bool ZoomIn();
            bool ZoomOut();
            bool ZoomToRectangle(Rectangle r);
            bool ZoomToImageExtents(RectangleF r, bool optimizePosition = true);
            bool ZoomTo(ZoomOptions options);

            bool Pan(int deltaX, int deltaY);
            bool ZoomToFullExtent();
        }
}
