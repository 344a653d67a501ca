/*
 * Shows the current theme palette's colours in a panel, either as a fixed 6 by 10 grid of basic
 * colours or as swatches laid out by a ColorSwatchesCellController. The mode is read on each use
 * from the DefaultPalette of the assigned ColorPalettes, and falls back to the basic grid when
 * there is none. UpdateLayout copies that palette into _currentPalette, recomputes the preferred
 * size and rebuilds _colorMatrix, so it belongs after ColorPalettes is set and before drawing. In
 * swatch mode DrawSwatches records each grid row's top edge in _swatchRowTops. Hit tests and box
 * positions read those tops, so they depend on an earlier draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;


namespace minoTec.Utility
{
    /// <summary>
    /// 单抽一个用于显示配色主题颜色的面板
    /// 它只用于主题颜色，不包括额外的颜色表格
    /// </summary>
    public class ThemeColorPanel : ColorPanel
    {
        /// <summary>
        /// Height that a spacing row between colour groups takes; DrawSwatches advances by this
        /// amount instead of a cell height.
        /// </summary>
        private const int COLOR_GROUP_SPACING = 3;      //3 pixel
        private const int SWATCH_PALETTE_WIDTH = 320;   //这个宽度应该依据显示比例计算的，加一个风险
        private const int DEFAULT_SWATCH_CELL_SIZE = 15; //15 pixel
        private const int BASIC_PALETTE_ROWS = 6;
        /// <summary>
        /// Strip at the bottom for the selected colour's name, counted in the preferred height only
        /// when ShowColorName is on.
        /// </summary>
        private const int DEFAULT_COLOR_NAME_PANEL_HEIGHT = 16;

        private int _preferredWidth;
        private int _preferredHeight;
        /// <summary>
        /// Constructor sizes; for the basic grid, UpdateLayout restores the width from these and
        /// adds the name strip to the height.
        /// </summary>
        private int _defualtWidth;
        private int _defaultHeight;
        private ColorPalettes _systemColorPalettes = null;
        private MyColorPalette _currentPalette = null;
        private ColorSwatchesCellController _swatchCellController = null;
        /// <summary>
        /// Top y of every grid row, spacing rows included, from the last DrawSwatches; empty until
        /// the first swatch draw.
        /// </summary>
        private List<int> _swatchRowTops = null;
        private Font _fontColorName = null;

        public int PreferredWidth
        {
            get { return _preferredWidth; }
            // Zero or negative values are stored as 0; UpdateLayout writes the field directly and
            // skips this clamp.
            set 
            { 
                _preferredWidth = value;
                if(_preferredWidth <= 0)
                {
                    _preferredWidth = 0;
                }
            }
        }

        public int PreferredHeight
        {
            get { return _preferredHeight; }
            set 
            { 
                _preferredHeight = value;
                if(_preferredHeight <= 0)
                {
                    _preferredHeight = 0;
                }
            }
        }

        /// <summary>
        /// The base class's box size in basic mode, the fixed 15-pixel swatch cell otherwise.
        /// </summary>
        public override int CellSize
        {
            get 
            {
                if(IsBasicPalette)
                {
                    return _colorBoxUnit;
                }
                else
                {
                    return _swatchCellSize;
                }
            }
        }

        public ColorPalettes ColorPalettes { set => _systemColorPalettes = value; }

        private ColorPaletteType CurrentPaletteType
        {
            get
            {
                // Read on every call, so the mode follows the default palette at once, while
                // _colorMatrix changes only when UpdateLayout runs.
                MyColorPalette palette = _systemColorPalettes == null ? null : _systemColorPalettes.DefaultPalette;
                return palette == null ? ColorPaletteType.Basic : palette.PaletteType;
            }
        }

        private bool IsBasicPalette => CurrentPaletteType == ColorPaletteType.Basic;

        /// <summary>
        /// Top y of basic rows 1 to 5, which stack from here with no vertical gap; row 0 sits at
        /// _marginTop.
        /// </summary>
        int _marginTop2 = 22;

        int _colorNamePanelHeight = DEFAULT_COLOR_NAME_PANEL_HEIGHT;
        System.Drawing.Color _cellBorderColor = System.Drawing.Color.Gray;

        int _swatchCellSize = DEFAULT_SWATCH_CELL_SIZE;

        public ThemeColorPanel(Panel panel, int defaultWidth, int defaultHeight) : base(panel)
        {
            _defualtWidth = defaultWidth;
            _defaultHeight = defaultHeight;
            _preferredWidth = defaultWidth;
            _preferredHeight = defaultHeight;
            _swatchRowTops = new List<int>();

            InitBasicPalette();
            InitColorSwatches();
        }

        private void InitColorSwatches()
        {
            _currentPalette = new MyColorPalette();
            // UpdateLayout later copies into this same palette object rather than replacing it, so
            // the instance given to the controller here is the one that gets filled.
            _swatchCellController = new ColorSwatchesCellController(_currentPalette);
            _swatchCellController.CellWidth = _swatchCellSize;
            _swatchCellController.CellHeight = _swatchCellSize;
            _swatchCellController.GroupSpacing = COLOR_GROUP_SPACING;
            _swatchCellController.HasSpaceForVerticalScrollBar = false;     //暂时不考虑滚动条的问题
        }

        private void InitBasicPalette()
        {
            _nRows = BASIC_PALETTE_ROWS;
            _nCols = 10;
            // Six rows of ten entries, matching _nRows and _nCols above. DrawBasicPalette draws
            // row 0 as its own strip and rows 1 to 5 as framed columns.
            _colorMatrix = new System.Drawing.Color[,] {
                { C(255, 255, 255), C(0, 0, 0),    C(246, 234, 210), C(26, 62, 114),   C(82, 122, 174),  C(186, 70, 66),  C(150, 182, 86), C(128, 102, 160), C(75, 172, 198), C(245, 157, 86)  },
                { C(210, 210, 210), C(114, 114, 114),C(182, 174, 166), C(194, 206, 218), C(210, 222, 243), C(238, 206, 206),C(226, 238, 210), C(223, 216, 231), C(210, 234, 240), C(252, 230, 212)},
                { C(186, 186, 186), C(106, 106, 106),C(154, 150, 142), C(134, 154, 182), C(166, 186, 214), C(218, 158, 158),C(202, 218, 170), C(191, 178, 207), C(165, 213, 226), C(250, 206, 170)},
                { C(154, 154, 154), C(78, 78, 78),   C(114, 110, 106), C(78, 106, 150),  C(122, 154, 194), C(202, 114, 110),C(174, 198, 126), C(159, 140, 183), C(120, 192, 212), C(247, 181, 128)},
                { C(130,130,130),  C(54, 54, 54),     C(78, 74, 70),   C(18, 46, 82),    C(58, 86, 126),   C(134, 50, 46), C(106, 130, 62), C(96, 76, 120),  C(56, 129, 148), C(183, 117, 64) },
                { C(114,114,114),  C(30, 30, 30),     C(54, 50, 50),   C(10, 30, 54),    C(38, 54, 78),    C(86, 34, 30),  C(66, 82, 38),   C(64, 51, 80),   C(37, 86, 99),   C(122, 78, 43) }
            };
        }

        private void InitDataForSwatches()
        {
            _nRows = _swatchCellController.Rows;
            _nCols = _swatchCellController.Cols;
            // Cells that the controller maps to no swatch are stored as Black, so every matrix
            // slot holds a colour.
            _colorMatrix = new Color[_nRows, _nCols];
            for(int row=0; row<_nRows; ++row)
            {
                for(int col=0; col<_nCols; ++col)
                {
                    ColorSwatch swatch = GetSwatchOnCell(row, col);
                    if(swatch == null)
                    {
                        _colorMatrix[row, col] = System.Drawing.Color.Black;
                    }
                    else
                    {
                        _colorMatrix[row, col] = swatch.GetDotNetColor();
                    }
                }
            }
        }

        /// <summary>
        /// In swatch mode the width is always 320. If CalcSwatchesHeight returned 100, names were
        /// shown and the top and bottom margins were 5 each, the height would be 100 + 16 + 5 + 5 =
        /// 126. Without assigned palettes the sizes stay unchanged and the basic matrix is rebuilt.
        /// </summary>
        public void UpdateLayout()
        {
            if(_systemColorPalettes != null)
            {
                int colorNameHeigth = _systemColorPalettes.ShowColorName ? _colorNamePanelHeight : 0;
                _currentPalette.CopyFrom(_systemColorPalettes.DefaultPalette);
                if(CurrentPaletteType == ColorPaletteType.Basic)
                {
                    _preferredWidth = _defualtWidth;
                    _preferredHeight = _defaultHeight + colorNameHeigth;
                }
                else
                {
                    _preferredWidth = SWATCH_PALETTE_WIDTH;
                    // Cells are laid out within the panel width less the left margin.
                    _swatchCellController.UpdateLayout(_preferredWidth - _marginLeft);
                    _preferredHeight = _swatchCellController.CalcSwatchesHeight() + colorNameHeigth + _marginTop + _marginBottom;
                }
            }

            if(IsBasicPalette)
            {
                InitBasicPalette();
            }
            else
            {
                InitDataForSwatches();
            }
        }


        /// <summary>
        /// In swatch mode the scan skips spacing rows and leaves a row at its first cell without a
        /// valid swatch. It returns the first cell, in row order, whose stored colour
        /// UtilData.AreRGBIdentical matches; if nothing matches, row and col stay -1.
        /// </summary>
        public override void SearchForColor(Color cr, out int row, out int col)
        {
            row = -1;
            col = -1;
            if(IsBasicPalette)
            {
                base.SearchForColor(cr, out row, out col);
            }
            else
            {
                for(int r=0; r<_nRows; ++r)
                {
                    if (_swatchCellController.IsGroupSpacing(r)) continue;
                    for (int c = 0; c < _nCols; ++c)
                    {
                        int g, s;
                        _swatchCellController.FindColorIndex(r, c, out g, out s);
                        if(!_currentPalette.IsValidSwatch(g, s))
                        {
                            break;
                        }
                        if(UtilData.AreRGBIdentical(_colorMatrix[r, c], cr))
                        {
                            row = r;
                            col = c;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Basic example with a box unit of 15, spacing 2 and left margin 4: col 3 gives x = 3*17+4
        /// = 55, and row 2 gives y = 22+15 = 37. In swatch mode a row with no recorded top gets y
        /// 0.
        /// </summary>
        protected override Point CalcBoxPosition(int row, int col)
        {
            int x = 0;
            int y = 0;
            if(IsBasicPalette)
            {
                x = col * (_colorBoxUnit + _hSpace) + _marginLeft;
                y = row == 0 ? _marginTop : _marginTop2 + (row - 1) * _colorBoxUnit;
            }
            else
            {
                x = _marginLeft + col * _swatchCellSize;
                if(row >= 0 && row < _swatchRowTops.Count)
                {
                    y = _swatchRowTops[row];
                }
            }
            return new Point(x, y);
        }

        protected override void DrawColorBoxes(Graphics g)
        {
            if(IsBasicPalette)
            {
                DrawBasicPalette(g);
            }
            else
            {
                DrawSwatches(g);
            }
        }

        protected override void GetSelectedBox(int xMouse, int yMouse, out int row, out int col)
        {
            if(IsBasicPalette)
            {
                GetSelectedBoxForBasicPalette(xMouse, yMouse, out row, out col);
            }
            else
            {
                GetSelectedBoxForSwatches(xMouse, yMouse, out row, out col);
            }
        }

        protected override bool IsPositionValid(int row, int col)
        {
            bool isValid = false;
            if(IsBasicPalette)
            {
                return base.IsPositionValid(row, col);
            }

            int group;
            int index;
            _swatchCellController.FindColorIndex(row, col, out group, out index);
            // The cell is valid only if the controller's group and index for it name a swatch that
            // _currentPalette accepts.
            isValid = _currentPalette.IsValidSwatch(group, index);
            return isValid;
        }

        public override bool GetColorAtMousePosition(int x, int y, out Color cr)
        {
            bool isValid = false;
            cr = Color.Black;
            if(IsBasicPalette)
            {
                isValid = base.GetColorAtMousePosition(x, y, out cr);
            }
            else
            {
                int row;
                int col;
                // Uses row tops from an earlier DrawSwatches; the result is Black and false when
                // the point falls on no swatch.
                GetSelectedBoxForSwatches(x, y, out row, out col);
                ColorSwatch swatch = GetSwatchOnCell(row, col);
                if(swatch != null)
                {
                    cr = swatch.GetDotNetColor();
                    isValid = true;
                }
            }

            return isValid;
        }

        protected override void DrawColorName(Graphics g)
        {
            // The name is drawn at y = PreferredHeight - 16; with a basic preferred height of 116
            // the text starts at y 100.
            if (_systemColorPalettes.ShowColorName == false) return;

            int rowSel;
            int colSel;
            // The stored selection index becomes a grid cell; nothing is drawn if that cell is not
            // valid.
            FromIndex(_indexSelectedColor, out rowSel, out colSel);
            if (IsPositionValid(rowSel, colSel))
            {
                string displayName = string.Empty;
                if (CurrentPaletteType == ColorPaletteType.Basic)
                {
                    System.Drawing.Color cr = GetColorByIndex(_indexSelectedColor);
                    displayName = GetDisplayStringForColor(cr);
                }
                else
                {
                    ColorSwatch swatch = GetSwatchOnCell(rowSel, colSel);
                    displayName = GetDisplayStringForSwatch(swatch);
                }
                int x = _marginLeft;
                int y = _preferredHeight - _colorNamePanelHeight;
                int width = _preferredWidth;
                int height = _colorNamePanelHeight;
                if (!string.IsNullOrWhiteSpace(displayName))
                {
                    CheckColorNameFont();
                    UtilDrawing.DrawText(g, displayName, x, y, Color.Gray, _fontColorName);
                }
            }
        }

        /// <summary>
        /// 将数据结构中保存的色块绘制出来
        /// </summary>
        /// <param name="g"></param>
        private void DrawBasicPalette(Graphics g)
        {
            DrawColorRow(g, 0, true);
            for (int row = 1; row < _nRows; ++row)
            {
                DrawColorRow(g, row, false);
            }

            // Each column of rows 1 to 5 gets one frame of height _colorBoxUnit*(_nRows-1), which
            // is five units here.
            Rectangle rcFrame = new Rectangle();
            for (int col = 0; col < _nCols; ++col)
            {
                rcFrame.X = col * (_colorBoxUnit + _hSpace) + _marginLeft;
                rcFrame.Y = _marginTop2;
                rcFrame.Width = _colorBoxUnit;
                rcFrame.Height = _colorBoxUnit * (_nRows - 1);
                DrawRect(g, _cellBorderColor, rcFrame);
            }
        }

        private void DrawSwatches(Graphics g)
        {
            int rows = _swatchCellController.Rows;
            int cols = _swatchCellController.Cols;
            int width = _swatchCellController.CellWidth;
            int height = _swatchCellController.CellHeight;

            // Every row's top is recorded, spacing rows too, so indices into _swatchRowTops equal
            // grid rows. With 15-pixel cells and rows swatch, spacing, swatch starting at T, the
            // tops are T, T+15 and T+18.
            int y = _marginTop;
            _swatchRowTops.Clear();
            for(int row=0; row<rows; ++row)
            {
                _swatchRowTops.Add(y);
                if(_swatchCellController.IsGroupSpacing(row))
                {
                    y += _swatchCellController.GroupSpacing;
                    continue;
                }

                int x = _marginLeft;
                for(int col=0; col<cols; ++col)
                {
                    int groupIndex;
                    int swatchIndex;
                    _swatchCellController.FindColorIndex(row, col, out groupIndex, out swatchIndex);

                    // A negative index ends drawing for the rest of this row.
                    if(groupIndex < 0 || swatchIndex < 0)
                    {
                        break;
                    }
                    DrawSwatch(g, groupIndex, swatchIndex, x, y, width, height);
                    x += width;
                }

                y += height;
            }
        }

        private void DrawSwatch(Graphics g, int groupIndex, int swatchIndex, int x, int y, int cellWidth, int cellHeight)
        {
            if (groupIndex < 0 || swatchIndex < 0) return;
            ColorSwatch swatch = _currentPalette.GetColorSwatch(groupIndex, swatchIndex);
            if (swatch == null) return;
            Rectangle rect = new Rectangle(x, y, cellWidth, cellHeight);
            var color = swatch.GetDotNetColor();
            UtilDrawing.FillRectangle(g, rect, color);
            UtilDrawing.DrawRectangleFrame(g, rect, _cellBorderColor);
        }

        private void GetSelectedBoxForBasicPalette(int xMouse, int yMouse, out int row, out int col)
        {
            // Holds the unshifted y, because yMouse is reduced below and the lower band must be
            // measured from the original position.
            int xMouseCopy = yMouse;
            row = -1;
            col = -1;
            yMouse -= _marginTop;
            if (yMouse < 0)
            {
                row = -1;
            }
            else if (yMouse >= 0 && yMouse < _colorBoxUnit)
            {
                row = 0;
            }
            else
            {
                yMouse = xMouseCopy - _marginTop2;
                if (yMouse >= 0 && yMouse < _colorBoxUnit * (_nRows - 1))
                    row = yMouse / _colorBoxUnit + 1;
            }

            // The shift by half the spacing splits each gap between neighbouring boxes. With left
            // margin 4, spacing 2 and box 15, x 20 becomes 17, and 17/17 gives col 1.
            xMouse -= (_marginLeft - _hSpace / 2);
            if (xMouse >= 0 && xMouse < _nCols * _colorBoxUnit + _nCols * _hSpace)
                col = xMouse / (_colorBoxUnit + _hSpace);
        }

        /// <summary>
        /// Takes the row before the first recorded top that is at or below the pointer. A y exactly
        /// on a row's top therefore belongs to the row before, and a y at or above the first top
        /// gives -1. With tops 5, 20, 23 and 15-pixel cells, y 21 gives row 1 and y 30 gives row 2
        /// through the last-row check. Columns are not bounded here.
        /// </summary>
        private void GetSelectedBoxForSwatches(int xMouse, int yMouse, out int row, out int col)
        {
            row = -1;
            col = -1;
            int n = 0;
            foreach(int y in _swatchRowTops)
            {
                if(yMouse <= y)
                {
                    row = n - 1;
                    break;
                }

                n++;
            }

            if(row < 0 && _swatchRowTops.Count > 0 
                       && yMouse > _swatchRowTops[_swatchRowTops.Count - 1]
                       && yMouse <= _swatchRowTops[_swatchRowTops.Count - 1] + _swatchCellController.CellHeight)
            {
                row = _swatchRowTops.Count - 1;
            }

            if(row >= 0)
            {
                col = (xMouse - _marginLeft) / _swatchCellController.CellWidth;
            }
        }

        /// <summary>
        /// Maps a grid cell to a swatch through the controller's group and index; callers treat
        /// null as no swatch.
        /// </summary>
        private ColorSwatch GetSwatchOnCell(int row, int col)
        {
            int groupIndex;
            int swatchIndex;
            _swatchCellController.FindColorIndex(row, col, out groupIndex, out swatchIndex);
            return _currentPalette.GetColorSwatch(groupIndex, swatchIndex);
        }

        private string GetDisplayStringForColor(Color cr)
        {
            // For example "RGB(255,0,0)".
            return string.Format("RGB({0},{1},{2})", cr.R, cr.G, cr.B);
        }

        private string GetDisplayStringForSwatch(ColorSwatch swatch)
        {
            string name = string.Empty;
            if(swatch != null)
            {
                if(!string.IsNullOrWhiteSpace(swatch.Name))
                {
                    // A named swatch shows as "Name, RGB(r,g,b)", an unnamed one as the RGB part
                    // only.
                    name = swatch.Name + ", " + GetDisplayStringForColor(swatch.GetDotNetColor());
                }
                else
                {
                    name = GetDisplayStringForColor(swatch.GetDotNetColor());
                }
            }

            return name;
        }

        /// <summary>
        /// Created on first use and kept for later draws until Dispose releases it.
        /// </summary>
        private void CheckColorNameFont()
        {
            if(_fontColorName == null)
            {
                _fontColorName = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The font is released only on an explicit Dispose, not when called from a finalizer.
            if(disposing)
            {
                if(_fontColorName != null)
                {
                    _fontColorName.Dispose();
                    _fontColorName = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
