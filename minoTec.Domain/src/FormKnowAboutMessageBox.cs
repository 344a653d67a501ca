/*
 * Shows a message with an OK button and a "do not show again" box; the caller sets the text with
 * SetText, shows the dialog, then reads IsDoNotShowAgainChecked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    /// <summary>
    /// An information message with a "do not show again" box.
    /// </summary>
    internal class FormKnowAboutMessageBox : Form
    {
        #region private members

        private Label _lblMessage;
        private CheckBox _cboxDoNotShowAgain;

        #endregion

        #region constructors

        public FormKnowAboutMessageBox()
        {
            InitializeComponent();
        }

        #endregion

        #region properties

        public bool IsDoNotShowAgainChecked
        {
            get { return _cboxDoNotShowAgain.Checked; }
        }

        #endregion

        #region public methods

        public void SetText(string text)
        {
            _lblMessage.Text = text;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Enter and Escape both act as OK, so the box is the only choice the caller gets back.
        /// </summary>
        private void InitializeComponent()
        {
            _lblMessage = new Label();
            _cboxDoNotShowAgain = new CheckBox();
            Button btnOK = new Button();
            Panel bottom = new Panel();

            SuspendLayout();

            _lblMessage.Dock = DockStyle.Fill;
            _lblMessage.Padding = new Padding(10);

            _cboxDoNotShowAgain.Text = "Do not show this message again";
            _cboxDoNotShowAgain.AutoSize = true;
            _cboxDoNotShowAgain.Location = new Point(10, 10);

            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Location = new Point(300, 6);

            bottom.Dock = DockStyle.Bottom;
            // The panel has the form's width before the button is placed, so the button keeps
            // its place at the bottom right when the panel docks.
            bottom.Size = new Size(390, 38);
            bottom.Controls.Add(_cboxDoNotShowAgain);
            bottom.Controls.Add(btnOK);

            Controls.Add(_lblMessage);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(390, 160);
            Name = "FormKnowAboutMessageBox";
            ResumeLayout(false);
        }

        #endregion
    }
}
