using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Document
{
    /// <summary>
    /// WatermarkDrawer is used for drawing watermarks
    /// </summary>
    public class WatermarkDrawer
    {       
        /// <summary>
        /// Draws watermarks on the specified graphics. Graphics should be initialized to support changing transformations.
        /// </summary>
        /// <param name="watermark">specifies the watermark</param>
        /// <param name="g"> The graphics where the watermarks will be drawn</param>
        /// <param name="spaceConverter">The converter provides the relationship between picture coords system and
        /// graphics coords system</param>
        public void DrawWatermark(WatermarkInfo watermark, Graphics g, IImageSpaceConverter spaceConverter)
        {
            // A missing graphics, converter, watermark or shape draws nothing, and no graphics
            // state is saved.
            if (g == null || spaceConverter == null || watermark == null || watermark.ShapeInfo == null || watermark.ShapeInfo.Shape == null)
                return;

            if (watermark.IsEnabled == false)
                return;

            // The graphics state is saved so the quality settings and clip changes made while
            // drawing are undone in the finally block, even when drawing throws.
            System.Drawing.Drawing2D.GraphicsState state = g.Save();

            try
            {
                UtilDrawing.SetHighQualityForGraphics(g);

                //draw only one time for first item with one shape, or updated
                WatermarkIntermediateBmpCreator.GetInstance().CheckIntermediateBitmap(watermark);

                //draw single watermarkitem
                InternalDrawWatermark(watermark, g, spaceConverter);
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>
        /// Draws watermarks on the specified graphics. Graphics should be initialized to support changing transformations.
        /// </summary>
        /// <param name="watermarks">specifies the watermarks</param>
        /// <param name="g"> The graphics where the watermarks will be drawn</param>
        /// <param name="spaceConverter">The converter provides the relationship between picture coords system and
        /// graphics coords system</param>
        public void DrawWatermark(WatermarkInfoGroup watermarks, Graphics g, IImageSpaceConverter spaceConverter)
        {
            // Null items and disabled watermarks in the group are skipped one by one; a null group
            // draws nothing.
            if (g == null || spaceConverter == null )
                return;

            if (watermarks == null)
                return;

            // One save and restore covers the whole group, so each watermark starts from the
            // quality settings left by the one before it.
            System.Drawing.Drawing2D.GraphicsState state = g.Save();

            try
            {
                UtilDrawing.SetHighQualityForGraphics(g);

                foreach (var watermarkItem in watermarks)
                {
                    //ignore the invalid or disabled watermarkItem
                    if (watermarkItem == null || watermarkItem.IsEnabled == false)
                    {
                        continue;
                    }

                    //draw single watermarkitem
                    InternalDrawWatermark(watermarkItem, g, spaceConverter);
                }
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>
        /// Draws one watermark by its position type; any other position type draws nothing. The
        /// bitmap check is repeated here because the group overload does not call it before drawing
        /// each item.
        /// </summary>
        private void InternalDrawWatermark(WatermarkInfo watermark, Graphics g, IImageSpaceConverter spaceConverter)
        {
            if (g == null || spaceConverter == null || watermark == null || watermark.ShapeInfo == null 
                || watermark.ShapeInfo.Shape == null) 
                return;

            WatermarkIntermediateBmpCreator.GetInstance().CheckIntermediateBitmap(watermark);

            switch (watermark.PositionInfo.PositionType)
            {
                case WatermarkPositionType.Anchor:
                    DrawWatermark(g, spaceConverter, watermark.IntermediateBitmapData, watermark.ShapeInfo, watermark.PositionInfo.Anchor);
                    break;
                case WatermarkPositionType.Tile:
                    DrawWatermark(g, spaceConverter, watermark.IntermediateBitmapData, watermark.ShapeInfo, watermark.PositionInfo.Tile);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Anchored drawing: the shape extents after rotation, scaled by the zoom factor, are
        /// placed inside the canvas region by the anchor rule, then the bitmap margins are taken
        /// off.
        /// </summary>
        private void DrawWatermark(Graphics g, IImageSpaceConverter imageSpaceConverter, 
            WatermarkBitmap watermarkIntermediateBmp, WatermarkShapeInfo shapeInfo, AnchorSettings anchor)
        {
            RectangleF rContainer = ImageSpaceConverterHelper.GetCanvasRegion(imageSpaceConverter);
            RectangleF rActualShape = ShapeHelper.GetShapeActualExtentsInRotation(shapeInfo.Shape);

            var zoomFactor = shapeInfo.ZoomFactor;
            rActualShape = ScaleRectangle(rActualShape, zoomFactor);
            
            //calculate draw rectangle
            double x, y;
            CalcRectangleLeftTop(anchor, rContainer, rActualShape, out x, out y);

            //watermarkIntermediateBmp contains the watermark bitmap with margin in height and width direction; 
            //The image in spaceConverter is the source image, without any margins added.
            //so when drawing the watermark on the source image, LeftMargin
            //and TopMargin should be removed

            double xDraw = x - watermarkIntermediateBmp.LeftMargin * zoomFactor;
            // The margins are in unscaled bitmap pixels, so they are scaled by the same zoom
            // factor as the bitmap. For example, a top margin of 6 at zoom 0.5 moves the bitmap up
            // by 3.
            double yDraw = y - watermarkIntermediateBmp.TopMargin * zoomFactor;

            DrawBitmapAt(g, imageSpaceConverter, watermarkIntermediateBmp, xDraw, yDraw, zoomFactor);
        }

        /// <summary>
        /// Tiled drawing fills the canvas region row by row, starting at the tile offset from its
        /// top-left corner. A tile is drawn only while its right edge stays left of the canvas
        /// right edge, and rows continue while their top is above the canvas bottom.
        /// </summary>
        private void DrawWatermark(Graphics g, IImageSpaceConverter imageSpaceConverter,
            WatermarkBitmap watermarkIntermediateBmp, WatermarkShapeInfo shapeInfo, TileDef tile)
        {
            IShape watermarkShape = shapeInfo.Shape;
            RectangleF rContainer = ImageSpaceConverterHelper.GetCanvasRegion(imageSpaceConverter);
            RectangleF rShapeActual = ShapeHelper.GetShapeActualExtentsInRotation(watermarkShape);

            var zoomFactor = shapeInfo.ZoomFactor;
            rShapeActual = ScaleRectangle(rShapeActual, zoomFactor);


            double xStart = rContainer.X + tile.XOffset;
            double yStart = rContainer.Y + tile.YOffset;

            double x = xStart;
            double y = yStart;

            int row = 0; //used for calculating draw x pos for staggered tile pattern
            int col = 0;

            // With a zero or negative step (shape height plus YSeparation), y never reaches the
            // bottom, so this loop needs that step to be positive.
            while (y < rContainer.Bottom)
            {
                double xRow = xStart;
                col = 0;

                //for calc the x pos when drawing watermark in tile with staggered pattern
                if (tile.TilePattern == TilePattern.Diamond)
                {
                    if (row % 2 == 1)
                    {
                        // Odd rows of a staggered pattern are shifted by half a step. For example,
                        // width 100 and separation 20 shift them right by 60.
                        xRow += rShapeActual.Width / 2 + tile.XSeparation / 2;
                    }
                }

                x = xRow;

                // The test uses x from the previous tile, so one tile past the right-hand limit is
                // still drawn. DrawBitmapAt then drops it if it is not inside the canvas.
                while (x + rShapeActual.Width < rContainer.Right)
                {
                    x = xRow + col * (rShapeActual.Width + tile.XSeparation);
                    //watermarkIntermediateBmp contains the watermark bitmap with margin in height and width direction; 
                    //The image in spaceConverter is the source image, without any margins added.
                    //so when drawing the watermark on the source image, LeftMargin
                    //and TopMargin should be removed

                    DrawBitmapAt(g, imageSpaceConverter, watermarkIntermediateBmp,
                        x - watermarkIntermediateBmp.LeftMargin * zoomFactor, 
                        y - watermarkIntermediateBmp.TopMargin * zoomFactor, zoomFactor);

                    col++;
                }

                row++;
                // Row y is computed from the start each time rather than added up, so float
                // rounding does not build up over many rows.
                y = yStart + row * (rShapeActual.Height + tile.YSeparation);
            }
        }

        /// <summary>
        /// Works out the top-left corner of the content for the anchor. Offsets are added to the
        /// anchored edge or centre, so negative offsets move right or bottom anchors inward. An
        /// unlisted anchor position keeps the content's own X and Y.
        /// </summary>
        private void CalcRectangleLeftTop(AnchorSettings anchor, RectangleF rContainer, RectangleF rContent, out double xNew, out double yNew)
        {
            xNew = rContent.X;
            yNew = rContent.Y;

            switch (anchor.AnchorPosition)
            {
                case AnchorPosition.Left:
                    xNew = rContainer.X + (float)anchor.XOffset;
                    // calculate the top by center pos
                    double yCenter = rContainer.Y + rContainer.Height / 2.0f + (float)anchor.YOffset;
                    // For example, a container at Y 0 with height 400, YOffset 0 and content
                    // height 50 gives a centre of 200 and a top of 175.
                    yNew = (float)(yCenter - rContent.Height / 2.0f);
                    break;
                case AnchorPosition.LeftTop:
                    xNew = rContainer.X + (float)anchor.XOffset;
                    yNew = rContainer.Y + (float)anchor.YOffset;
                    break;
                case AnchorPosition.Top:
                    // calculate the left pos by center pos
                    double xCenter = rContainer.X + rContainer.Width / 2.0f + (float)anchor.XOffset;
                    xNew = (float)(xCenter - rContent.Width / 2.0f);

                    yNew = rContainer.Y + (float)anchor.YOffset;
                    break;
                case AnchorPosition.RightTop:

                    // calc the left pos by right pos
                    xNew = (float)(rContainer.Right + anchor.XOffset - rContent.Width);

                    yNew = rContainer.Y + (float)anchor.YOffset;
                    break;
                case AnchorPosition.Right:

                    xNew = (float)(rContainer.Right + anchor.XOffset - rContent.Width);

                    // calculate the top by center pos
                    yCenter = rContainer.Y + rContainer.Height / 2.0f + (float)anchor.YOffset;
                    yNew = (float)(yCenter - rContent.Height / 2.0f);

                    break;

                case AnchorPosition.RightBottom:

                    // calc the left pos by right pos
                    xNew = (float)(rContainer.Right + anchor.XOffset - rContent.Width);
                    // calc the top pos by bottom pos
                    yNew = (float)(rContainer.Bottom + anchor.YOffset - rContent.Height);
                    break;
                case AnchorPosition.Bottom:
                    // calculate the left pos by center pos
                    xCenter = rContainer.X + rContainer.Width / 2.0f + (float)anchor.XOffset;
                    xNew = (float)(xCenter - rContent.Width / 2.0f);

                    // calc the top pos by bottom pos
                    yNew = (float)(rContainer.Bottom + anchor.YOffset - rContent.Height);
                    break;

                case AnchorPosition.LeftBottom:
                   
                    xNew = rContainer.X + (float)anchor.XOffset;
                    yNew = (float)(rContainer.Bottom + anchor.YOffset - rContent.Height);
                    
                    break;

                case AnchorPosition.Center:
                    // calculate the left pos by center pos
                    xCenter = rContainer.X + rContainer.Width / 2.0f + (float)anchor.XOffset;
                    xNew = (float)(xCenter - rContent.Width / 2.0f);
                    // calculate the top pos by center pos
                    yCenter = rContainer.Y + rContainer.Height / 2.0f + (float)anchor.YOffset;
                    yNew = (float)(yCenter - rContent.Height / 2.0f);

                    break;
            }
        }

        /// <summary>
        /// A tile is skipped unless its whole scaled rectangle passes both the canvas test and the
        /// view test. Drawing is clipped to the canvas as seen in view coordinates.
        /// </summary>
        private void DrawBitmapAt(Graphics g, IImageSpaceConverter imageSpaceConverter, 
            WatermarkBitmap bmpWatermark, double x, double y, double zoomFactor = 1)
        {
            RectangleF rImgCanvas = ImageSpaceConverterHelper.GetCanvasRegion(imageSpaceConverter);

            //scaling bitmap
            Size sz = ScaleSize(bmpWatermark.Size, zoomFactor);

            
            RectangleF rDraw = new RectangleF((float)x, (float)y, sz.Width, sz.Height);
            if (!ImageSpaceConverterHelper.IsRectangleInCanvas(imageSpaceConverter, rDraw) 
                || !ImageSpaceConverterHelper.IsRectangleInView(imageSpaceConverter, rDraw))
                return;


            //convert to view space
            RectangleF rImgCanvasView = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, rImgCanvas);

            // The clip is rounded to whole pixels, so it can differ from the exact canvas edge by
            // up to half a pixel.
            using (new ClipRegionSetter(g, Rectangle.Round(rImgCanvasView)))
            {
                RectangleF rViewDraw = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter,  rDraw);
                
                g.DrawImage( bmpWatermark.Bitmap, rViewDraw);
            }

        }

        /// <summary>
        /// Only zoom factors strictly between 0 and 1 shrink the rectangle, about its centre. Zero,
        /// negative and values of 1 or more return it unchanged, so zooming never enlarges it.
        /// </summary>
        private RectangleF ScaleRectangle(RectangleF r, double zoomFactor)
        {
            if (zoomFactor <= 0 || zoomFactor >= 1)
            {
                return r;
            }

            double dx = r.Width * zoomFactor;
            double dy = r.Height * zoomFactor;

            double xCenter = (r.Left + r.Right)/2.0;
            // For example, a rectangle at 0,0 sized 200x100 at zoom 0.5 becomes 50,25 sized
            // 100x50.
            float y = (float)((r.Top + r.Bottom) / 2.0 - dy / 2.0);

            return new RectangleF((float)(xCenter - dx / 2.0), y, 
                (float)dx, (float)dy);
        }

        /// <summary>
        /// Uses the same zoom range as ScaleRectangle so the bitmap size matches the placed
        /// extents. The casts truncate, so 101 at zoom 0.5 becomes 50.
        /// </summary>
        private Size ScaleSize(Size sz, double zoomFactor)
        {
            if (zoomFactor <= 0 || zoomFactor >= 1)
            {
                return sz;
            }

            double dx = sz.Width * zoomFactor;
            double dy = sz.Height * zoomFactor;
           
            return new Size((int)dx, (int)dy);
        }
    }
}
