/*
 * Keeps two colour states, the committed colour with its has-colour flag and a previewed
 * (transient) pair, and drives both from a drop-down menu. Each opening copies the committed pair
 * into the preview and refills the hosted picker from SystemEnv's palettes and recent colours.
 * Hovering a palette colour or the "no colour" item changes only the preview. A pick in the
 * picker, the "no colour" item or the custom colour dialog goes through CommitColor, which updates
 * both pairs and closes the menu. The close handler restores the preview and raises DataUnchanged
 * only when nothing was committed since the opening.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Ribbon button choosing a colour. Its drop-down offers an optional "no colour" item, the
    /// colour palettes (ColorPickerControl), "more colours" and the palette configuration. The
    /// chosen colour is painted as a bar on the button. Hovering a colour raises
    /// TransientDataChanged, a pick raises DataChanged, closing without a pick DataUnchanged.
    /// </summary>
    public class SelectColorButton : RibbonMenuButton
    {
        #region Fields

        /// <summary>
        /// The menu is created and owned here and disposed in Dispose; its items and the picker are
        /// reached only through it.
        /// </summary>
        ContextMenuStrip _menu;
        ToolStripMenuItem _itemNoColor;
        ToolStripControlHost _hostPicker;
        ToolStripSeparator _separator;
        ToolStripMenuItem _itemMoreColor;
        ToolStripMenuItem _itemConfigurePalettes;
        ColorPickerControl _picker;

        /// <summary>
        /// Committed pair: it is painted on the button and read by GetCurrentData.
        /// </summary>
        Color _currentColor = Color.Black;
        bool _hasColor = true;
        /// <summary>
        /// Preview pair: it is reset to the committed pair at each opening, at each commit and at a
        /// close without a pick, so it differs only while the menu is open.
        /// </summary>
        Color _transientColor = Color.Black;
        bool _transientHasColor = true;

        /// <summary>
        /// Read only when the menu opens, so a change shows at the next opening.
        /// </summary>
        bool _hasNoColorOption = false;
        string _noColorOptionCaption = "";

        /// <summary>
        /// With these defaults the bar covers a 14 by 3 pixel strip at (4, 15) of the button.
        /// </summary>
        int _colorBarLeft = 4;
        int _colorBarTop = 15;
        int _colorBarWidth = 14;
        int _colorBarHeight = 3;

        /// <summary>
        /// Set once the drop-down's pick has raised DataChanged, so the close does not also raise
        /// DataUnchanged.
        /// </summary>
        bool _dataChangedInMenu;

        #endregion

        /// <summary>
        /// TransientDataChanged fires on each hover change, DataChanged on each commit, and
        /// DataUnchanged on a close with no commit.
        /// </summary>
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        public SelectColorButton()
        {
            // The resource caption is the default; NoColorOptionCaption replaces it and updates
            // the menu item.
            _noColorOptionCaption = Properties.Resources.SelectColorButton_NoColor;

            _picker = new ColorPickerControl();
            // The picker's commit and hover events feed CommitColor and the preview pair.
            _picker.DataChanged += new EventHandler(OnPicker_DataChanged);
            _picker.TransientDataChanged += new EventHandler(OnPicker_TransientDataChanged);

            _menu = new ContextMenuStrip();
            // Without image and check margins the items begin at the menu's left edge, matching
            // the renderer that draws no image margin.
            _menu.ShowImageMargin = false;
            _menu.ShowCheckMargin = false;

            _itemNoColor = new ToolStripMenuItem(_noColorOptionCaption);
            _itemNoColor.Click += new EventHandler(OnItemNoColor_Click);
            _itemNoColor.MouseEnter += new EventHandler(OnItemNoColor_MouseEnter);

            _hostPicker = new ToolStripControlHost(_picker);
            // With AutoSize off, the host keeps the size copied from the picker at each opening.
            _hostPicker.AutoSize = false;
            _hostPicker.Margin = new Padding(0);

            _separator = new ToolStripSeparator();

            _itemMoreColor = new ToolStripMenuItem(Properties.Resources.SelectColorButton_MoreColor);
            _itemMoreColor.Click += new EventHandler(OnItemMoreColor_Click);

            _itemConfigurePalettes = new ToolStripMenuItem(Properties.Resources.SelectColorButton_ConfigurePalettes);
            _itemConfigurePalettes.Click += new EventHandler(OnItemConfigurePalettes_Click);

            // The items show in this order; visibility of the first and last is set at each
            // opening.
            _menu.Items.AddRange(new ToolStripItem[] { _itemNoColor, _hostPicker, _separator, _itemMoreColor, _itemConfigurePalettes });

            this.DropDownControl = _menu;
        }

        #region Properties

        /// <summary>
        /// The chosen colour; setting it also resets the previewed colour.
        /// </summary>
        public Color CurrentColor
        {
            get { return _currentColor; }
            set
            {
                _currentColor = value;
                _transientColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The colour being previewed while the drop-down is open.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color TransientColor
        {
            get { return _transientColor; }
        }

        /// <summary>
        /// False when "no colour" is chosen.
        /// </summary>
        public bool HasColor
        {
            get { return _hasColor; }
            set
            {
                // The preview flag follows, so a set from outside also ends any preview.
                _hasColor = value;
                _transientHasColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether the drop-down offers the "no colour" item.
        /// </summary>
        public bool HasNoColorOption
        {
            get { return _hasNoColorOption; }
            // Only the stored flag changes; the menu item's visibility follows at the next
            // opening.
            set { _hasNoColorOption = value; }
        }

        public string NoColorOptionCaption
        {
            get { return _noColorOptionCaption; }
            set
            {
                // Null becomes an empty caption, and the existing menu item is renamed at once.
                _noColorOptionCaption = value ?? "";
                _itemNoColor.Text = _noColorOptionCaption;
            }
        }

        /// <summary>
        /// Position and size of the bar showing the colour, in the button's coordinates.
        /// </summary>
        public int ColorBarLeft
        {
            get { return _colorBarLeft; }
            // Each bar setter repaints so the bar moves or resizes at once.
            set { _colorBarLeft = value; Invalidate(); }
        }

        public int ColorBarTop
        {
            get { return _colorBarTop; }
            set { _colorBarTop = value; Invalidate(); }
        }

        public int ColorBarWidth
        {
            get { return _colorBarWidth; }
            set { _colorBarWidth = value; Invalidate(); }
        }

        public int ColorBarHeight
        {
            get { return _colorBarHeight; }
            set { _colorBarHeight = value; Invalidate(); }
        }

        #endregion

        #region Data

        /// <summary>
        /// Copies the committed pair into the caller's object; a null object is ignored.
        /// </summary>
        public void GetCurrentData(ColorData data)
        {
            if (data != null)
            {
                data.Color = _currentColor;
                data.HasColor = _hasColor;
            }
        }

        /// <summary>
        /// While the menu is open this reflects the last hover; after a hover on "no colour"
        /// HasColor is false but Color keeps the last previewed colour.
        /// </summary>
        public void GetTransientData(ColorData data)
        {
            if (data != null)
            {
                data.Color = _transientColor;
                data.HasColor = _transientHasColor;
            }
        }

        #endregion

        #region Drop-down

        protected override void OnDropDownControlOpening(object sender, CancelEventArgs e)
        {
            try
            {
                // Cleared so that a close without any pick raises DataUnchanged.
                _dataChangedInMenu = false;
                _transientColor = _currentColor;
                _transientHasColor = _hasColor;

                SystemEnv env = SystemEnv.GetInstance();
                _itemNoColor.Visible = _hasNoColorOption;
                // The palette configuration item is offered only when SystemEnv has a Configure
                // object.
                _itemConfigurePalettes.Visible = env.Configure != null;

                // The picker is refilled at every opening, so palettes and recent colours changed
                // since the last opening are shown.
                _picker.SetColors(env.SystemColorPalettes, env.RecentColors);
                _picker.CurrentColor = _currentColor;
                _picker.SetInitialColor(_currentColor);
                // The host's size is copied only after the picker has been filled.
                _hostPicker.Size = _picker.Size;
            }
            catch (Exception ex)
            {
                // An exception is reported through LogHelper instead of reaching the menu code.
                LogHelper.ShowError(ex);
            }
        }

        protected override void OnDropDownControlClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                base.OnDropDownControlClosed(sender, e);
                if (!_dataChangedInMenu)
                {
                    // The preview ends with the committed colour.
                    _transientColor = _currentColor;
                    _transientHasColor = _hasColor;
                    FireEvent_DataUnchanged();
                }
                // The flag is cleared whichever branch ran, so the next open starts clean.
                _dataChangedInMenu = false;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Commits a colour, closes the drop-down and raises DataChanged.
        /// </summary>
        private void CommitColor(Color cr, bool hasColor)
        {
            // The flag is set before the menu closes, so the close handler skips DataUnchanged and
            // does not reset the preview.
            _dataChangedInMenu = true;
            _currentColor = cr;
            _hasColor = hasColor;
            _transientColor = cr;
            _transientHasColor = hasColor;
            UtilUI.CloseDropDown(_menu);
            Invalidate();
            // DataChanged comes last, so handlers already read the new committed pair and the
            // button has been invalidated.
            FireEvent_DataChanged();
        }

        private void OnPicker_TransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // A hovered palette colour always has a colour, so the preview flag is set back to
                // true after an earlier hover on "no colour".
                _transientColor = _picker.TransientColor;
                _transientHasColor = true;
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnPicker_DataChanged(object sender, EventArgs e)
        {
            try
            {
                CommitColor(_picker.CurrentColor, true);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnItemNoColor_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Only the flag changes; the preview colour keeps its last value.
                _transientHasColor = false;
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnItemNoColor_Click(object sender, EventArgs e)
        {
            try
            {
                // "No colour" keeps the current colour value and clears only the flag, so
                // DrawImage then draws the bar as an outline.
                CommitColor(_currentColor, false);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnItemMoreColor_Click(object sender, EventArgs e)
        {
            try
            {
                // The drop-down is closed before the custom colour dialog opens.
                _menu.Close();
                CustomColorController controller = new CustomColorController(this.FindForm());
                // Only when ChooseCustomColor returns true is the controller's RecentColor
                // committed; otherwise nothing changes.
                if (controller.ChooseCustomColor(_currentColor))
                {
                    CommitColor(controller.RecentColor, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnItemConfigurePalettes_Click(object sender, EventArgs e)
        {
            try
            {
                _menu.Close();
                // Configure is read again at click time and checked for null before use.
                IConfigure configure = SystemEnv.GetInstance().Configure;
                if (configure != null)
                {
                    configure.ConfigColorPalettes();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Painting

        /// <summary>
        /// Paints the image, then the colour bar: filled with the colour, or only outlined when
        /// there is no colour.
        /// </summary>
        protected override void DrawImage(Graphics g)
        {
            base.DrawImage(g);

            // A bar with zero or negative width or height is not drawn.
            if (_colorBarWidth <= 0 || _colorBarHeight <= 0)
            {
                return;
            }
            Rectangle r = new Rectangle(_colorBarLeft, _colorBarTop, _colorBarWidth, _colorBarHeight);
            if (_hasColor)
            {
                // A disabled button shows the colour at a third of its alpha, for example 255
                // becomes 85.
                Color cr = this.Enabled ? _currentColor : Color.FromArgb(_currentColor.A / 3, _currentColor);
                UtilDrawing.FillRectangle(g, r, cr);
            }
            else
            {
                UtilDrawing.DrawRectangleFrame(g, new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1), Color.Gray);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Each raiser calls its event only when it has subscribers.
        /// </summary>
        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposing the menu releases the menu that the constructor created.
            if (disposing && _menu != null)
            {
                _menu.Dispose();
                _menu = null;
            }
            base.Dispose(disposing);
        }
    }
}
