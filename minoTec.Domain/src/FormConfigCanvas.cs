/*
 * Edits the canvas settings and hands them back: UpdateWithData keeps one copy for IsDirty to
 * compare against and one working copy, which CanvasController also holds. Each control change
 * reads all controls into the working copy, lets the controller fit the box to the chosen anchor,
 * then writes the result back into the controls with their change events ignored. The anchor also
 * decides which of position and size can be typed. Init has to come before UpdateWithData so the
 * controller knows the image size used to test anchors, and OK checks the box against the image
 * before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// Sets the canvas: its box over the image (typed, or anchored to a side, a corner or the
    /// centre of the image through CanvasController) and its background colour or transparency.
    /// The box is in image pixels, with the image's top-left corner at (0, 0).
    /// </summary>
    internal class FormConfigCanvas : Form
    {
        #region private members

        private IPicBox _picBox;
        private IPicDocument _picDoc;
        /// <summary>
        /// Working copy; the controller gets this same instance in the constructor, so it is filled
        /// with CopyFrom and never replaced.
        /// </summary>
        private CanvasSettings _data = new CanvasSettings();
        /// <summary>
        /// Copy of the settings first given, used only by IsDirty.
        /// </summary>
        private CanvasSettings _dataOrg = new CanvasSettings();
        private CanvasController _canvasController;
        /// <summary>
        /// Set while code writes into the controls, so OnControlChanged ignores those writes.
        /// </summary>
        private bool _changedByCode;

        private NumericUpDown _spinX;
        private NumericUpDown _spinY;
        private NumericUpDown _spinWidth;
        private NumericUpDown _spinHeight;
        private ComboBox _cboxAnchor;
        private ComboDropList _anchors;
        private CheckBox _cboxTransparent;
        private Button _btnBackColor;
        private Button _btnOK;
        private Button _btnCancel;

        #endregion

        #region constructors

        public FormConfigCanvas()
        {
            InitializeComponent();
            // Built after the controls and on _data before anything fills it; Init later gives it
            // the image size.
            _canvasController = new CanvasController(_data);

            _anchors = new ComboDropList();
            _anchors.Init(_cboxAnchor);
            _anchors.AddItem((int)AnchorPosition.None, Resources.FormConfigCanvas_AnchorNone);
            _anchors.AddItem((int)AnchorPosition.LeftTop, Resources.FormConfigCanvas_AnchorLeftTop);
            _anchors.AddItem((int)AnchorPosition.Top, Resources.FormConfigCanvas_AnchorTop);
            _anchors.AddItem((int)AnchorPosition.RightTop, Resources.FormConfigCanvas_AnchorRightTop);
            _anchors.AddItem((int)AnchorPosition.Left, Resources.FormConfigCanvas_AnchorLeft);
            _anchors.AddItem((int)AnchorPosition.Center, Resources.FormConfigCanvas_AnchorCenter);
            _anchors.AddItem((int)AnchorPosition.Right, Resources.FormConfigCanvas_AnchorRight);
            _anchors.AddItem((int)AnchorPosition.LeftBottom, Resources.FormConfigCanvas_AnchorLeftBottom);
            _anchors.AddItem((int)AnchorPosition.Bottom, Resources.FormConfigCanvas_AnchorBottom);
            _anchors.AddItem((int)AnchorPosition.RightBottom, Resources.FormConfigCanvas_AnchorRightBottom);
        }

        #endregion

        #region properties

        /// <summary>
        /// Whether the settings differ from those handed to UpdateWithData.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // Rectangle compares by value, so moving the box one pixel and back is not dirty.
                return _data.Box != _dataOrg.Box || !_data.BackColor.Equals(_dataOrg.BackColor);
            }
        }

        #endregion

        #region public methods

        public void Init(IPicBox picBox, IPicDocument picDoc)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _canvasController.Init(ImageSize);
        }

        public void UpdateWithData(CanvasSettings data)
        {
            _dataOrg.CopyFrom(data);
            _data.CopyFrom(data);

            // The anchor shown is the first one the box already fits, else none (typed).
            AnchorPosition anchor = AnchorPosition.None;
            // A box fitting several anchors shows the first in this order: centre, then the
            // corners, then the sides.
            foreach (AnchorPosition item in new AnchorPosition[] { AnchorPosition.Center, AnchorPosition.LeftTop,
                AnchorPosition.RightTop, AnchorPosition.LeftBottom, AnchorPosition.RightBottom, AnchorPosition.Top,
                AnchorPosition.Bottom, AnchorPosition.Left, AnchorPosition.Right })
            {
                if (_canvasController.IsConvasBoxGoodForAnchor(_data.Box, item))
                {
                    anchor = item;
                    break;
                }
            }

            // The spins still hold old values here; without the flag the combo's change event
            // would read them into _data and overwrite the box just copied in.
            _changedByCode = true;
            _anchors.CurrentItemInt = (int)anchor;
            _changedByCode = false;
            UpdateUI();
        }

        public void CollectData(CanvasSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        #endregion

        #region private methods

        private Size ImageSize
        {
            // Empty when Init has not supplied a picture box; OK then skips the test for covering
            // the image.
            get { return _picBox == null ? Size.Empty : _picBox.ImageSize; }
        }

        /// <summary>
        /// OK has no DialogResult of its own, so the dialog closes with OK only after
        /// _btnOK_Click's checks; X and Y accept negatives down to -100000 so the box can start
        /// left of or above the image.
        /// </summary>
        private void InitializeComponent()
        {
            _spinX = NewSpin(-100000);
            _spinY = NewSpin(-100000);
            _spinWidth = NewSpin(1);
            _spinHeight = NewSpin(1);
            _cboxAnchor = new ComboBox();
            _cboxTransparent = new CheckBox();
            _btnBackColor = new Button();
            _btnOK = new Button();
            _btnCancel = new Button();
            TableLayoutPanel table = new TableLayoutPanel();
            FlowLayoutPanel buttons = new FlowLayoutPanel();

            SuspendLayout();

            _cboxAnchor.DropDownStyle = ComboBoxStyle.DropDownList;
            _cboxAnchor.SelectedIndexChanged += OnControlChanged;

            _cboxTransparent.Text = "Transparent";
            _cboxTransparent.AutoSize = true;
            _cboxTransparent.CheckedChanged += OnControlChanged;

            _btnBackColor.Size = new Size(60, 23);
            _btnBackColor.Click += _btnBackColor_Click;

            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            table.Controls.Add(new Label { Text = "Width:", AutoSize = true }, 0, 0);
            table.Controls.Add(_spinWidth, 1, 0);
            table.Controls.Add(new Label { Text = "Height:", AutoSize = true }, 0, 1);
            table.Controls.Add(_spinHeight, 1, 1);
            table.Controls.Add(new Label { Text = "Anchor:", AutoSize = true }, 0, 2);
            table.Controls.Add(_cboxAnchor, 1, 2);
            table.Controls.Add(new Label { Text = "X:", AutoSize = true }, 0, 3);
            table.Controls.Add(_spinX, 1, 3);
            table.Controls.Add(new Label { Text = "Y:", AutoSize = true }, 0, 4);
            table.Controls.Add(_spinY, 1, 4);
            table.Controls.Add(new Label { Text = "Background:", AutoSize = true }, 0, 5);
            table.Controls.Add(_btnBackColor, 1, 5);
            table.Controls.Add(_cboxTransparent, 1, 6);

            _btnOK.Text = "OK";
            _btnOK.Click += _btnOK_Click;
            _btnCancel.Text = "Cancel";
            _btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.Add(_btnCancel);
            buttons.Controls.Add(_btnOK);

            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = _btnOK;
            CancelButton = _btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 260);
            Name = "FormConfigCanvas";
            Text = "Canvas";
            ResumeLayout(false);
        }

        private NumericUpDown NewSpin(int minimum)
        {
            NumericUpDown spin = new NumericUpDown();
            spin.Minimum = minimum;
            spin.Maximum = 100000;
            // Every spin shares the one change handler, which reads all controls together.
            spin.ValueChanged += OnControlChanged;
            return spin;
        }

        private void UpdateUI()
        {
            _changedByCode = true;
            try
            {
                Rectangle box = _data.Box;
                // Width and height below 1 show as 1, so an empty box displays as 1 by 1, and
                // _data takes that size at the next control change that reads the spins back.
                _spinWidth.Value = Math.Max(_spinWidth.Minimum, box.Width);
                _spinHeight.Value = Math.Max(_spinHeight.Minimum, box.Height);
                _spinX.Value = box.X;
                _spinY.Value = box.Y;
                _btnBackColor.BackColor = SimpleColor.GetBaseColor(_data.BackColor);
                _cboxTransparent.Checked = _data.IsTransparent;
                SetControlStatus();
            }
            finally
            {
                _changedByCode = false;
            }
        }

        private void SetControlStatus()
        {
            bool changeLeft, changeTop, changeWidth, changeHeight;
            // For the chosen anchor the controller reports which of left, top, width and height
            // stay free to type; the others are disabled.
            _canvasController.DetermineAvailabilityForAnchor((AnchorPosition)_anchors.CurrentItemInt,
                out changeLeft, out changeTop, out changeWidth, out changeHeight);
            _spinX.Enabled = changeLeft;
            _spinY.Enabled = changeTop;
            _spinWidth.Enabled = changeWidth;
            _spinHeight.Enabled = changeHeight;
            _btnBackColor.Enabled = !_cboxTransparent.Checked;
        }

        private void CollectDataFromUI()
        {
            // The typed box is stored first; the controller, passed only the anchor, works on the
            // _data it holds and can move or resize that box to fit.
            _data.Box = new Rectangle((int)_spinX.Value, (int)_spinY.Value, (int)_spinWidth.Value, (int)_spinHeight.Value);
            _canvasController.UpdateCanvasSizeWithAnchor((AnchorPosition)_anchors.CurrentItemInt);
            if (_cboxTransparent.Checked)
            {
                _data.IsTransparent = true;
            }
            else if (_data.BackColor.Alpha == 0)
            {
                // Leaving transparency makes the chosen colour opaque.
                _data.BackColor.Alpha = 255;
            }
        }

        private void OnControlChanged(object sender, EventArgs e)
        {
            try
            {
                if (_changedByCode)
                {
                    return;
                }

                // Collect, then redraw: the redraw shows any change the anchor made to the box and
                // updates which controls are enabled.
                CollectDataFromUI();
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnBackColor_Click(object sender, EventArgs e)
        {
            try
            {
                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = SimpleColor.GetBaseColor(_data.BackColor);
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        _data.BackColor.SetColor(dlg.Color);
                        UpdateUI();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// A canvas that covers none of the image is refused; one smaller than the image, which
        /// crops it, needs the user's yes.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the controls again so the checks use the values shown now.
                CollectDataFromUI();

                Size image = ImageSize;
                Rectangle imageBox = new Rectangle(Point.Empty, image);
                // Example: for an 800 by 600 image, a box at (900, 0) sized 100 by 100 misses the
                // image and is refused, while one at (0, 0) sized 400 by 600 overlaps without
                // containing it, so the user is asked; with no image size the overlap test is
                // skipped.
                if (!image.IsEmpty && !imageBox.IntersectsWith(_data.Box))
                {
                    UtilMsgBox.ShowErrorMsg(Resources.FormConfigCanvas_ErrorCoverNoImage);
                    return;
                }

                if (!_data.Box.Contains(imageBox)
                    && UtilMsgBox.ShowConfirmMsg2(Resources.FormConfigCanvas_ConfirmSmallCanvas) != DialogResult.Yes)
                {
                    return;
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion
    }
}
