/*
 * Modal single-line text prompt with optional validation. Callers set TextTitle and optionally a
 * validator, show the dialog, and read TextInput once it returns OK. The OK button, or Return in
 * the edit box, passes the text to the validator. A failure shows the validator's message in the
 * red error label and keeps the dialog open, while success sets DialogResult.OK. Exceptions in
 * handlers go to the logger, which may be null.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    public partial class FormInputSimpleText : Form
    {
        #region Accessor

        /// <summary>
        /// When null, every input is accepted.
        /// </summary>
        private IInputValidator _validator;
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

        public IInputValidator Validator
        {
            get
            {
                return _validator;
            }
            set
            {
                _validator = value;
            }
        }

        private ILogger _logger;
        /// <summary>
        /// Write-only; it may be left null, and every handler checks for that before logging.
        /// </summary>
        public ILogger Logger
        {
            set
            {
                _logger = value;
            }
        }

        public string TextInput
        {
            get
            {
                // Trimmed on read, while the validator receives the untrimmed text, so a value
                // that passes with surrounding spaces comes back without them.
                return this._txtEdit.Text.Trim();
            }
            set
            {
                // A null value throws here, since Trim is called on it.
                this._txtEdit.Text = value.Trim();
            }
        }

        #endregion

        #region constructor

        public FormInputSimpleText(ILogger logger, IInputValidator validator)
        {
            InitializeComponent();

            _logger = logger;
            _validator = validator;

            UtilUI.ConfigTextDirection(_txtEdit);
        }

        /// <summary>
        /// No validator is set here, so any text is accepted.
        /// </summary>
        public FormInputSimpleText(ILogger logger)
        {
            InitializeComponent();

            _logger = logger;

            UtilUI.ConfigTextDirection(_txtEdit);
        }

        /// <summary>
        /// This overload and the validator-only one take LogHelper's logger instead of a passed
        /// one.
        /// </summary>
        public FormInputSimpleText()
        {
            InitializeComponent();

            _logger = LogHelper.GetLogger();

            UtilUI.ConfigTextDirection(_txtEdit);
        }

        public FormInputSimpleText(IInputValidator validator)
        {
            InitializeComponent();

            _logger = LogHelper.GetLogger();
            _validator = validator;

            UtilUI.ConfigTextDirection(_txtEdit);
        }

        #endregion

        private void FormInputSimpleText_Load(object sender, EventArgs e)
        {
            try
            {
                this._txtEdit.Focus();

                ClearError();
            }
            catch (Exception ex)
            {
                // some of the unit tests don't init the logger
                if (_logger != null)
                {
                    _logger.ShowError(ex);
                }
            }
        }

        private void FormInputSimpleText_Activated(object sender, EventArgs e)
        {
            try
            {
                // Selecting all on each activation lets the user type straight over the previous
                // text.
                this._txtEdit.SelectAll();
                this._txtEdit.Focus();
            }
            catch (Exception ex)
            {
                // some of the unit tests don't init the logger
                if (_logger != null)
                {
                    _logger.ShowError(ex);
                }
            }
        }

        private void _txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyDown fires before KeyPress, so Return clears the old error before
                // _txtEdit_KeyPress runs validation, which may then show a new one.
                if (e.KeyData == Keys.Return)
                {
                    ClearError();
                }

                UtilUI.ConfigTextDirectionOnInput(_txtEdit);
            }
            catch (Exception ex)
            {
                // some of the unit tests don't init the logger
                if (_logger != null)
                {
                    _logger.ShowError(ex);
                }
            }
        }

        private void _txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The OK button has no DialogResult and the form no AcceptButton, so Return is
                // routed to the OK logic here.
                if (e.KeyChar == '\r')
                {
                    // call the click action of button ok.
                    _btnOK_Click(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // some of the unit tests don't init the logger
                if (_logger != null)
                {
                    _logger.ShowError(ex);
                }
            }
        }
        
        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Stays false if the validator rejects the text or throws, so in both cases the dialog
            // remains open.
            bool isOk = false;
            string errMsg = "";
            try
            {
                if (_validator == null)
                {
                    isOk = true;
                }
                else
                {
                    string data = _txtEdit.Text;
                    if (_validator.IsDataValid(data, out errMsg))
                    {
                        isOk = true;
                    }
                    else
                    {
                        // show error message
                        ShowError(errMsg);

                        // focus on the edit control
                        _txtEdit.SelectAll();
                        _txtEdit.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // some of the unit tests don't init the logger
                if (_logger != null)
                {
                    _logger.ShowError(ex);
                }
            }

            if (isOk)
            {
                // the _btnOK is dialog result OK
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Puts the validator's message into the red label, which stays hidden otherwise.
        /// </summary>
        private void ShowError(string strErr)
        {
            this._lblErr.Text = strErr;
            this._lblErr.Visible = true;
        }

        /// <summary>
        /// Hides the error label; called on load and whenever Return is pressed.
        /// </summary>
        private void ClearError()
        {
            this._lblErr.Text = "";
            this._lblErr.Visible = false;
        }
    }
}
