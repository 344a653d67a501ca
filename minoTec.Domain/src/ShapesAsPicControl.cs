/*
 * Edits a private copy of the save-as-picture settings. SetData copies values in, UpdateUI pushes
 * them to the controls, each user edit copies all the controls back and raises DataChanged, and
 * GetData copies the result out. SetData does not touch the controls, so UpdateUI has to follow
 * it. The _changedByCode flag, set only while UpdateUI runs, keeps the change events raised by its
 * own writes from being collected as user edits. The background colour is not read from any
 * control; only the colour button's dialog changes it, directly in the copy.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Options page for saving shapes as a picture: the margin around the shapes, the background
    /// (the canvas colour, a colour of its own, or transparent) and the default image type.
    /// </summary>
    public class ShapesAsPicControl : UserControl
    {
        #region private members

        /// <summary>
        /// Callers' objects are never kept; values move in and out only through CopyFrom.
        /// </summary>
        private ShapeAsPictureSettings _data = new ShapeAsPictureSettings();
        /// <summary>
        /// Without this flag, the first assignment in UpdateUI would fire OnControlChanged and
        /// collect the other controls' old values into _data before they were set.
        /// </summary>
        private bool _changedByCode;

        private NumericUpDown _spinMargin;
        private CheckBox _cboxUseCanvasBackColor;
        private CheckBox _cboxTransparent;
        private Button _btnBackColor;
        private ComboBox _cboxImageType;
        /// <summary>
        /// Entries carry the ImageType value as an integer id, so the order they are listed in need
        /// not follow the enum.
        /// </summary>
        private ComboDropList _imageTypes;

        #endregion

        public event EventHandler DataChanged;

        #region constructors

        public ShapesAsPicControl()
        {
            InitializeComponent();

            // This must come after InitializeComponent, because Init needs the combo box it
            // creates.
            _imageTypes = new ComboDropList();
            _imageTypes.Init(_cboxImageType);
            _imageTypes.AddItem((int)ImageType.Png, "PNG");
            _imageTypes.AddItem((int)ImageType.Jpeg, "JPEG");
            _imageTypes.AddItem((int)ImageType.Bmp, "BMP");
            _imageTypes.AddItem((int)ImageType.Gif, "GIF");
            _imageTypes.AddItem((int)ImageType.Tiff, "TIFF");
        }

        #endregion

        #region public methods

        /// <summary>
        /// Only the copy changes; call UpdateUI afterwards to show the values.
        /// </summary>
        public void SetData(ShapeAsPictureSettings data)
        {
            _data.CopyFrom(data);
        }

        public void GetData(ShapeAsPictureSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        public void UpdateUI()
        {
            _changedByCode = true;
            try
            {
                // One value sets all four sides; the left one stands for them.
                _spinMargin.Value = Math.Max(_spinMargin.Minimum, Math.Min(_spinMargin.Maximum, (decimal)_data.Margin.Left));
                _cboxUseCanvasBackColor.Checked = _data.UseCanvasBackColor;
                _cboxTransparent.Checked = _data.IsBackgroundTransparent;
                _btnBackColor.BackColor = SimpleColor.ToDotNetColor(_data.BackColor);
                _imageTypes.CurrentItemInt = (int)_data.DefaultImageType;
                // The enabled states depend on the check boxes set just above, so this runs last.
                SetControlStatus();
            }
            finally
            {
                // Clearing the flag in finally means that if a setter throws, later user edits are
                // still collected rather than ignored.
                _changedByCode = false;
            }
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _spinMargin = new NumericUpDown();
            _cboxUseCanvasBackColor = new CheckBox();
            _cboxTransparent = new CheckBox();
            _btnBackColor = new Button();
            _cboxImageType = new ComboBox();
            TableLayoutPanel table = new TableLayoutPanel();

            SuspendLayout();

            _spinMargin.Minimum = 0;
            _spinMargin.Maximum = 1000;
            _spinMargin.ValueChanged += OnControlChanged;

            _cboxTransparent.Text = "Transparent background";
            _cboxTransparent.AutoSize = true;
            _cboxTransparent.CheckedChanged += OnControlChanged;

            _cboxUseCanvasBackColor.Text = "Use the canvas colour";
            _cboxUseCanvasBackColor.AutoSize = true;
            _cboxUseCanvasBackColor.CheckedChanged += OnControlChanged;

            _btnBackColor.Size = new Size(60, 23);
            _btnBackColor.Click += _btnBackColor_Click;

            _cboxImageType.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboxImageType.SelectedIndexChanged += OnControlChanged;

            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.AutoSize = true;
            table.Controls.Add(new Label { Text = "Margin (pixels):", AutoSize = true }, 0, 0);
            table.Controls.Add(_spinMargin, 1, 0);
            table.Controls.Add(_cboxTransparent, 0, 1);
            table.SetColumnSpan(_cboxTransparent, 2);
            table.Controls.Add(_cboxUseCanvasBackColor, 0, 2);
            table.SetColumnSpan(_cboxUseCanvasBackColor, 2);
            table.Controls.Add(new Label { Text = "Background colour:", AutoSize = true }, 0, 3);
            table.Controls.Add(_btnBackColor, 1, 3);
            table.Controls.Add(new Label { Text = "Default image type:", AutoSize = true }, 0, 4);
            table.Controls.Add(_cboxImageType, 1, 4);

            Controls.Add(table);
            Name = "ShapesAsPicControl";
            Size = new Size(400, 200);
            ResumeLayout(false);
        }

        /// <summary>
        /// A transparent background needs no colour; the own colour only counts when the canvas
        /// colour is not used.
        /// </summary>
        private void SetControlStatus()
        {
            _cboxUseCanvasBackColor.Enabled = !_cboxTransparent.Checked;
            _btnBackColor.Enabled = !_cboxTransparent.Checked && !_cboxUseCanvasBackColor.Checked;
        }

        private void CollectData()
        {
            // BackColor is not gathered here; _btnBackColor_Click writes it straight into _data.
            _data.Margin.Set((float)_spinMargin.Value);
            _data.UseCanvasBackColor = _cboxUseCanvasBackColor.Checked;
            _data.IsBackgroundTransparent = _cboxTransparent.Checked;
            _data.DefaultImageType = (ImageType)_imageTypes.CurrentItemInt;
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                // Raised only for user edits, because OnControlChanged returns early while
                // UpdateUI runs.
                DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// One handler serves the spin box, both check boxes and the combo. It collects every
        /// control rather than the one that changed, then refreshes the enabled states. For
        /// example, ticking Transparent disables both the canvas-colour box and the colour button.
        /// Errors are shown instead of being passed on to the WinForms event loop.
        /// </summary>
        private void OnControlChanged(object sender, EventArgs e)
        {
            try
            {
                if (_changedByCode)
                {
                    return;
                }
                CollectData();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The chosen colour goes into _data and onto the button at once. CollectData is not
        /// needed, since no other control holds the colour. Cancel changes nothing and raises no
        /// event.
        /// </summary>
        private void _btnBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = SimpleColor.ToDotNetColor(_data.BackColor);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        _data.BackColor.SetColor(dlg.Color);
                        _btnBackColor.BackColor = dlg.Color;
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
