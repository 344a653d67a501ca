/*
 * Draws the tile grid of a slice over the canvas and lets the user drag an inner grid line. Mouse
 * points are turned into canvas coordinates and hit-tested against the running sums of row heights
 * or column widths. StartEditAt picks one line and snapshots all sizes. Each later MoveBy sets the
 * two sizes next to that line to the snapshot plus the given delta, so the sum of the pair stays
 * the same. Init must be called before drawing, because DrawTiles reads the picture box.
 */
using System;
using System.Collections.Generic;
using minoTec.Interface;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Controls
{
    class SlicerTilesController
    {
        SliceImageOptions _data;
        IImageSpaceConverter _imageSpaceConverter;
        IPicBox _picBox;
        Color _highlightColor = Constants.DefaultHighLightDrawing;
        int _hitTestBuffer = Constants.DefaultHitTestBuffer;

        // state variables
        int _draggingRowIndex = -1;
        /// <summary>
        /// A value of -1, as for the row index above, means no line is being dragged; at most one
        /// of the two is set at a time.
        /// </summary>
        int _draggingColIndex = -1;

        /// <summary>
        /// Snapshot taken by StartEditAt; MoveRowBy and MoveColBy measure from these, not from the
        /// live sizes.
        /// </summary>
        List<int> _rowHeights;
        List<int> _colWidths;


        #region Construction / Destruction

        public SlicerTilesController(SliceImageOptions data, IImageSpaceConverter imageSpaceConverter)
        {
            _data = data;
            _rowHeights = new List<int>();
            _colWidths = new List<int>();
            _imageSpaceConverter = imageSpaceConverter;
        }

        #endregion

        public void Init(IPicBox picBox)
        {
            _picBox = picBox;
        }

        #region Public Functions

        /// <summary>
        /// Works in image space and converts each point to view space before drawing.
        /// </summary>
        public void DrawTiles(Graphics g)
        {
            Rectangle r = _picBox.CanvasBox;

            // first draw a limitation border
            RectangleF vr = ImageSpaceConverterHelper.ImageToView(_imageSpaceConverter, r);
            UtilDrawing.DrawRectangleFrame(g, vr, _highlightColor);

            // With one row and one column there are no inner lines, and then neither set is drawn.
            if (_data.TileRowHeights.Count <= 1 && _data.TileColWidths.Count <= 1)
            {
                return;   // at least 2 rows or 2 columns to do the magic
            }

            // horizontal lines
            int numRows = _data.TileRowHeights.Count;
            // Right - 1 and Bottom - 1 keep the lines inside the rectangle's last pixel.
            int lineX0 = r.Left;
            int lineX1 = r.Right - 1;
            int lineY0 = r.Top;
            // Only the N-1 inner boundaries are drawn, at the running sums; heights 100, 50, 80
            // from top 0 give lines at y = 100 and y = 150.
            for (int y = 0; y < numRows - 1; y++)
            {
                lineY0 += _data.TileRowHeights[y];
                DrawLine(g, lineX0, lineY0, lineX1, lineY0);
            }

            // vertical lines
            int numCols = _data.TileColWidths.Count;
            lineX0 = r.Left;
            lineY0 = r.Top;
            int lineY1 = r.Bottom - 1;
            for (int x = 0; x < numCols - 1; x++)
            {
                lineX0 += _data.TileColWidths[x];
                DrawLine(g, lineX0, lineY0, lineX0, lineY1);
            }
        }

        public bool IsMouseCloseToHorizontalGridLine(int x, int y)
        {
            return (HitTestTileRows(x, y) >= 0);
        }

        public bool IsMouseCloseToVerticalGridLine(int x, int y)
        {
            return (HitTestTileCols(x, y) >= 0);
        }

        // return: whether we are in the dragging mode
        public bool StartEditAt(int x, int y)
        {
            // Both indexes are reset first, so a failed hit leaves no line selected.
            bool ret = false;
            _draggingRowIndex = -1;
            _draggingColIndex = -1;
            int rowCandidate = HitTestTileRows(x, y);
            if (rowCandidate >= 0)
            {
                _draggingRowIndex = rowCandidate;
                ret = true;
            }
            // Rows win: columns are tested only when no row line was hit.
            if (!ret)
            {
                int colCandidate = HitTestTileCols(x, y);
                if (colCandidate >= 0)
                {
                    _draggingColIndex = colCandidate;
                    ret = true;
                }
            }
            // Taken even when nothing was hit, so the snapshot always matches the sizes at the
            // last press.
            StoreOriginalTileSize();
            return ret;
        }

        /// <summary>
        /// Only one axis of the delta is used; with no row selected it goes to MoveColBy, which
        /// returns false for index -1.
        /// </summary>
        public bool MoveBy(int xDelta, int yDelta)
        {
            if (_draggingRowIndex >= 0)
            {
                return MoveRowBy(_draggingRowIndex, yDelta);
            }
            return MoveColBy(_draggingColIndex, xDelta);
        }

        #endregion

        #region Helper Functions

        void DrawLine(Graphics g, int x0, int y0, int x1, int y1)
        {
            PointF p0 = new PointF(x0, y0);
            PointF p1 = new PointF(x1, y1);
            p0 = ImageSpaceConverterHelper.ImageToView(_imageSpaceConverter, p0);
            p1 = ImageSpaceConverterHelper.ImageToView(_imageSpaceConverter, p1);
            UtilDrawing.DrawLine(g, p0, p1, _highlightColor, 1);
        }

        /// <summary>
        /// Returns the index of the first inner line within the buffer of the mouse point, or -1.
        /// Sums start at 0, so the grid is taken to begin at the canvas origin.
        /// </summary>
        int HitTestTileRows(int x, int y)
        {
            int numRows = _data.TileRowHeights.Count;
            // no check for at least 2 elements is done, to make it hit test before init, and to make the user able to get correct tips
            double hitTestBuffer = _imageSpaceConverter.DistanceViewToImage(_hitTestBuffer);

            // The buffer is a view-space distance turned into image units, so the grab tolerance
            // stays the same on screen at any zoom.
            float X;
            float Y;
            _imageSpaceConverter.ViewToCanvas(x, y, out X, out Y);

            int retIdx = -1;
            double coordinate = 0;
            for (int i = 0; i < numRows - 1; i++)
            {
                coordinate += _data.TileRowHeights[i];
                bool inSpan = (Y >= coordinate - hitTestBuffer && Y <= coordinate + hitTestBuffer);
                if (inSpan)
                {
                    retIdx = i;
                    break;
                }
            }
            return retIdx;
        }

        /// <summary>
        /// Same search as HitTestTileRows, but over column widths and the X coordinate.
        /// </summary>
        int HitTestTileCols(int x, int y)
        {
            int numCols = _data.TileColWidths.Count;
            // no check for at least 2 elements is done, to make it hit test before init, and to make the user able to get correct tips
            double hitTestBuffer = _imageSpaceConverter.DistanceViewToImage(_hitTestBuffer);

            float X;
            float Y;
            _imageSpaceConverter.ViewToCanvas(x, y, out X, out Y);

            int retIdx = -1;
            double coordinate = 0;
            for (int i = 0; i < numCols - 1; i++)
            {
                coordinate += _data.TileColWidths[i];
                bool inSpan = (X >= coordinate - hitTestBuffer && X <= coordinate + hitTestBuffer);
                if (inSpan)
                {
                    retIdx = i;
                    break;
                }
            }
            return retIdx;
        }

        bool MoveRowBy(int rowIndex, int yDelta)
        {
            bool ret = false;
            // The last row has no line below it to drag, so its index is rejected along with -1
            // and a zero delta.
            if (rowIndex < 0 || rowIndex >= _data.TileRowHeights.Count - 1 || yDelta == 0)
            {
                return false;
            }

            // The cast truncates toward zero, so adding ±0.5 rounds half away from zero: 2.6
            // becomes 3 and -2.6 becomes -3.
            double dBuf = yDelta > 0 ? 0.5 : -0.5;
            int imageY = (int)(_imageSpaceConverter.DistanceViewToImage(yDelta) + dBuf);
            int orgTopRowHeight = _rowHeights[rowIndex];
            int orgBottomRowHeight = _rowHeights[rowIndex + 1];
            int rowHeight = orgTopRowHeight + imageY;
            int nextRowHeight = orgBottomRowHeight - imageY;
            const int minAllowedRowHeight = 4;
            // A move that would make either row smaller than 4 image pixels leaves both sizes
            // unchanged and returns false.
            if (rowHeight >= minAllowedRowHeight && nextRowHeight >= minAllowedRowHeight)
            {
                _data.TileRowHeights[rowIndex] = rowHeight;
                _data.TileRowHeights[rowIndex + 1] = nextRowHeight;
                ret = true;
            }
            return ret;
        }

        bool MoveColBy(int colIndex, int xDelta)
        {
            bool ret = false;
            if (colIndex < 0 || colIndex >= _data.TileColWidths.Count - 1 || xDelta == 0)
            {
                return false;
            }

            double imageDelta = _imageSpaceConverter.DistanceViewToImage(xDelta);
            double dBuf = xDelta > 0 ? 0.5 : -0.5;
            int imageX = (int)(_imageSpaceConverter.DistanceViewToImage(xDelta) + dBuf);

            int orgLeftColWidth = _colWidths[colIndex];
            int orgRightColWidth = _colWidths[colIndex + 1];
            int colWidth = orgLeftColWidth + imageX;
            int nextColWidth = orgRightColWidth - imageX;
            const int minAllowedColWidth = 4;
            if (colWidth >= minAllowedColWidth && nextColWidth >= minAllowedColWidth)
            {
                _data.TileColWidths[colIndex] = colWidth;
                _data.TileColWidths[colIndex + 1] = nextColWidth;
                ret = true;
            }
            return ret;
        }       
        
        /// <summary>
        /// Copies values, so later edits to the tile lists do not change the snapshot.
        /// </summary>
        void StoreOriginalTileSize()
        {
            _rowHeights.Clear();
            _rowHeights.AddRange(_data.TileRowHeights);
            _colWidths.Clear();
            _colWidths.AddRange(_data.TileColWidths);
        }

        #endregion
    }
}
