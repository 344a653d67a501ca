/*
 * Static routines that render a picture box's raster and its document's shapes onto a given
 * Graphics. They serve the overview layers, export to a new bitmap and drawing a single region.
 * Each routine lets the picture box draw the raster first, then has the document draw its shapes
 * through an IImageSpaceConverter built for the target, so the shapes land on top at matching
 * scale. The overloads without a rectangle draw at full canvas size, and the two
 * CreateImageFromPicBox overloads build on them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Document;

namespace minoTec.Controls
{
    public class PicBoxHelper
    {
        #region Public Static Members
        /// <summary>
        /// Draws one source region at full scale. Without a picture box nothing is drawn; without a
        /// document only the raster is drawn.
        /// </summary>
        public static void DrawImageRegion(IPicBox picBox, IPicDocument picDoc, Graphics g, Rectangle sourceRegion)
        {
            if (picBox == null)
            {
                return;
            }
            bool transparentBackground = DocHelper.IsBackgroundTransparent(picDoc);
            picBox.DrawRegionOnGraphics(g, sourceRegion, transparentBackground);
            if (picDoc == null)
            {
                return;
            }
            // A copy of the picture box's converter with zoom 1 maps the region's top-left corner
            // to view coordinates. The translation then moves that point to the origin of g.
            IImageSpaceConverter spc = new minoTec.Utility.ImageSpaceConverter();
            spc.CopyFrom(picBox.ImageSpaceConverter);
            spc.ZoomFactor = 1;
            float vx, vy;
            spc.ImageToView(sourceRegion.X, sourceRegion.Y, out vx, out vy);
            // Restoring in finally keeps the translation from reaching the caller's Graphics, even
            // when drawing throws.
            GraphicsState gst = g.Save();
            try
            {
                g.TranslateTransform(-vx, -vy);
                picDoc.Draw(g, spc, false);
            }
            finally
            {
                g.Restore(gst);
            }
        }

        public static void DrawImage(IPicBox picBox, IPicDocument picDoc, Graphics g, Rectangle rClient)
        {
            if(picBox == null)
                return;
            // The converter sizes the document's shapes to rClient; with no document only the
            // raster is drawn.
            IImageSpaceConverter spc = picDoc == null ? null : ConstructImageSpaceConverter(picBox, picDoc, rClient);
            bool transparentBackground = DocHelper.IsBackgroundTransparent(picDoc);
            picBox.DrawOnGraphics(g, rClient, transparentBackground);
            if (picDoc == null)
                return;
            picDoc.Draw(g, spc, false);
        }

        public static Bitmap CreateImageFromPicBox(IPicBox picBox, IPicDocument picDoc)
        {
            if (picBox == null || picDoc == null)
                return null;
            
            PixelFormat pixelFormat;
            // A transparent background needs an alpha channel, so 32bpp ARGB is used; otherwise
            // 24bpp RGB.
            if (DocHelper.IsBackgroundTransparent(picDoc))
            {
                pixelFormat = PixelFormat.Format32bppArgb;
            }
            else
            {
                pixelFormat = PixelFormat.Format24bppRgb;
            }
            return CreateImageFromPicBox(picBox, picDoc, pixelFormat); 
        }

        public static Bitmap CreateImageFromPicBox(IPicBox picBox, IPicDocument picDoc, PixelFormat pixelFormat)
        {
            Bitmap bmpRst = null;
            if (picBox == null || picDoc == null)
                return null;
            Size szImage = picBox.CanvasSize;
            // An empty canvas yields null, as does a missing picture box or document, so callers
            // must handle null.
            if (szImage.Width <= 0 || szImage.Height <= 0)
                return null;
            // The transparent-background flag comes from the pixel format alone, while the fill
            // below follows the document's setting.
            bool transparentBackground = (pixelFormat == PixelFormat.Format32bppArgb);
            // The returned bitmap belongs to the caller, who disposes it; the Graphics is disposed
            // by the using block.
            bmpRst = new Bitmap(szImage.Width, szImage.Height, pixelFormat);
            using (Graphics gDest = System.Drawing.Graphics.FromImage(bmpRst))
            {
                //fill background
                FillWithBackGroundColor(gDest, picDoc);
                DrawImage(picBox, picDoc, gDest, transparentBackground);
            }
            // The resolution is copied from the source image so the export keeps its DPI.
            SetImageInfo(picBox.GetImage(), bmpRst);
            return bmpRst;
        }


      
        /// <summary>
        /// Draws only the raster layer into rClient. Shapes are drawn separately by DrawShapes, so
        /// the overview can cache the two layers apart.
        /// </summary>
        public static void DrawBackgroundImage(IPicBox picBox, IPicDocument picDoc, Graphics g, Rectangle rClient)
        {
            if (picBox == null)
                return;
            ConstructImageSpaceConverter(picBox, picDoc, rClient);
            bool transparentBackground = DocHelper.IsBackgroundTransparent(picDoc);
            picBox.DrawOnGraphics(g, rClient, transparentBackground);
        }

        /// <summary>
        /// Draws only the document's shapes, scaled to rClient; nothing is drawn without a
        /// document.
        /// </summary>
        public static void DrawShapes(IPicBox picBox, IPicDocument picDoc, Graphics g, Rectangle rClient)
        {
            if (picBox == null)
                return;
            IImageSpaceConverter spc = picDoc == null ? null : ConstructImageSpaceConverter(picBox, picDoc, rClient);
            if (picDoc == null)
                return;
            picDoc.Draw(g, spc, false);
        }

        public static void DrawImage(IPicBox picBox, IPicDocument picDoc, Graphics g, Rectangle rClient, bool transparentBackground)
        {
            if (picBox == null)
                return;
            IImageSpaceConverter spc = picDoc == null ? null : ConstructImageSpaceConverter(picBox, picDoc, rClient);
            picBox.DrawOnGraphics(g, rClient, transparentBackground);
            if (picDoc == null)
                return;
            picDoc.Draw(g, spc, false);
        }

        public static void DrawImage(IPicBox picBox, IPicDocument picDoc, Graphics g)
        {
            if (picBox == null)
                return;
            Size szImgArea = picBox.CanvasSize;
            Rectangle rClient = new Rectangle(0, 0, szImgArea.Width, szImgArea.Height);
            DrawImage(picBox, picDoc, g, rClient);
        }

        public static void DrawImage(IPicBox picBox, IPicDocument picDoc, Graphics g, bool transparentBackground)
        {
            if (picBox == null)
                return;
            Size szImgArea = picBox.CanvasSize;
            Rectangle rClient = new Rectangle(0, 0, szImgArea.Width, szImgArea.Height);
            DrawImage(picBox, picDoc, g, rClient, transparentBackground);
        }

        #endregion

        #region Private Static Members

        /// <summary>
        /// The zoom is rClient width over the picture box's canvas width: 200 over 800 gives 0.25.
        /// A zero-width rClient leaves the converter's default zoom. The canvas offset comes from
        /// the document's canvas box.
        /// </summary>
        private static IImageSpaceConverter ConstructImageSpaceConverter(IPicBox picBox, IPicDocument doc, Rectangle rClient)
        {
            IImageSpaceConverter spc = new minoTec.Utility.ImageSpaceConverter();
            Size szImgArea = picBox.ImageSize;
            Size szCanvas = picBox.CanvasSize;
            Rectangle rCanvas = doc.ImageSettings.CanvasSettings.Box;
            spc.UpdateImageSize(szImgArea.Width, szImgArea.Height);
            spc.UpdateViewSize(rClient.Width, rClient.Height);
            spc.UpdateCanvas(rCanvas.Left, rCanvas.Top, rCanvas.Width, rCanvas.Height);
            spc.SetDisplayPosition(rClient.X, rClient.Y);
            if (rClient.Width > 0)
                spc.ZoomFactor = (float)rClient.Width / (float)szCanvas.Width;
            return spc;
        }

        private static void FillWithBackGroundColor(Graphics g, IPicDocument picDoc)
        {
            // A transparent document clears to transparent; any other is cleared to its canvas
            // back colour.
            if (DocHelper.IsBackgroundTransparent(picDoc))
            {
                g.Clear(Color.Transparent);
                return;
            }
            g.Clear(SimpleColor.ToDotNetColor( picDoc.ImageSettings.CanvasSettings.BackColor));
        }

        private static void SetImageInfo(Image imgSrc, Bitmap bmp)
        {
            // Only the horizontal and vertical resolution are copied from the source image.
            float xResolutionSource = imgSrc.HorizontalResolution;
            float yResolutionSource = imgSrc.VerticalResolution;
            bmp.SetResolution(xResolutionSource, yResolutionSource);
        }

        #endregion
    }
}
