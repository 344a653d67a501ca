/*
 * Zooms an image viewer so the selected shapes fill the view. ZoomToSelection checks the view,
 * image and selection, unions the shapes' extents, enlarges the union, matches it to the view's
 * aspect and caps the zoom at MaxZoomFactor before handing the rectangle to the viewer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Document;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
	internal static class ZoomHelper
    {
        private const double MaxZoomFactor = 5;
        private const double Margin = 30;

        /// <summary>
        /// Returns false and leaves the view unchanged when any argument is null, the view or image
        /// has no size, nothing is selected, or the enlarged extent is empty.
        /// </summary>
        public static bool ZoomToSelection(IImageViewer imageViewer, IImageSpaceConverter imageSpaceConverter, IEditController editController)
        {
            if (imageViewer == null || editController == null || imageSpaceConverter == null)
                return false;

            // get view size
            int hCanvasSize = 0, vCanvasSize = 0;
            imageSpaceConverter.GetViewSize(out hCanvasSize, out vCanvasSize);
            if (hCanvasSize <= 0 || vCanvasSize <= 0)
                return false;

            if (imageSpaceConverter.ImageWidth <= 0 || imageSpaceConverter.ImageHeight <= 0)
                return false;

            // Check if any selected shape
            List<IShape> shapeList = editController.SelectedShapes;
            if (shapeList == null || shapeList.Count <= 0)
                return false;

            // Calc extent
            RectangleF rcExtent = CalcShapesExtent(shapeList);
            rcExtent = UtilGraphic.ZoomRectangleF(rcExtent, 1.6);

            // Past this check the rectangle is enlarged to the canvas height-to-width ratio, 600 /
            // 800 = 0.75 for an 800 by 600 view.
            if (rcExtent.Width <= 0 || rcExtent.Height <= 0)
                return false;

            // Ratio of canvas view
            double ratio = (double)vCanvasSize / ((double)hCanvasSize + 0);

            // Aspect fix
            UtilGraphic.EnlargeRectangleWithRatio(ref rcExtent, ratio);

            // Max factor
            double factorHor = (double)hCanvasSize / rcExtent.Width;
            // factorHor is the view-to-extent width scale; above 5 the rectangle goes through
            // ZoomRectangleF with factorHor / MaxZoomFactor, so a 1000-pixel-wide view over a
            // 100-unit extent gives 10 and passes 2.
            if (factorHor > MaxZoomFactor)
            {
                rcExtent = UtilGraphic.ZoomRectangleF(rcExtent, factorHor / MaxZoomFactor);
            }

            // Zoom
            imageViewer.ZoomToImageExtents(rcExtent);

            return true;
        }

        /// <summary>
        /// Expects at least one shape, which ZoomToSelection ensures; the result is the smallest
        /// rectangle holding every shape's Extent.
        /// </summary>
        private static RectangleF CalcShapesExtent(List<IShape> shapes)
        {
            int count = shapes.Count;

            RectangleF rect = shapes[0].Extent;
            for (int i = 1; i < count; ++i)
            {
                rect = RectangleF.Union(rect, shapes[i].Extent);
            }
            return rect;
        }
    }
}
