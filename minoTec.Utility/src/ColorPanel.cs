using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// Color panel to display various colors commonly or recently used
    /// </summary>
    public class ColorPanel : IDisposable
    {
        /// <summary>
        /// Fired when the mouse has changed to another color box
        /// </summary>
        public event EventHandler ColorChanged;

        /// <summary>
        /// Fired when the mouse is over another color box
        /// </summary>
        public event EventHandler TransientColorChanged;

        #region Declarations
        /// <summary>
        /// The panel holds up to DEFAULT_COLS columns and _nRows rows. _colorMatrix must be at
        /// least _nRows by _nCols before any draw, hit-test or search, because nothing here creates
        /// it.
        /// </summary>
        protected const int DEFAULT_COLS = 10;
        protected const int MAX_COLS = 10;

        protected const int CELL_SIZE = 12;
        protected int _indexInitialColor = -1;
        protected int _indexSelectedColor = -1;

        /// <summary>
        /// Boxes are stacked with no vertical gap (row pitch equals _colorBoxUnit). Columns are
        /// separated by _hSpace. CalcBoxPosition and GetSelectedBox both depend on these spacings,
        /// so they must change together.
        /// </summary>
        protected int _colorBoxUnit = CELL_SIZE;
        protected int _marginLeft = 3;
        protected int _marginTop  = 4;
        protected int _marginBottom = 4;
        protected int _hSpace = 5;

        /// <summary>
        /// Panel is used for drawing area;
        /// </summary>
        protected Panel _panel;

        /// <summary>
        /// Off-screen image is drawn first before drawn to the screen
        /// </summary>
        protected OffScreenImage _offScreenImg;

        /// <summary>
        /// Indicates whether it has been disposed or not
        /// </summary>
        protected bool _disposed;

        /// <summary>
        /// Indicates the number of color columns
        /// </summary>
        protected int _nCols = DEFAULT_COLS;

        /// <summary>
        /// Indicates the number of color rows
        /// </summary>
        protected int _nRows = 1;

        /// <summary>
        /// Color matrix for all colors.
        /// </summary>
        protected Color[,] _colorMatrix;

        /// <summary>
        /// Color box size
        /// </summary>
        protected Size _sizeColorBox = new Size(CELL_SIZE, CELL_SIZE);
        #endregion

        /// <summary>
        /// Create a color panel control for specific panel
        /// </summary>
        /// <param name="panel"></param>
        public ColorPanel(Panel panel)
        {
            _panel = panel;
            _offScreenImg = new OffScreenImage();

            // Must specify the default mode here before painting
            _offScreenImg.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

            // The panel keeps these handlers for its whole lifetime. They are never removed,
            // including in Dispose.
            _panel.Paint += new PaintEventHandler(OnPaint);
            _panel.MouseMove += new MouseEventHandler(OnMouseMove);
            _panel.MouseClick += new MouseEventHandler(OnMouseClick);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ColorPanel()
        {
            // The finalizer passes false so that only the flag is set. The off-screen image may
            // already have been finalized and is not touched from this thread.
            Dispose(false);
        }

        /// <summary>
        /// Dispose all graphics resources acquired by us
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes Dispose safe to call more than once. The off-screen image is released
            // only on the first call, and only from an explicit Dispose.
            if (!_disposed)
            {
                if (disposing)
                {
                    _offScreenImg.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Redraw the panel
        /// </summary>
        public void Redraw()
        {
            // This draws immediately outside a Paint event. The Graphics object obtained from the
            // control is released right after use.
            using (Graphics g = _panel.CreateGraphics())
            {
                Draw(g, _panel.Size);
            }
        }

        /// <summary>
        /// Dispose all graphics resources acquired by us
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Get number of color boxes
        /// </summary>
        public int ColorNumbers
        {
            get { return _nRows * _nCols; }
        }

        /// <summary>
        /// Search for the matched color. Only return the first match.
        /// </summary>
        /// <param name="cr"> Specified color</param>
        /// <param name="row"> Output of row</param>
        /// <param name="col"> Output of column</param>
        public virtual void SearchForColor(Color cr, out int row, out int col)
        {
            row = -1;
            col = -1;
            for (int r = 0; r < _nRows; r++)
            {
                for (int c = 0; c < _nCols; c++)
                {
                    // Only RGB is compared, through UtilData. The first match scans row by row, so
                    // duplicate colours always resolve to the lowest row, then the lowest column.
                    if (UtilData.AreRGBIdentical(_colorMatrix[r, c], cr))
                    {
                        row = r;
                        col = c;
                        return;
                    }
                } // end for
            }
        }

        /// <summary>
        /// Whether the specified color had been stored in the panel
        /// </summary>
        /// <param name="cr"> Specified color</param>
        /// <returns> TRUE if the color is one of them</returns>
        public bool ContainColor(Color cr)
        {
            int iRow, iCol;
            SearchForColor(cr, out iRow, out iCol);
            return (iRow >= 0 && iCol >= 0);
        }
        
        /// <summary>
        /// Clear the initial and the selected color
        /// </summary>
        public void Clear()
        {
            _indexInitialColor = -1;
            _indexSelectedColor = -1;
        }

        /// <summary>
        /// Clear the selected color
        /// </summary>
        public void ClearSelectedColor()
        {
            _indexSelectedColor = -1;
        }

        /// <summary>
        /// Clear the initial color
        /// </summary>
        public void ClearInitialColor()
        {
            _indexInitialColor = -1;
        }

        /// <summary>
        /// Set the default displayed for the control
        /// </summary>
        /// <param name="cr"> </param>
        /// <returns> TRUE if the specified color is in the panel</returns>
        public bool SetInitialColor(Color cr)
        {
            int row, col;
            SearchForColor(cr, out row, out col);
            // A colour not in the panel stores -1, which clears any previous initial highlight.
            _indexInitialColor = ToIndex(row, col);
            return IsPositionValid(row, col);
        }

        /// <summary>
        /// Indication that the panel has control on selected color
        /// </summary>
        public bool HasSelectedColor
        {
            // _indexSelectedColor follows the hover as well as clicks. Moving off the boxes resets
            // it to -1, so this reports what is under the mouse, not the last click.
            get { return _indexSelectedColor >= 0; }
        }

        /// <summary>
        /// Get the user selected color
        /// </summary>
        public Color SelectedColor
        {
            get { return GetColorByIndex(_indexSelectedColor); }
        }

        /// <summary>
        /// Get the color box width
        /// </summary>
        public virtual int CellSize
        {
            get { return _colorBoxUnit; }
        }

        /// <summary>
        /// Get the color from the specified mouse position
        /// </summary>
        public virtual bool GetColorAtMousePosition(int x, int y, out Color cr)
        {
            bool bFind = false;
            // Black is returned when no box is hit. The bool result, not the colour, tells a miss
            // from a black box.
            cr = Color.Black;
            int index = GetSelectedBoxIndex(x, y);
            if (index >= 0)
            {
                cr = GetColorByIndex(index);
                bFind = true;
            }
            return bFind;
        }

        #region Event Handler
        /// <summary>
        /// Handler for paint event
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                // Exceptions are logged, not rethrown, so a failed draw does not break the message
                // loop.
                Draw(e.Graphics, _panel.Size);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// Handler for mouse movement which determines the show color before
        /// it is selected by mouse click
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int nSelect = -1;

                nSelect = GetSelectedBoxIndex(e.X, e.Y);
                
                // The event fires only when the box under the mouse changes, including moves onto
                // or off the boxes. Moving within one box does not fire it.
                bool bChange = (_indexSelectedColor != nSelect);
                _indexSelectedColor = nSelect;
                if (bChange) FireEvent_TransientColorChanged();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// Handler for mouse click which determines the color user wants
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnMouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A click outside every box clears the selection, and no event fires.
                _indexSelectedColor = GetSelectedBoxIndex(e.X, e.Y);
                if (_indexSelectedColor >= 0)
                {
                    FireEvent_ColorChanged();
                }
            }
            catch (Exception ex)
            {
                // Click failures are shown to the user. Paint and move failures are only logged.
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        /// <summary>
        /// Calculate the left-top position of the color box from its row and column
        /// </summary>
        protected virtual Point CalcBoxPosition(int row, int col)
        {
            return new Point()
            {
                X = col * (_colorBoxUnit + _hSpace) + _marginLeft,
                Y = _marginTop + row * _colorBoxUnit
            };
        }

        /// <summary>
        /// Draw large regtangle colors
        /// </summary>
        protected virtual void DrawColorBoxes(Graphics g)
        {
            for (int r = 0; r < _nRows; r++)
            {
                DrawColorRow(g, r, true);
            }
        }

        /// <summary>
        /// Search color box
        /// </summary>
        /// <param name="xMouse"> Horizontal position of mouse</param>
        /// <param name="yMouse"> Vertical position of mouse</param>
        /// <returns> The index of color box</returns>
        protected virtual int GetSelectedBoxIndex(int xMouse, int yMouse)
        {
            int r = -1;
            int c = -1;
            int nSelect = -1;
            
            GetSelectedBox(xMouse, yMouse, out r, out c);
            if (IsPositionValid(r, c))
            {
                nSelect = ToIndex(r, c);
            }
            return nSelect;
        }

        /// <summary>
        /// Search color box
        /// </summary>
        /// <param name="xMouse"> Horizontal position of mouse</param>
        /// <param name="yMouse"> Vertical position of mouse</param>
        /// <param name="row"> Height index</param>
        /// <param name="col"> Width index</param>
        protected virtual void GetSelectedBox(int xMouse, int yMouse, out int row, out int col)
        {
            row = -1;
            col = -1;

            // Row and column are worked out independently. A point in the margin on one axis still
            // returns -1 for that axis only, and IsPositionValid then rejects the pair.
            yMouse -= _marginTop;

            if (yMouse >=0 && yMouse < _nRows * _colorBoxUnit)
            {
                row = yMouse / _colorBoxUnit;
            }

            // The hit area is shifted left by half the gap, so each box also takes the half-gaps
            // on its sides. With unit 12, gap 5 and margin 3: x = 20 becomes 20-3+2 = 19, and
            // 19/17 gives column 1.
            xMouse = xMouse - _marginLeft + _hSpace / 2;
            if (xMouse >= 0 && 
                xMouse < _nCols * _colorBoxUnit + _nCols * _hSpace)
            {
                col = xMouse / (_colorBoxUnit + _hSpace);
            }
        }

        /// <summary>
        /// Check whether the row and column index are valid. If so,
        /// they can be applied to operations.
        /// </summary>
        /// <param name="row"> </param>
        /// <param name="col"> </param>
        /// <returns> TRUE if they are valid</returns>
        protected virtual bool IsPositionValid(int row, int col)
        {
            // This check must come before any _colorMatrix access. Every index taken from the
            // mouse or a stored index goes through it.
            return row >= 0 && row < _nRows && col >= 0 && col < _nCols;
        }

        /// <summary>
        /// Draw a row of color boxes.
        /// </summary>
        /// <param name="nRow"> The index of the row</param>
        /// <param name="border"> indicates whether the border
        /// should be drawn with the box</param>
        protected virtual void DrawColorRow(Graphics g, int nRow, bool border)
        {
            for (int c = 0; c < _nCols; c++)
            {
                Point pt = CalcBoxPosition(nRow, c);
                DrawColorBox(g, _colorMatrix[nRow, c], pt, border);
            }
        }

        /// <summary>
        /// Draw a highlight frame for the initial color in the panel
        /// </summary>
        protected virtual void DrawInitialColorBox(Graphics g)
        {
            int row, col;
            FromIndex(_indexInitialColor, out row, out col);

            if (IsPositionValid(row, col))
            {
                DrawSelectedBox(g, row, col);
            }
        }

        /// <summary>
        /// Draw the name of the selected color after the last
        /// column of the color panel
        /// </summary>
        protected virtual void DrawColorName(Graphics g)
        {

        }

        #region Utility methods
        /// <summary>
        /// Draw the panel
        /// </summary>
        protected void Draw(Graphics g, Size sz)
        {
            // The whole picture is composed off-screen, then copied once, to avoid flicker. The
            // order matters: the background comes first, then the boxes, then the initial and
            // hover frames on top. The hover frame is drawn last, so it stays visible when it
            // covers the same box as the initial frame.
            _offScreenImg.UpdateSize(sz);
            Graphics gOff = _offScreenImg.Graphics;

            // Paint background to show current back color
            FillRect(gOff, _panel.BackColor, new Rectangle(0, 0, sz.Width, sz.Height));
            // Draw a color box
            DrawColorBoxes(gOff);
            // Draw highlight border of the initial color
            DrawInitialColorBox(gOff);
            // Draw highlight border of the selected color
            DrawSelectedBox(gOff);
            // Draw the display name of the color
            DrawColorName(gOff);

            // The bitmap is stretched to sz. This assumes UpdateSize has made it the same size, so
            // it is copied 1:1.
            g.DrawImage(_offScreenImg.Bitmap, 0, 0, sz.Width, sz.Height);
        }

        /// <summary>
        /// Draw a color box
        /// </summary>
        /// <param name="location"> Left-top position</param>
        /// <param name="border"> Whether the box has a border.</param>
        protected void DrawColorBox(Graphics g, Color color, Point location, bool border)
        {
            FillRect(g, color, new Rectangle(location, _sizeColorBox));

            if (border)
                DrawRect(g, Color.LightGray, new Rectangle(location, _sizeColorBox));
        }

        /// <summary>
        /// Draw a highlight frame for a selected box
        /// </summary>
        /// <param name="row"> Row of the selected box</param>
        /// <param name="col"> Column of the selected box</param>
        protected void DrawSelectedBox(Graphics g, int row, int col)
        {
            if (IsPositionValid(row, col))
            {
                int side = CellSize;
                Point pt = CalcBoxPosition(row, col);

                // The white inner frame and the orange-red outer frame, one pixel larger on each
                // side, make the highlight visible on both light and dark cells.
                g.DrawRectangle(new Pen(Color.White), new Rectangle(pt, new Size(side,side)));
                g.DrawRectangle(new Pen(Color.OrangeRed), pt.X-1, pt.Y-1, side + 2, side+2);
            }
        }

        /// <summary>
        /// Draw the highlight frame for the currently selected color
        /// </summary>
        protected void DrawSelectedBox(Graphics g)
        {
            int row, col;
            FromIndex(_indexSelectedColor, out row, out col);

            if (IsPositionValid(row, col))
            {
                DrawSelectedBox(g, row, col);
            }
        }

        /// <summary>
        /// Get color of the specified box
        /// </summary>
        /// <param name="index"> </param>
        /// <returns></returns>
        protected Color GetColorByIndex(int index)
        {
            Color cr = Color.Black;
            int row = -1, col = -1;
            // An index of -1 gives row 0 and column -1 because of C# truncating division. It fails
            // the position check, so black is returned.
            FromIndex(index, out row, out col);

            if (IsPositionValid(row, col))
            {
                cr = _colorMatrix[row, col];
            }
            return cr;
        }

        #region message
        private void FireEvent_TransientColorChanged()
        {
            if (TransientColorChanged != null)
                TransientColorChanged(this, new EventArgs());
        }

        private void FireEvent_ColorChanged()
        {
            if (ColorChanged != null)
                ColorChanged(this, new EventArgs());
        }
        #endregion

        #region Seldom used methods
        /// <summary>
        /// Draw filled rectangle
        /// </summary>
        protected void FillRect(Graphics g, Color cr, Rectangle r)
        {
            using (Brush b = new SolidBrush(cr))
            {
                g.FillRectangle(b, r);
            }
        }

        /// <summary>
        /// Draw rectangle frame
        /// </summary>
        protected void DrawRect(Graphics g, Color cr, Rectangle r)
        {
            using (Pen p = new Pen(cr))
            {
                g.DrawRectangle(p, r);
            }
        }

        /// <summary>
        /// Create a Color instance with RGB values
        /// </summary>
        /// <param name="red"> </param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <returns> Color instance</returns>
        protected Color C(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Convert [row, col] into index if valid
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns> Index. -1, if invalid</returns>
        protected int ToIndex(int row, int col)
        {
            if (IsPositionValid(row, col))
            {
                // The index is row-major. For example, row 1, column 3 with 10 columns gives 13.
                // FromIndex reverses it with / and %.
                return _nCols * row + col;
            }
            return -1;
        }

        /// <summary>
        /// convert the index into row and column
        /// </summary>
        /// <param name="index"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected void FromIndex(int index, out int row, out int col)
        {
            // For negative indexes, truncating division and remainder give a negative column.
            // Callers must check the result with IsPositionValid before use.
            row = index / _nCols;
            col = index % _nCols;
        }
        #endregion
        #endregion
    }
}
