using System;
using System.Drawing;
using System.Windows.Forms;
namespace minoTec.Utility
{
	/// <summary>
	/// This class represents a special ComboBox.
	/// </summary>
	public class CustomComboBox : ComboBox
	{
		#region Data

		#region Events

		/// <summary>Tells some item is highlighted.</summary>
		public event EventHandler HighLightedItemChanged;

		#endregion

		#endregion

		#region Properties

		/// <summary>Access current highlighted item's index.</summary>
		public int CurrentHighLightedItemIndex
		{
			get { return _currentHighLightedIndex; }
		}

		#endregion

		#region Members

		/// <summary>Current highlighted item index.</summary>
		private int _currentHighLightedIndex = -1;
		/// <summary>The Max item count in dropdown.</summary>
		private const int MAX_ITEM_COUNT = 20;

		#endregion

		#region ctor

		/// <summary>Default ctor.</summary>
		public CustomComboBox()
		{
			// With IntegralHeight off, the dropdown height is not shrunk to show only whole items.
			IntegralHeight = false;
			Sorted = false;
			// OwnerDrawFixed routes every item through OnDrawItem below; in the default draw mode
			// that override would not paint the items.
			DrawMode = DrawMode.OwnerDrawFixed;
			MaxDropDownItems = MAX_ITEM_COUNT;
		}

		#endregion

		/// <summary>Overriden from ComboBox.</summary>
		/// <param name="e">The event data.</param>
		protected override void OnDrawItem( DrawItemEventArgs e )
		{
			// An index of -1 occurs when there is no item to draw, and nothing is painted for it.
			if ( e.Index < 0 )
			{
			}
			else
			{
				string sTxt = GetItemText( e.Index );
				bool bFocused = ( e.State & DrawItemState.Selected ) != 0;
				// The ComboBoxEdit state marks the closed box's own text area, which gets a full
				// fill here; list items use DrawBackground instead.
				if ( ( e.State & DrawItemState.ComboBoxEdit ) != 0 )
				{
					// Control Edit box
					DrawStringInRegion( e.Graphics, bFocused, e.Bounds, sTxt );
					base.OnDrawItem( e );
				}
				else
				{
					// Item in dropdown list box
					e.DrawBackground();

					Color cr = ( bFocused ) ? SystemColors.HighlightText : SystemColors.WindowText;
					this.DrawString( e.Graphics, this.Font, sTxt, e.Bounds.X, e.Bounds.Y, cr );
					// Highlight tracking rides on painting: every repaint of a selected dropdown
					// item raises HighLightedItemChanged, so the event can fire repeatedly for the
					// same index.
					if ( bFocused )
						FireEvent_HighLightedItemChanged( e.Index );
					base.OnDrawItem( e );
				}
			}
		}

		/// <summary>Gets item text by index.</summary>
		/// <param name="index">The item index.</param>
		/// <returns>Text.</returns>
		public string GetItemText( int index )
		{
			// Out-of-range indexes give an empty string instead of throwing.
			string sTxt = "";
			if ( index >= 0 && index < Items.Count )
			{
				sTxt = Items[index].ToString();
			}

			return sTxt;
		}

		#region Private Helpers

		/// <summary>Fills a rectangle.</summary>
		/// <param name="g">Graphics device.</param>
		/// <param name="x">Upper-left corner x.</param>
		/// <param name="y">Upper-left corner y.</param>
		/// <param name="width">Width of rect.</param>
		/// <param name="height">Height of rect.</param>
		/// <param name="cr">Color to fill.</param>
		private void FillRectangle( Graphics g, int x, int y, int width, int height, Color cr )
		{
			// The brush is disposed right after each fill, so no GDI+ brush outlives the call.
			using ( Brush brush = new SolidBrush( cr ) )
			{
				g.FillRectangle( brush, x, y, width, height );
			}
		}

		/// <summary>Draws a String.</summary>
		/// <param name="g">Graphics device.</param>
		/// <param name="ft">Font.</param>
		/// <param name="strTxt">Text to draw.</param>
		/// <param name="x">Draw-position x.</param>
		/// <param name="y">Draw-position y.</param>
		/// <param name="cr">Color to fill.</param>
		private void DrawString( Graphics g, Font ft, string strTxt, int x, int y, Color cr )
		{
			using ( Brush brush = new SolidBrush( cr ) )
			{
				g.DrawString( strTxt, ft, brush, x, y );
			}
		}

		/// <summary>Draws the text in one specific region.</summary>
		/// <param name="g">Graphics device.</param>
		/// <param name="bFocused">Whether is focused.</param>
		/// <param name="r">The region.</param>
		/// <param name="s">The text.</param>
		private void DrawStringInRegion( Graphics g, bool bFocused, Rectangle r, string s )
		{
			if ( bFocused )
			{
				FillRectangle( g, r.X, r.Y, r.Width, r.Height, SystemColors.Highlight );
				DrawString( g, this.Font, s, r.X, r.Y, SystemColors.HighlightText );
			}
			else
			{
				FillRectangle( g, r.X, r.Y, r.Width, r.Height, SystemColors.Window );
				DrawString( g, this.Font, s, r.X, r.Y, SystemColors.WindowText );
			}
		}

		#endregion

		#region Fire Events
		/// <summary>Fires an event so as to tell external that current highlighted item is changed.</summary>
		/// <param name="indexHighLightedItem"></param>
		private void FireEvent_HighLightedItemChanged( int indexHighLightedItem )
		{
			// The index is stored before the event fires so that handlers can read
			// CurrentHighLightedItemIndex.
			_currentHighLightedIndex = indexHighLightedItem;
			if ( HighLightedItemChanged != null )
				HighLightedItemChanged( this, new EventArgs() );
		}
		#endregion
	}
}
