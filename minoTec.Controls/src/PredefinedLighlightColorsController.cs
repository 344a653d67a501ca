/*
 * Turns a Panel into a clickable grid of predefined highlight colours, six per row, and tracks
 * which one is selected. Colours are held as RGB integers without alpha: SetCurrentColor looks a
 * colour up by that value, and GetCurrentColor falls back to Constants.DefaultHighlighterColor
 * while nothing is selected. The panel's Paint, MouseMove and MouseClick handlers share one
 * layout: a 4-pixel margin and 30-pixel cells with 6 pixels between them. Only a click on a cell
 * raises DataChanged.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Controls
{
    class PredefinedLighlightColorsController
    {
        #region Members
        /// <summary>
        /// -1 means no selection, and it stays -1 when SetCurrentColor finds no matching colour.
        /// </summary>
        private int _currentColorIndex = -1;
        private int _cellSize = 30;
        private int _cellSpacing = 6;
        private int _leftMargin = 4,_topMargin =4;
        private int _cols = 6;

        private Panel _container;
        private List<int> _colors;
        #endregion

        #region Properties, Events
        private int Count { get { return _colors.Count; } }

        /// <summary>
        /// Counts every row holding at least one colour; with 6 columns, 12 colours give 2
        /// rows and 11 give 2.
        /// </summary>
        private int TotalRows { get { return (Count + _cols - 1) / _cols; } }

        #endregion

        #region Public Members
        public event EventHandler DataChanged;

        public PredefinedLighlightColorsController(Panel container)
        {
            _container = container;
            UtilUI.SetDoubleBuffer(_container);

            _container.MouseMove += new MouseEventHandler(_container_MouseMove);
            _container.MouseClick += new MouseEventHandler(_container_MouseClick);
            _container.Paint += new PaintEventHandler(_container_Paint);
            _colors = PredefinedHighlightColors.GetColors();
        }

        public void SetCurrentColor(Color cr)
        {
            // Masking with 0xFFFFFF drops alpha, so a colour matches on red, green and blue alone.
            // The value found is a list index, not the colour.
            int idx = cr.ToArgb()& 0xFFFFFF;
            _currentColorIndex = _colors.IndexOf(idx);
            // Refresh moves the selection frame; setting the colour from code does not raise
            // DataChanged.
            _container.Refresh();
        }

        public void SetCurrentColor(SimpleColor cr)
        {
            if (cr == null)
                return;
            // Packs the colour as R<<16 | G<<8 | B, the same form the list holds. A null colour
            // leaves the selection unchanged.
            int idx = ((cr.R<< 16) | (cr.G<<8) | (cr.B));
            _currentColorIndex = _colors.IndexOf(idx);
            _container.Refresh();
           
        }

        public Color GetCurrentColor()
        {
            
            if (IsIndexValid(_currentColorIndex))
            {
                return UtilColor.ConstructBaseColor(_colors[_currentColorIndex]);
            }
            return Constants.DefaultHighlighterColor;
        }
        #endregion

        #region Private Members
        private bool IsIndexValid(int index)
        {
            if (index < 0)
                return false;
            if (index >= Count)
                return false;
            return true;
        }

        private bool GetCell(int index, out int rowIndex, out int colIndex)
        {
            bool bRst = false;
            rowIndex = -1;
            colIndex = -1;
            if (IsIndexValid(index))
            {
                // Row-major layout: with 6 columns, index 8 is row 1, column 2.
                rowIndex = index / _cols;
                colIndex = index % _cols;
                bRst = true;
            }
            return bRst;
        }

        private bool GetCellPosition(int index, out int x, out int y)
        {
            bool bRst = false;
            x = -1;
            y = -1;
            int rowIndex, colIndex;
            if (GetCell(index, out rowIndex, out colIndex))
            {
                 // Index 8 gives x = 4 + 2 * 36 = 76 and y = 4 + 1 * 36 = 40.
                 x = _leftMargin +  colIndex * (_cellSize + _cellSpacing);
                 y = _topMargin  + rowIndex * (_cellSize + _cellSpacing);
                 bRst = true;
            }
            return bRst;
        }

        private bool GetCellAt(int x, int y,out int row, out int col)
        {
            bool bRst = false;
            // The margin is removed first, so points left of or above it are rejected.
            x -= _leftMargin;
            y -= _topMargin;
            row = -1;
            col = -1;
            if (x < 0 || y < 0)
            {
                return false;
            }

            int pitch = _cellSize + _cellSpacing;
            // For example, a click at (80, 45) becomes (76, 41), which is row 1, column 2 with a
            // pitch of 36.
            int rowIdx = y / pitch;
            int colIdx = x / pitch;
            // Rows are bounded by TotalRows, so an empty slot in a partly filled last row still
            // passes here; callers that need a colour check the index against Count.
            if(rowIdx < 0 || rowIdx >= TotalRows || colIdx < 0 || colIdx >=_cols)
                return false;
            // A remainder above 30 falls in the gap between cells; for (76, 41) the remainders 4
            // and 5 lie inside the cell.
            if(x % pitch  > _cellSize)
                return false;
            if (y % pitch > _cellSize)
                return false;
            row = rowIdx;
            col = colIdx;
            bRst = true;
            return bRst;
        }

        private int GetColorIndexAt(int x, int y)
        {
            int idx = -1;
            int rowIdx, colIdx;
            if (GetCellAt(x, y, out rowIdx, out colIdx))
            {
                // Inverse of GetCell: row 1, column 2 gives 1 * 6 + 2 = 8.
                idx = rowIdx * _cols + colIdx;
            }
            return idx;
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
       
        #endregion

        #region Event Handler
        private void _container_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                for (int i = Count, idx = 0; idx < i; idx++ )
                {
                    int x, y;
                    if (GetCellPosition(idx, out x, out y))
                    {
                        Color clr = UtilColor.ConstructBaseColor(_colors[idx]);
                        Rectangle r = new Rectangle(x, y, _cellSize, _cellSize);
                        UtilDrawing.FillRectangle(e.Graphics, r, clr);
                        if (_currentColorIndex == idx)
                        {
                            // The frame sits 3 pixels outside the cell on each side, within half
                            // of the 6-pixel gap.
                            r.Inflate(3, 3);
                            UtilDrawing.DrawRectangleFrame(e.Graphics, r, Constants.DefaultHighLightedItemFrameColor);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _container_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int idx = GetColorIndexAt(e.X, e.Y);
                // A miss leaves the selection unchanged and raises no event, but the panel is
                // still refreshed.
                if (IsIndexValid(idx))
                {
                    _currentColorIndex = idx;
                    FireEvent_DataChanged();
                }
                _container.Refresh();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _container_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int rowIndex, colIndex;
                // The hand cursor appears only over a cell's 30-pixel square, not over margins or
                // gaps.
                if (GetCellAt(e.X, e.Y, out rowIndex, out colIndex))
                {
                    _container.Cursor = Cursors.Hand;
                }
                else
                {
                    _container.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

        }
        #endregion
    }
}
