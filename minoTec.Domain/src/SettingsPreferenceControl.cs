/*
 * Options page that edits a DrawingSettings object in place. SetData stores the caller's object,
 * and UpdateUI copies its values into the check box, font label and colour buttons. Each user edit
 * writes straight back into that object and raises DataChanged. GetData copies into another object
 * only when it is a different instance, since the edits already sit in the stored one. UpdateUI
 * has to be called after SetData for the controls to show the data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Options page for the drawing preferences: whether new shapes take the default shape
    /// settings, and the default font, text colour, line colour and fill colour.
    /// </summary>
    public class SettingsPreferenceControl : UserControl
    {
        #region private members

        /// <summary>
        /// The settings handed in by SetData, edited in place.
        /// </summary>
        private DrawingSettings _data;
        private DialogFactory _dialogFactory;
        private IPicDocument _picDoc;
        private IStyleItemCollection _lineArrowHeads;
        /// <summary>
        /// True while UpdateUI sets the controls, so a CheckedChanged caused by that code is not
        /// taken as a user edit.
        /// </summary>
        private bool _changedByCode;

        private CheckBox _cboxUseDefaultShapeSettings;
        private Button _btnFont;
        private Label _lblFont;
        private Button _btnFontColor;
        private Button _btnLineColor;
        private Button _btnFillColor;

        #endregion

        public event EventHandler DataChanged;

        #region constructors

        public SettingsPreferenceControl()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        internal void Init(DialogFactory dialogFactory, IPicDocument picDoc, IStyleItemCollection lineArrowHeads)
        {
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;
            _lineArrowHeads = lineArrowHeads;
        }

        public void SetData(DrawingSettings data)
        {
            _data = data;
        }

        public void GetData(DrawingSettings data)
        {
            // Skipped when both are the same instance, as the edits are already in it; a null on
            // either side copies nothing.
            if (data != null && _data != null && data != _data)
            {
                data.CopyFrom(_data);
            }
        }

        public void UpdateUI()
        {
            if (_data == null)
            {
                return;
            }

            // Set before the controls change and cleared in finally, so an exception cannot leave
            // later user edits ignored.
            _changedByCode = true;
            try
            {
                _cboxUseDefaultShapeSettings.Checked = _data.UseDefaultShapeSettings;
                // Shows the name and size, for example "Arial, 10".
                _lblFont.Text = string.Format("{0}, {1}", _data.FontName, _data.FontSize);
                _btnFontColor.BackColor = SimpleColor.ToDotNetColor(_data.FontColor);
                _btnLineColor.BackColor = SimpleColor.ToDotNetColor(_data.LineColor);
                _btnFillColor.BackColor = SimpleColor.ToDotNetColor(_data.FillColor);
            }
            finally
            {
                _changedByCode = false;
            }
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _cboxUseDefaultShapeSettings = new CheckBox();
            _btnFont = new Button();
            _lblFont = new Label();
            _btnFontColor = new Button();
            _btnLineColor = new Button();
            _btnFillColor = new Button();
            TableLayoutPanel table = new TableLayoutPanel();

            SuspendLayout();

            _cboxUseDefaultShapeSettings.Text = "New shapes use the default shape settings";
            _cboxUseDefaultShapeSettings.AutoSize = true;
            _cboxUseDefaultShapeSettings.CheckedChanged += _cboxUseDefaultShapeSettings_CheckedChanged;

            _btnFont.Text = "Font...";
            _btnFont.Click += _btnFont_Click;
            _lblFont.AutoSize = true;

            foreach (Button btn in new Button[] { _btnFontColor, _btnLineColor, _btnFillColor })
            {
                btn.Size = new Size(60, 23);
                btn.Click += OnColorButtonClick;
            }

            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.Controls.Add(_cboxUseDefaultShapeSettings, 0, 0);
            table.SetColumnSpan(_cboxUseDefaultShapeSettings, 2);
            table.Controls.Add(_btnFont, 0, 1);
            table.Controls.Add(_lblFont, 1, 1);
            table.Controls.Add(new Label { Text = "Text colour:", AutoSize = true }, 0, 2);
            table.Controls.Add(_btnFontColor, 1, 2);
            table.Controls.Add(new Label { Text = "Line colour:", AutoSize = true }, 0, 3);
            table.Controls.Add(_btnLineColor, 1, 3);
            table.Controls.Add(new Label { Text = "Fill colour:", AutoSize = true }, 0, 4);
            table.Controls.Add(_btnFillColor, 1, 4);

            Controls.Add(table);
            Name = "SettingsPreferenceControl";
            Size = new Size(400, 200);
            ResumeLayout(false);
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void _cboxUseDefaultShapeSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores changes made by UpdateUI and any made before SetData has supplied data.
                if (!_changedByCode && _data != null)
                {
                    _data.UseDefaultShapeSettings = _cboxUseDefaultShapeSettings.Checked;
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnFont_Click(object sender, EventArgs e)
        {
            try
            {
                if (_data == null)
                {
                    return;
                }

                using (FontDialog dlg = new FontDialog())
                {
                    // The dialog opens on the current font; this Font constructor takes the size
                    // in points.
                    dlg.Font = new Font(_data.FontName, _data.FontSize);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        _data.FontName = dlg.Font.Name;
                        _data.FontSize = dlg.Font.Size;
                        // Refreshes the font label before listeners hear of the change.
                        UpdateUI();
                        FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnColorButtonClick(object sender, EventArgs e)
        {
            try
            {
                if (_data == null)
                {
                    return;
                }

                // The sender picks which stored colour to edit, and any other sender falls through
                // to the fill colour. The SimpleColor is then changed in place, so nothing has to
                // be written back into _data.
                SimpleColor color = sender == _btnFontColor ? _data.FontColor
                    : sender == _btnLineColor ? _data.LineColor : _data.FillColor;

                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = SimpleColor.ToDotNetColor(color);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The alpha is kept; the dialog picks the colour only.
                        color.SetBaseColor(dlg.Color);
                        // Repaints the buttons with the new colour, then tells listeners.
                        UpdateUI();
                        FireEvent_DataChanged();
                    }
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
