/*
 * Hosts three colour palettes (theme, standard, and custom/recent) in one picker and turns their
 * hover and click events into a transient preview colour and a committed current colour. Each
 * palette reports through the same two handlers, which keep only one palette showing a highlight
 * and then raise TransientDataChanged or DataChanged. SetColors feeds in the palette set and
 * recent colours, then calls ArrangeLayout. ArrangeLayout shows or hides the standard and recent
 * sections and pins the control's size to the sum of the visible sections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
	public partial class ColorPickerControl : UserControl
	{
		#region Declarations, Constructor etc
		/// <summary>
		/// Number of entries in _colorPalettes; every loop over the palettes uses this constant
		/// rather than the array length.
		/// </summary>
		private const int COLOR_PANEL_NUM = 3;
		private const int BASIC_PALETTE_WIDTH = 176;
		private const int DEFAULT_THEME_PANEL_HEIGHT = 84;

		ThemeColorPanel	_crPaletteTheme;
		StandardColorPanel	_crPaletteStandard;
		CustomColorPanel	_crPaletteCustomRecent;
	
		Color			_currentColor;
		Color			_transientColor;			// color currently mouse over
		ColorPanel				_panelSelectedColor;	// Only one panel color can have the selection

		/// <summary>
		/// Ordered theme, standard, recent; SetInitialColor and ContainColor search in this order.
		/// </summary>
		ColorPanel[]	_colorPalettes;
		
		ColorPalettes							_systemColorPalettes;

		public delegate DialogResult ColorPaletteSelectedHandler(ref Color color);

		public Color CurrentColor
		{
			get { return _currentColor; }
			// Setting the current colour also resets the transient colour, so any hover preview
			// starts again from the new value.
			set {_currentColor = value; _transientColor = value;}
		}

		public Color TransientColor
		{
			get { return _transientColor; }
		}

		/// <summary>
		/// Falls back to the basic palette when there are no palettes or no default palette has been
		/// set yet.
		/// </summary>
		ColorPaletteType CurrentPaletteType
		{
			get
			{
				MyColorPalette	currPalette = _systemColorPalettes == null ? null : _systemColorPalettes.DefaultPalette;
				return currPalette == null ? ColorPaletteType.Basic : currPalette.PaletteType;
			}
		}
		bool IsStandardColorPanelVisible
		{
			// This is also true when no palettes or no default palette have been given, because
			// CurrentPaletteType falls back to Basic.
			get { return CurrentPaletteType == ColorPaletteType.Basic ;}
		}
		#endregion

		public event EventHandler DataChanged;
		public event EventHandler TransientDataChanged;
		
		#region lifecycle mgr		
		public ColorPickerControl()
		{
			InitializeComponent();

			// Black is the starting colour until a host sets CurrentColor or a palette is clicked.
			this._currentColor = Color.Black;
			this._transientColor = _currentColor;
			this._crPaletteTheme = new ThemeColorPanel(_panelTheme, BASIC_PALETTE_WIDTH,DEFAULT_THEME_PANEL_HEIGHT);
			this._crPaletteStandard = new StandardColorPanel(_panelStandard);
			this._crPaletteCustomRecent = new CustomColorPanel(_panelCustom);

			this._colorPalettes = new ColorPanel[COLOR_PANEL_NUM];
			this._colorPalettes[0] = this._crPaletteTheme;
			this._colorPalettes[1] = this._crPaletteStandard;
			this._colorPalettes[2] = this._crPaletteCustomRecent;
			
			// All three palettes share the same two handlers; the handlers tell the palettes apart
			// by the sender.
			for (int i = 0; i < COLOR_PANEL_NUM; i++)
			{
				this._colorPalettes[i].TransientColorChanged +=new EventHandler(this.OnTransientColorChanged);
				this._colorPalettes[i].ColorChanged +=new EventHandler(this.OnSelectedColorChanged);
			}
		}

		/// <summary>
		/// Hover path: it moves the single highlight to the palette under the mouse and updates
		/// only the transient colour, leaving CurrentColor untouched.
		/// </summary>
		void OnTransientColorChanged(Object sender, EventArgs e)
		{
			ColorPanel	panelColor = (ColorPanel)sender;
			if (panelColor == null)
				return;

			try
			{
				// Re-hovering the palette that already holds the highlight only needs a repaint.
				// Otherwise the old palette's selection is cleared and redrawn first, so two
				// palettes never show a highlight at once.
				if (_panelSelectedColor == panelColor)
				{
					_panelSelectedColor.Redraw();
				}
				else
				{
					if (_panelSelectedColor != null)
					{
						_panelSelectedColor.ClearSelectedColor();
						_panelSelectedColor.Redraw();
					}

					panelColor.Redraw();
					_panelSelectedColor = panelColor;
				}

				UpdateTransientColorFromPanel(panelColor);

				FireEvent_TransientDataChanged();
			}
			catch (Exception ex)
			{
				// Errors from redraw or listeners are handed to LogHelper.ShowError instead of
				// propagating out of the palette's event.
				LogHelper.ShowError(ex);
			}
		}

		void OnSelectedColorChanged(Object sender, EventArgs e)
		{
			ColorPanel	panelColor = (ColorPanel)sender;
			if (panelColor == null)
				return;

			try
			{
				UpdateCurrentColorFromPanel(panelColor);
				// A click commits the colour, so the preview is brought back in line with the
				// committed value.
				_transientColor = _currentColor;
				FireEvent_DataChanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}
		
		#endregion
		
		/// <summary>
		/// All initial-colour marks are cleared first. Then only the first palette (theme,
		/// standard, recent) whose SetInitialColor returns true keeps the mark, so a colour present
		/// in two palettes is marked once.
		/// </summary>
		public void SetInitialColor(Color initialColor)
		{
            for (int i = 0; i < COLOR_PANEL_NUM; i++)
			{
				this._colorPalettes[i].ClearInitialColor();
			}
			for (int i = 0; i < COLOR_PANEL_NUM; i++)
			{
				if (this._colorPalettes[i].SetInitialColor(initialColor))
					break;
			}
		}

		public bool ContainColor(Color cr)
		{
			for (int i = 0; i < COLOR_PANEL_NUM; i++)
			{
				if( this._colorPalettes[i].ContainColor(cr))
					return true;
			}
			return false;
		}
		
		public void ArrangeLayout()
		{
			_crPaletteTheme.UpdateLayout();
			
			bool	bShowStandard = this.IsStandardColorPanelVisible;
			// The chained assignment both shows the recent section only when it holds at least one
			// colour and records that choice for the height sum below.
			bool	bShowRecent = _panelRecentColors.Visible = _crPaletteCustomRecent.ColorNumbers > 0;

			_panelStandardColors.Visible = bShowStandard;

			int		listTop = _panelThemeColors.Top;
			int		paletteHeightStandard = bShowStandard ? _panelStandardColors.Height : 0;
			int		paletteHeightRecent = bShowRecent  ? _panelRecentColors.Height : 0;
            // The theme height uses the palette's preferred height, not the panel's current
            // height, so it follows the number of swatches laid out by UpdateLayout.
            int		paletteHeightTheme = _panelThemeTitle.Height + _crPaletteTheme.PreferredHeight;
            
            // Example: top 0, title 20, theme 84, standard 60 shown, recent hidden gives a height
            // of 164.
            int		panelBasicsTotalHeight = listTop + paletteHeightTheme + paletteHeightStandard + paletteHeightRecent;
			// The size is pinned through Minimum/MaximumSize: a host that sizes the picker to its
			// preferred size (a drop-down menu under Mono) would otherwise undo it.
			Size size = new Size(_crPaletteTheme.PreferredWidth, panelBasicsTotalHeight);
			this.MaximumSize = Size.Empty;
			this.MinimumSize = size;
			this.MaximumSize = size;
			this.Size = size;
		}
			
		public void SetColors(ColorPalettes systemColorPalettes, List<Color> recentColors)
		{
			// The palettes are stored before ArrangeLayout runs, because the layout reads
			// CurrentPaletteType to decide whether the standard section is shown.
			this._systemColorPalettes = systemColorPalettes;
			this._crPaletteTheme.ColorPalettes = systemColorPalettes;

			this._crPaletteCustomRecent.SetRecentColors(recentColors);

			ArrangeLayout();
		}

		/// <summary>
		/// The screen cursor is converted into each palette panel's client coordinates in turn, and
		/// the first palette reporting a swatch wins. On a miss the method returns false with
		/// black.
		/// </summary>
		public bool GetColorAtMousePosition(out Color cr)
		{
			Point	ptScreen = Control.MousePosition;
			Point	pt;
			pt = _panelTheme.PointToClient(ptScreen);
			if (_crPaletteTheme.GetColorAtMousePosition(pt.X, pt.Y, out cr))
				return true;

			pt = _panelStandard.PointToClient(ptScreen);
			if (_crPaletteStandard.GetColorAtMousePosition(pt.X, pt.Y, out cr))
				return true;

			pt = _panelCustom.PointToClient(ptScreen);
			if (_crPaletteCustomRecent.GetColorAtMousePosition(pt.X, pt.Y, out cr))
				return true;

			cr = Color.Black;
			return false;
		}
		#region event handlers
		void FireEvent_TransientDataChanged()
		{
			if (TransientDataChanged != null)
			{
				TransientDataChanged.Invoke(this, new EventArgs());
			}
		}
		
		void FireEvent_DataChanged()
		{
			if (DataChanged != null)
			{
				DataChanged.Invoke(this, new EventArgs());
			}
		}

		void UpdateTransientColorFromPanel(ColorPanel panelColor)
		{
			// A palette without a selected colour, for example once the mouse has left it,
			// previews the committed colour instead.
			Color transientColor = panelColor.HasSelectedColor ? panelColor.SelectedColor : _currentColor;
			_transientColor = transientColor;
		}
		
		void UpdateCurrentColorFromPanel(ColorPanel panelColor)
		{
			Color	currentColor = panelColor.HasSelectedColor ? panelColor.SelectedColor : _currentColor;
			_currentColor = currentColor;
		}
		#endregion
		

	}	//end of class
}	//end of namespace
