using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace minoTec.Utility
{
	/// <summary>
	/// This class indicates that user will custom some colors.
	/// </summary>
	public class CustomColorPanel : ColorPanel
	{
		/// <summary>Ctor.</summary>
		/// <param name="panel">The panel control.</param>
		public CustomColorPanel( Panel panel )
			: base( panel )
		{
			// One row of ten placeholder slots; SetRecentColors fills it and narrows the visible
			// column count.
			_colorMatrix = new Color[,]
							{
								 {
									 C(0,0,0), C(0,0,0), C(0,0,0), C(0,0,0), C(0,0,0),
									 C(0,0,0), C(0,0,0), C(0,0,0), C(0,0,0), C(0,0,0)
								 }
							};
		}

		#region Overriden from ColorPanel
		/// <summary>Tests whether the ColorMatrix element is valid.</summary>
		/// <param name="row">Row.</param>
		/// <param name="col">Column.</param>
		/// <returns>True for valid, false for invalid.</returns>
		protected override bool IsPositionValid( int row, int col )
		{
			// Bounds come from _nRows and _nCols, not from the matrix size, so slots beyond the
			// current recent-color count count as invalid.
			if ( row < 0 || row >= _nRows || col < 0 || col >= _nCols )
				return false;
			return true;
		}

		/// <summary>Draw the specified row.</summary>
		/// <param name="g">Graphics device.</param>
		/// <param name="nRow">The specified row.</param>
		/// <param name="border">Whether draw a border around.</param>
		protected override void DrawColorRow( Graphics g, int nRow, bool border )
		{
			for ( int nCol = 0; nCol < _nCols; nCol++ )
			{
				Point pt = CalcBoxPosition( nRow, nCol );
				DrawColorBox( g, _colorMatrix[nRow, nCol], pt, border );
			}
		}
		#endregion

		/// <summary>Sets the recent color.</summary>
		/// <param name="recentColors">The recent color list.</param>
		public void SetRecentColors( List<Color> recentColors )
		{
			int nCount = recentColors?.Count ?? 0;
			// Set cols count.
			_nCols = ( nCount < 10 ) ? nCount : 10;
			for ( int i = 0; i < _nCols; i++ )
			{
				// Slots past _nCols keep earlier colors but are not drawn, because DrawColorRow
				// stops at _nCols.
				_colorMatrix[0, i] = recentColors[i];
			}
		}
	}
}
