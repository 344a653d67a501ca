/*
 * Maps a palette's swatch groups onto a grid of fixed-size cells, and maps between (row, column)
 * and (group, swatch). UpdateLayout first fixes the column count from the width, then builds a
 * table of row runs. Each run is either a group's rows or a one-row spacer between groups. Every
 * lookup walks that table, so UpdateLayout must run before any query and again after the width or
 * the palette changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class ColorSwatchesCellController
	{
		#region Constructor, parameters
		public ColorSwatchesCellController(MyColorPalette data)
		{
			this._data = data;
			_groupRows = new List<GroupRowRelationship>();
		}

		const int DefaultCellWidth = 40;
		const int MinCellWidth = 5;
		const int DefaultCellHeight = 40;
		const int MinCellHeight = 5;
		const int DefaultGroupSpacing = 5;
		const int MinGroupSpacing = 0;
		int _cellWidth = DefaultCellWidth;
		public int CellWidth
		{
			get { return _cellWidth; }
			// Values below 5 are raised to 5; the height and spacing setters clamp the same way
			// (spacing to 0).
			set
			{
				_cellWidth = value;
				if (_cellWidth < MinCellWidth)
				{
					_cellWidth = MinCellWidth;
				}
			}
		}
		int _cellHeight = DefaultCellHeight;
		public int CellHeight
		{
			get { return _cellHeight; }
			set
			{
				_cellHeight = value;
				if (_cellHeight < MinCellHeight)
				{
					_cellHeight = MinCellHeight;
				}
			}
		}
		int _groupSpacing = DefaultGroupSpacing;
		public int GroupSpacing
		{
			get { return _groupSpacing; }
			set
			{
				_groupSpacing = value;
				if (_groupSpacing < MinGroupSpacing)
				{
					_groupSpacing = MinGroupSpacing;
				}
			}
		}

		public int Rows
		{
			get { return this._totalRows; }
		}

		public int Cols
		{
			get { return this._totalCols; }
		}

		bool _hasSpaceForVerticalScrollBar = true;
		public bool HasSpaceForVerticalScrollBar
		{
			get { return _hasSpaceForVerticalScrollBar; }
			set { _hasSpaceForVerticalScrollBar = value; }
		}
		#endregion

		#region General query
		public void UpdateLayout(int layoutWidth)
		{
			// A width narrower than one cell leaves the previous layout in place.
			if(layoutWidth < _cellWidth)
				return;

			DetermineCols(layoutWidth);
			DetermineRows();
		}
		/// <summary>
		/// Walks the runs, adding up their rows until the row falls inside one. For groups of 10, 0
		/// and 5 swatches at 4 columns, the runs are g0:3, spacer:1, g1:0, g2:2. Row 3 returns -1
		/// (spacer), and row 4 returns 2. The group counter advances only on non-spacer runs.
		/// </summary>
		public int FindGroupIndex(int rowIndex)
		{
			int		foundGroupIndex = -1;
			if (IsRowIndexValid(rowIndex))
			{
				int		targetRows = 0;
				int		groupIndex = 0;
				foreach (GroupRowRelationship item in _groupRows)
				{
					bool	spacing = IsGroupSpacing(item);
					targetRows += item.Rows;
					if (rowIndex < targetRows)
					{
						foundGroupIndex = spacing ? -1 : groupIndex;
						break;
					}
					else if(!spacing)
					{
						groupIndex++;
					}
				}
			}
			return foundGroupIndex;
		}

		public bool IsGroupSpacing(int rowIndex)
		{
			return FindGroupIndex(rowIndex) < 0;
		}

		/// <summary>
		/// Example with the runs above: row 4, column 1 is group 2, base row 4, swatch 1*4+1 = 1.
		/// Row 5, column 1 gives swatch 5, which is past the group's 5 swatches and so returns -1.
		/// </summary>
		public void FindColorIndex(int rowIndex, int colIndex, out int groupIndex, out int colorSwatchIndex)
		{
			colorSwatchIndex = -1;
			groupIndex = FindGroupIndex(rowIndex);
			if (groupIndex >= 0)
			{
				ColorSwatchGroup	group = _data.SwatchGroups[groupIndex];
				int		baseRowIndex = CalRowIndexForGroup(groupIndex);
				int		swatchIndex = (rowIndex - baseRowIndex) * Cols + colIndex;
				if (swatchIndex >= 0 && swatchIndex < group.Count)
				{
					colorSwatchIndex = swatchIndex;
				}
			}
		}

        public void CalcSwatchCell(int groupIndex, int colorSwatchIndex, out int rowIndex, out int colIndex)
        {
            rowIndex = -1;
            colIndex = -1;
            if (this._data.IsGroupIndexValid(groupIndex) )
            {
                ColorSwatchGroup group = this._data.SwatchGroups[groupIndex];
                if (colorSwatchIndex >= 0 && colorSwatchIndex < group.Count)
                {
                    // The inverse of FindColorIndex: group 2, swatch 4 at 4 columns lands on row
                    // 4/4+4 = 5, column 0.
                    int     indexRow = CalRowIndexForGroup(groupIndex);
					
					rowIndex = colorSwatchIndex / this._totalCols + indexRow;
                    colIndex = colorSwatchIndex % this._totalCols;
                }
            }
        }

		public int CalcSwatchesHeight()
		{
			int		height = 0;
			for (int rowIndex = 0; rowIndex < this._totalRows; rowIndex++)
			{
				// With the example layout (5 swatch rows, 1 spacer), the default sizes give 5*40 +
				// 5 = 205.
				height += IsGroupSpacing(rowIndex) ? this._groupSpacing : this._cellHeight;
			}
			return height;
		}
		#endregion

		#region Helpers
		void DetermineCols(int layoutWidth)
		{
			// The scroll bar width is reserved up front so the column count does not change when a
			// scroll bar appears. At least one column is always kept.
			int		availWidth = _hasSpaceForVerticalScrollBar ? layoutWidth - SystemInformation.VerticalScrollBarWidth : layoutWidth;
			_totalCols = availWidth / _cellWidth;
			if (_totalCols < 1)
				_totalCols = 1;
		}

		void DetermineRows()
		{
			_groupRows.Clear();

			int		groupIndex = 0;
			foreach (ColorSwatchGroup group in _data)
            {
                //each group -> a multiple lines with totalcols columns
                int     rows = (group.Count + this._totalCols - 1) / this._totalCols;
				GroupRowRelationship	item = new GroupRowRelationship(groupIndex++, rows);
				_groupRows.Add(item);

				// An empty group adds no spacer, so two spacers never end up adjacent.
				if (rows > 0)
				{
					AddGroupSpacing();
				}
            }
			//Remove the last item if it is a group spacing
			int		count = _groupRows.Count - 1;
			if (_groupRows.Count > 0 && IsGroupSpacing(_groupRows[count]))
			{
				_groupRows.RemoveAt(count);
			}
			UpdateTotalRows();
		}

		bool IsRowIndexValid(int rowIndex)
		{
			return rowIndex >= 0 && rowIndex < _totalRows;
		}

		void AddGroupSpacing()
		{
			GroupRowRelationship	item = new GroupRowRelationship(-1, 1);
			_groupRows.Add(item);
		}

		void UpdateTotalRows()
		{
			this._totalRows = 0;
			foreach (GroupRowRelationship item in _groupRows)
			{
				this._totalRows += item.Rows;
			}
		}

		bool IsGroupSpacing(GroupRowRelationship item)
		{
			return item.Index < 0;
		}

		/// <summary>
		/// Adds up the rows of every run before the first run of this group; spacers carry index -1
		/// and are counted. For group 2 in the example: 3 + 1 + 0 = 4.
		/// </summary>
		int CalRowIndexForGroup(int groupIndex)
		{
			if (groupIndex < 0 || groupIndex >= _data.GroupCount)
			{
				return -1;
			}

			int		targetGroupRow = 0;
			foreach (GroupRowRelationship item in _groupRows)
			{
				if (item.Index < groupIndex)
				{
					targetGroupRow += item.Rows;
				}
				else
				{
					break;
				}
			}
			return targetGroupRow;
		}
		#endregion

		MyColorPalette	_data;

        int	                    _totalRows;
        int	                    _totalCols;
		List<GroupRowRelationship>	_groupRows;
	}
}
