using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// The option of image slicing.
    /// </summary>
    public class SliceImageOptions
    {
        #region Const Members

        /// <summary>
        /// Default row number of tiles
        /// </summary>
        public const int DefaultRowNumber = 2;
        /// <summary>
        /// Default col number of tiles
        /// </summary>
        public const int DefaultColNumber = 2;
        /// <summary>
        /// Default width of each tile, 256 pixel, height is square
        /// </summary>
        public const int DefaultTileWidth = 256;
        /// <summary>
        /// default height of each tile
        /// </summary>
        public const int DefaultTileHeight = 256;
        /// <summary>
        /// The minimum tile size, 4 pixel for width and 4 pixel for height
        /// </summary>
        public const int MinTileSize = 4;
        /// <summary>
        /// Default quality of output jpg image, 100 for maximum quality
        /// </summary>
        public const int DefaultJPEGQuality = 100;
        /// <summary>
        /// Highest row count, 1000
        /// </summary>
        public const int MaxRowNumber = 1000;
        /// <summary>
        /// Lowest row count, 1
        /// </summary>
        public const int MinRowNumber = 1;
        /// <summary>
        /// Highest col count, 1000
        /// </summary>
        public const int MaxColNumber = 1000;
        /// <summary>
        /// Lowest col count, 1
        /// </summary>
        public const int MinColNumber = 1;

        #endregion

        #region Member Data

        private SliceImageTileSizeMode _tileSizeMode;        
        private int _tileWide;        
        private int _tileHeight;        
        private int _cols;        
        private int _rows;
        /// <summary>
        /// Filled by UpdateTilesWithImageSize. They stay empty until then and are cleared by Reset.
        /// </summary>
        private List<int> _colWidth;
        private List<int> _rowHeight;
        private string _outputFolder;
        private OutputImageFormat _outputImageForamt;
        private int _jpegQuality;
        private bool _lockTileSize;

        /// <summary>
        /// Tile size mode, if it is by numbers, TileWidth and TileRows will attempt 
        /// to be automatically calculated. If it is by size, then rows and columns
        /// numbers will be automatically calculated by item size.
        /// </summary>
        public SliceImageTileSizeMode TileSizeMode
        {
            get
            {
                return _tileSizeMode;
            }
            set
            {
                _tileSizeMode = value;
            }
        }

        /// <summary>
        /// Tile width by pixel unit, at least 4 pixel
        /// </summary>
        public int TileWidth
        {
            get
            {
                return _tileWide;
            }
            set
            {
                // Only the lower bound is enforced; there is no maximum tile width.
                _tileWide = value;
                if (_tileWide < MinTileSize)
                {
                    _tileWide = MinTileSize;
                }
            }
        }

        /// <summary>
        /// Tile height by pixel unit, at least 4 pixel
        /// </summary>
        public int TileHeight
        {
            get
            {
                return _tileHeight;
            }
            set
            {
                _tileHeight = value;
                if (_tileHeight < MinTileSize)
                {
                    _tileHeight = MinTileSize;
                }
            }
        }

        /// <summary>
        /// Tiles row number. It is in the range of 1 to 1000.
        /// </summary>
        public int TileRows
        {
            get
            {
                return _rows;
            }
            set
            {
                _rows = value;
                // Out-of-range values are clamped rather than rejected, so 0 becomes 1 and 5000
                // becomes 1000.
                UtilValueRange.ClampInt(ref _rows, MinRowNumber, MaxRowNumber);
            }
        }

        /// <summary>
        /// Tiles column number. It is in the range of 1 to 1000.
        /// </summary>        
        public int TileCols
        {
            get
            {
                return _cols;
            }
            set
            {
                _cols = value;
                UtilValueRange.ClampInt(ref _cols, MinColNumber, MaxColNumber);
            }
        }

        /// <summary>
        /// Gets the width of each column with pixel unit.
        /// </summary>
        public List<int> TileColWidths 
        { 
            get 
            {
                // Returns the live list, so changes made by the caller change these options
                // directly.
                return _colWidth;
            } 
        }

        /// <summary>
        /// Gets the height of vertical rows with pixel unit.
        /// </summary>
        public List<int> TileRowHeights 
        { 
            get 
            {
                return _rowHeight;
            } 
        }

        /// <summary>
        /// If true tile widht will be equal to tile height and vice as well.
        /// </summary>
        public bool LockTileSize
        {
            get
            {
                return _lockTileSize;
            }
            set
            {
                _lockTileSize = value;
            }
        }

        /// <summary>
        /// Folder that new output image file located
        /// </summary>
        public string OutputFolder
        {
            get
            {
                return _outputFolder;
            }
            set
            {
                _outputFolder = value;
            }
        }

        /// <summary>
        /// The format of output image sliced
        /// </summary>
        public OutputImageFormat OutputImageFormat
        {
            get
            {
                return _outputImageForamt;
            }
            set
            {
                _outputImageForamt = value;
            }
        }

        /// <summary>
        /// The quality of JPG output image, the valid range is from 0 to 100, default is 100.
        /// </summary>
        public int JpegQuality
        {
            get
            {
                return _jpegQuality;
            }
            set
            {
                _jpegQuality = value;
                // Clamped to 0..100, with DefaultJPEGQuality also serving as the upper bound.
                UtilValueRange.ClampInt(ref _jpegQuality, 0, DefaultJPEGQuality);
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a slice image option object with default values.
        /// </summary>
        public SliceImageOptions()
        {
            _colWidth = new List<int>();
            _rowHeight = new List<int>();
            // The lists must exist before Reset, because Reset clears them.
            this.Reset();
        }
        
        #endregion

        #region Method Functions

        /// <summary>
        /// Reset the data to default values.
        /// </summary>
        public void Reset()
        {
            // Fields are written directly, bypassing the setter clamps; the defaults are already
            // in range.
            _tileSizeMode = SliceImageTileSizeMode.ByTileNumbers;
            _tileWide = DefaultTileWidth;
            _tileHeight = DefaultTileHeight;
            _cols = DefaultColNumber;
            _rows = DefaultRowNumber;
            _colWidth.Clear();
            _rowHeight.Clear();
            _outputFolder = string.Empty;
            _outputImageForamt = OutputImageFormat.SameAsOriginal;
            _jpegQuality = DefaultJPEGQuality;
            _lockTileSize = true;
        }

        /// <summary>
        /// Copy option settings from a source
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(SliceImageOptions data)
        {
            // Copying from itself must be skipped, because clearing TileColWidths would empty the
            // source list before it is read.
            if (data == null || object.ReferenceEquals(data, this))
            {
                return;
            }

            // Values go through the setters, so each one is clamped again on the way in.
            TileSizeMode = data.TileSizeMode;
            TileWidth = data.TileWidth;
            TileHeight = data.TileHeight;
            TileRows = data.TileRows;
            TileCols = data.TileCols;
            LockTileSize = data.LockTileSize;
            TileColWidths.Clear();
            foreach (int colWidth in data.TileColWidths)
            {
                TileColWidths.Add(colWidth);
            }

            TileRowHeights.Clear();
            foreach (int rowHeight in data.TileRowHeights)
            {
                TileRowHeights.Add(rowHeight);
            }

            OutputFolder = data.OutputFolder;
            OutputImageFormat = data.OutputImageFormat;
            JpegQuality = data.JpegQuality;
        }

        /// <summary>
        /// Checks if we need updating the tile size according to the lock checking option.
        /// </summary>
        public void CheckLockTileSize()
        {
            if (_lockTileSize)
            {
                // Both sides take the smaller value, so 300 by 200 becomes 200 by 200. Nothing
                // changes when unlocked.
                TileWidth = (_tileWide < _tileHeight) ? _tileWide : _tileHeight;
                TileHeight = TileWidth;
            }
        }

        /// <summary>
        /// Updates the all tile by image size and option settings
        /// </summary>
        /// <param name="data">Option data</param>
        /// <param name="imageSize">Image size</param>
        public static void UpdateTilesWithImageSize(SliceImageOptions data, Size imageSize)
        {
            // Invalid input returns with the lists unchanged, so they may still hold tiles for an
            // earlier image.
            if (data == null ||
                imageSize.Width <= 0 || imageSize.Height <= 0)
            {
                return;
            }

            // These are the option's own lists, and they are updated in place.
            List<int> tileRowHeights = data.TileRowHeights;
            List<int> tileColWidths = data.TileColWidths;

            // Tile size is used only in ByTileSize mode and the row and column counts only in
            // ByTileNumbers mode. The unused pair is not updated to match.
            switch (data.TileSizeMode)
            {
                case SliceImageTileSizeMode.ByTileNumbers:
                    SliceImageOptions.UpdateTilesByTileNumbers(
                        tileRowHeights, 
                        tileColWidths, 
                        data.TileRows,
                        data.TileCols,
                        imageSize);
                    break;
                case SliceImageTileSizeMode.ByTileSize:
                    SliceImageOptions.UpdateTilesByTileSize(
                        tileRowHeights,
                        tileColWidths,
                        data.TileHeight,
                        data.TileWidth,
                        imageSize);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Get the tile border box by data settings
        /// </summary>
        /// <param name="data">option data</param>
        /// <param name="rowIndex">[in] zero based row index of a tile in the data</param>
        /// <param name="colIndex">[in] zero based col index of the tile in the data</param>
        /// <param name="box">[out] extent position of the tile</param>
        public static bool GetTileExtent(SliceImageOptions data, int rowIndex, int colIndex, out Rectangle box)
        {
            // On false, the box is an empty rectangle at the origin.
            box = new Rectangle();
            if (data == null ||
                rowIndex < 0 || colIndex < 0)
            {
                return false;
            }

            int rowCount = data.TileRowHeights.Count;
            int colCount = data.TileColWidths.Count;
            // Indices are checked against the computed lists, not against TileRows or TileCols,
            // which can differ.
            if (rowIndex >= rowCount || colIndex >= colCount)
            {
                return false;
            }

            // The left edge is the sum of all earlier column widths, and the top edge likewise for
            // rows.
            int colOffset = GetTileColPosition(data, colIndex);
            int rowOffset = GetTileRowPosition(data, rowIndex);

            int width = data.TileColWidths[colIndex];
            int height = data.TileRowHeights[rowIndex];
            box = new Rectangle(colOffset, rowOffset, width, height);
            return true;
        }

        /// <summary>
        /// Get the top vertical position of a given row
        /// </summary>
        /// <param name="data">Tile data</param>
        /// <param name="rowIndex">[in] row index</param>
        /// <returns>Top position</returns>
        public static int GetTileRowPosition(SliceImageOptions data, int rowIndex)
        {
            if (data == null || rowIndex < 0)
            {
                // -1 marks an invalid index and is never a real position.
                return -1;
            }

            int count = data.TileRowHeights.Count;
            if (rowIndex >= count)
            {
                return -1;
            }

            // With heights 256, 256, 88, row 2 starts at 512.
            int totalOffset = 0;
            for (int i = 0; i < rowIndex; ++i)
            {
                totalOffset += data.TileRowHeights[i];
            }

            return totalOffset;
        }
        /// <summary>
        /// Get the left horizontal position of a given column
        /// </summary>
        /// <param name="data">Tile data</param>
        /// <param name="colIndex">[in] column index</param>
        /// <returns>Left position</returns>
        public static int GetTileColPosition(SliceImageOptions data, int colIndex)
        {
            if (data == null || colIndex < 0)
                return -1;

            int count = data.TileColWidths.Count;
            if (colIndex >= count)
            {
                return -1;
            }

            int totalOffset = 0;
            for (int i = 0; i < colIndex; ++i)
            {
                totalOffset += data.TileColWidths[i];
            }

            return totalOffset;
        }

        #endregion

        #region Private Support Functions

        /// <summary>
        /// Calculates the tile size by given tile number
        /// </summary>
        /// <param name="tileRowHeights">[in,out]Row heights of all tiles</param>
        /// <param name="tileColWidths">[in,out]Col widths of all tiles</param>
        /// <param name="rows">[in]tile numbers of rows</param>
        /// <param name="cols">[in]tile number of columns</param>
        /// <param name="imageSize">[in]image size of original</param>
        private static void UpdateTilesByTileNumbers(
            List<int> tileRowHeights, 
            List<int> tileColWidths, 
            int rows, 
            int cols, 
            Size imageSize)
        {
            // Each tile needs at least one pixel. If the image is smaller than the requested
            // count, the lists are left unchanged.
            if (rows <= 0 || cols <= 0 || 
                imageSize.Width < cols || imageSize.Height < rows)
            {
                return;
            }

            // Integer division, with the remainder going to the last tile. Example: width 1000 in
            // 3 columns gives 333, 333, 334.
            int width = imageSize.Width / cols;
            int height = imageSize.Height / rows;

            tileRowHeights.Clear();
            for (int rowIndex = 0; rowIndex < rows - 1; ++rowIndex)
            {
                tileRowHeights.Add(height);
            }

            // The rounding remainder collects here, so the heights always sum to the image height.
            int lastHeight = imageSize.Height - (rows - 1) * height;
            tileRowHeights.Add(lastHeight);

            tileColWidths.Clear();
            for (int colIndex = 0; colIndex < cols - 1; ++colIndex)
            {
                tileColWidths.Add(width);
            }

            int lastWidth = imageSize.Width - (cols - 1) * width;
            tileColWidths.Add(lastWidth);
        }

        /// <summary>
        /// Calculates the tile size by given tile widht and height
        /// </summary>
        /// <param name="tileRowHeights">[in,out]Row heights of all tiles</param>
        /// <param name="tileColWidths">[in,out]Col widths of all tiles</param>
        /// <param name="tileHeight">[in]Height of tile</param>
        /// <param name="tileWidth">[in]Width of tile</param>
        /// <param name="imageSize">[in]image size</param>
        private static void UpdateTilesByTileSize(
            List<int> tileRowHeights,
            List<int> tileColWidths,
            int tileHeight,
            int tileWidth,
            Size imageSize)
        {
            if (tileHeight <= 0 || tileWidth <= 0 || imageSize.Width <= 0 || imageSize.Height <= 0)
            {
                return;
            }

            // Ceiling division, so a partial tile at the edge still counts. Example: height 600
            // with 256-pixel tiles gives 3 rows.
            int rows = (imageSize.Height + tileHeight - 1) / tileHeight;
            int cols = (imageSize.Width + tileWidth - 1) / tileWidth;

            tileRowHeights.Clear();
            for (int rowIndex = 0; rowIndex < rows; ++rowIndex)
            {
                tileRowHeights.Add(tileHeight);
            }

            // The last tile is trimmed to what remains, 600 % 256 = 88, giving heights 256, 256,
            // 88. When the size divides exactly, every tile keeps the full size.
            if (tileHeight * rows > imageSize.Height)
            {
                tileRowHeights[rows - 1] = imageSize.Height % tileHeight;
            }

            tileColWidths.Clear();
            for (int colIndex = 0; colIndex < cols; ++colIndex)
            {
                tileColWidths.Add(tileWidth);
            }

            if (tileWidth * cols > imageSize.Width)
            {
                tileColWidths[cols - 1] = imageSize.Width % tileWidth;
            }
        }

        #endregion
    }
}
