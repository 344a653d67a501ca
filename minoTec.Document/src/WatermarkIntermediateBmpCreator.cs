/*
 * Renders a watermark's shape into a transparent PNG bitmap, applies the watermark's alpha, and
 * stores the bitmap on the watermark together with the margins the renderer added. WatermarkDrawer
 * later subtracts those margins, scaled by zoom, when placing the bitmap. A single process-wide
 * instance, created under a lock in GetInstance, holds the shared renderer settings.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Document
{   
    /// <summary>
    /// Bitmap intermediate creator
    /// </summary>
    public class WatermarkIntermediateBmpCreator
    {
        static WatermarkIntermediateBmpCreator _instance = null;

        /// <summary>
        /// Gets an instance of the creator
        /// </summary>
        public static WatermarkIntermediateBmpCreator GetInstance()
        {
            // The lock makes concurrent first calls create one instance. _syncObj is set by a
            // static field initializer, so it exists before any call reaches here.
            lock (_syncObj)
            {
                if (_instance == null)
                {
                    _instance = new WatermarkIntermediateBmpCreator();
                }
            }
            return _instance;
        }

        private ShapeAsPictureSettings _settings;
        private ShapeBitmapCreator _shapeBitmapCreator;

        private WatermarkIntermediateBmpCreator()
        {
            _settings = new ShapeAsPictureSettings();
            // Settings are fixed at construction, so every intermediate bitmap has a transparent
            // background and an image type with an alpha channel.
            _settings.IsBackgroundTransparent = true; //intermedia bmp is always transparent
            _settings.DefaultImageType = ImageType.Png;
            _shapeBitmapCreator = new ShapeBitmapCreator(_settings, null);
        }


        public void UpdateIntermediateBitmap(WatermarkInfo watermark)
        {
            if (watermark != null && watermark.ShapeInfo != null && watermark.ShapeInfo.Shape != null)
            {
                int marginLeft = 0, marginTop = 0;
                // The margins come back as out values and travel with the bitmap so that drawing
                // can offset by them.
                Bitmap bmpTmp = _shapeBitmapCreator.CreateBitmapFromShape(watermark.ShapeInfo.Shape, ImageType.Png, out marginLeft, out marginTop);
                UtilBitmap.AdjustBitmapAlpha(bmpTmp, watermark.ShapeInfo.Alpha);

                watermark.UpdateBitmap(bmpTmp, marginLeft, marginTop);
            }
        }

        static object _syncObj = new object();

        public void CheckIntermediateBitmap(WatermarkInfo watermark)
        {
            if (watermark == null)
                return;

            // Renders only when the watermark has no bitmap yet, whereas UpdateIntermediateBitmap
            // rebuilds regardless.
            if (!watermark.HasWatermarkBitmap)
            {
                UpdateIntermediateBitmap(watermark);

            }
        }   
    }
}
