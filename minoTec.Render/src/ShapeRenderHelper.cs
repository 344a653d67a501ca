/*
 * Static fill helpers for ovals and rounded rectangles. Each clips the graphics to the shape's
 * path for the duration of one draw. Each then fills either with the embedded fill image held
 * under `ShapeFill` in a `ShapeResourcesManager`, stretched or tiled, or with a current image
 * given as a bitmap or taken from a picture box. The clip is released when the
 * `AutoClipRegionSetter` is disposed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    class ShapeRenderHelper
    {
        #region fill image

        public static void FillOvalWithImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, 
            RectangleF r, ShapeResourcesManager resManager, FillSettings fillSettings )
        {
            using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g, UtilDrawing.CreateGraphicsPathForOval(r)))
            {
                // Fill types other than `Stretch` and `Tile` leave the area unpainted.
                switch (fillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        ImageDrawer drawer = resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                        if (drawer != null)
                        {
                            // The stretch drawer receives the zoom factor, so
                            // `imageSpaceConverter` must not be null here.
                            drawer.Draw(g, r, fillSettings.EmbeddedImage.Alpha, fillSettings.EmbeddedImage.StretchSettings, imageSpaceConverter.ZoomFactor);
                        }
                        break;
                    case ImageFillType.Tile:
                        using (Brush br = DrawHelper.CreateTextureBrush(resManager.GetImage(ImageResourceType.ShapeFill), fillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                        {
                            if (br != null)
                            {
                                // The whole bounding rectangle is filled, and the oval clip trims
                                // the corners.
                                g.FillRectangle(br, r);
                            }
                        }
                        break;
                }
            }
        }

        public static void FillRectangleWithImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, float cornerRadius,ShapeResourcesManager resManager, FillSettings fillSettings)
        { 
            // Same clip-then-fill pattern as the oval version, but the clip path is a rectangle
            // with rounded corners of `cornerRadius`.
            using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g,DrawHelper.CreateRoundRectPath(r,cornerRadius)))
            {
                switch (fillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        ImageDrawer drawer = resManager.GetImageDrawer( ImageResourceType.ShapeFill);
                        if (drawer != null)
                        {
                            drawer.Draw(g, r, fillSettings.EmbeddedImage.Alpha, fillSettings.EmbeddedImage.StretchSettings, imageSpaceConverter.ZoomFactor);
                        }
                        break;
                    case ImageFillType.Tile:
                        using (Brush br = DrawHelper.CreateTextureBrush(resManager.GetImage(ImageResourceType.ShapeFill), fillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                        {
                            // The tiled brush is applied through the rounded-rectangle fill, which
                            // takes the same corner radius.
                            DrawHelper.FillRectangleWithBrush(g, br, r, cornerRadius);
                        }
                        break;
                }
            }
        }

        #endregion

        #region fill with current image

        public static void FillOvalWithCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            Bitmap bmp, FillWithCurrentImageSettings settings)
        {
            // The given bitmap is drawn inside the oval clip according to the current-image
            // settings.
            using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g, UtilDrawing.CreateGraphicsPathForOval(r)))
            {
                FillWithCurImageHelper.DrawImage(g, bmp, imageSpaceConverter, r, settings);
            }
        }

        public static void FillOvalWithCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            IPicBox picBox, FillWithCurrentImageSettings settings)
        {
            // A null picture box draws nothing. Otherwise its current image is drawn as in the
            // bitmap overload.
            if (picBox != null)
            {
                using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g,UtilDrawing.CreateGraphicsPathForOval(r)))
                {
                    FillWithCurImageHelper.DrawImage(g, picBox.GetImage(), imageSpaceConverter, r, settings);
                }
            }
        }

        public static void FillRectangleWithCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            float cornerRadius,Bitmap bmp, FillWithCurrentImageSettings settings)
        {
            // Rounded-rectangle counterpart of the bitmap oval overload.
            using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g, DrawHelper.CreateRoundRectPath(r,cornerRadius)))
            {
                FillWithCurImageHelper.DrawImage(g, bmp, imageSpaceConverter,r, settings);
            }
        }
        public static void FillRectangleWithCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            float cornerRadius,IPicBox picBox, FillWithCurrentImageSettings settings)
        {
            // A null picture box draws nothing. Otherwise its current image fills the rounded
            // rectangle.
            if (picBox != null)
            {
                using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g,DrawHelper.CreateRoundRectPath(r,cornerRadius)))
                {
                    FillWithCurImageHelper.DrawImage(g, picBox.GetImage(), imageSpaceConverter,r, settings);
                }
            }
        }

        #endregion
    }

}
