/*
 * Hosts a HotkeyControl and passes SetData and GetData straight through to it. The control
 * refreshes its display when the form loads. The OK button closes the form with OK only while the
 * control reports no error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Edits the global hotkeys of the screen captures; OK is refused while two captures share a
    /// key.
    /// </summary>
    internal class FormScreenCaptureHotkeys : Form
    {
        #region private members

        private HotkeyControl _hotkeyControl;

        #endregion

        #region constructors

        public FormScreenCaptureHotkeys()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        /// <summary>
        /// The hotkeys to edit, and those the reset button restores.
        /// </summary>
        public void SetData(HotkeySettings data, HotkeySettings defaultData)
        {
            _hotkeyControl.SetData(data, defaultData);
        }

        public void GetData(HotkeySettings data)
        {
            _hotkeyControl.GetData(data);
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _hotkeyControl = new HotkeyControl();
            Button btnOK = new Button();
            Button btnCancel = new Button();
            FlowLayoutPanel buttons = new FlowLayoutPanel();

            SuspendLayout();

            _hotkeyControl.Dock = DockStyle.Fill;

            btnOK.Text = "OK";
            btnOK.Click += _btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 34;
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);

            Controls.Add(_hotkeyControl);
            Controls.Add(buttons);
            CancelButton = btnCancel;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The hotkey control's own size (428x562) above the buttons' row.
            ClientSize = new Size(428, 596);
            Name = "FormScreenCaptureHotkeys";
            Text = "Hotkeys";
            Load += (s, e) => _hotkeyControl.UpdateUI();
            ResumeLayout(false);
        }

        /// <summary>
        /// OK has no DialogResult of its own, so the form stays open while HasError is true; Cancel
        /// and Escape close without this check.
        /// </summary>
        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!_hotkeyControl.HasError)
                {
                    DialogResult = DialogResult.OK;
                    Close();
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
