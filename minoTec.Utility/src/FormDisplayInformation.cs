/*
 * Modal read-only message dialog: callers set TextTitle for the heading label and TextDetails for
 * the read-only text box, then show it. Its single button returns Cancel, also answers Escape, and
 * is centred in the bottom panel on load.
 */
using System;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public partial class FormDisplayInformation : Form
    {
        public string TextTitle
        {
            get
            {
                return this._lblInfo.Text;
            }
            set
            {
                this._lblInfo.Text = value;
            }
        }

        public string TextDetails
        {
            get
            {
                return this._txtBoxInfo.Text;
            }
            set
            {
                this._txtBoxInfo.Text = value;
            }
        }

        public FormDisplayInformation()
        {
            InitializeComponent();
        }

        private void FormDisplayInformation_Load(object sender, EventArgs e)
        {
            try
            {
                // horizontally center _btnOK at bottom of the form.
                UtilUI.HCenterControls(this.panelBottom, this._btnOK);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

    }
}
