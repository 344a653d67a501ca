/*
 * A modal dialog that edits one line of dimension text. The caller sets DimensionText, Load copies
 * it into the text box, and pressing OK or Enter stores the trimmed box text back into that
 * property. A special-symbol button inserts characters into the box. The text direction is worked
 * out on key down and after each insertion, and is exposed as TextRightToLeft.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    public partial class FormDimensionText : Form
    {
        public string DimensionText
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public TextRightToLeft TextRightToLeft
        {
            get { return _rtl; }
        }

        // variable

        private string _text = "";

        /// <summary>
        /// Stays Unknown until ConfigTextDirection runs, which happens only on a key down or a
        /// symbol insertion; just focusing the box does not update it.
        /// </summary>
        private TextRightToLeft _rtl = TextRightToLeft.Unknown;  // 表单输入的文本范围，因为仅仅需要范围，
                                                                   // 省导致了IBlockText接口的引用

        public FormDimensionText()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
        }

        /// <summary>
        /// Hands the symbol settings to the special-character button; Load later calls
        /// UpdateContent on that button.
        /// </summary>
        public void Init(ISpecialCharSymbolSettings specialCharSymbols)
        {
            _btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK carries DialogResult.OK, so the form closes after this handler. Cancel
            // collects nothing, which leaves DimensionText as the caller set it.
            CollectDataFromUI();
        }

        // 限制只能输入单行文本内容
        private void txtBoxDimension_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 限制不能在单行文本中输入换行
            if (e.KeyChar == '\r')
            {
                // 确保成功将变更后的文字发出
                CollectDataFromUI();

                // Enter acts like OK: the text is collected first, and then the result is set so
                // the caller sees OK after Close.
                DialogResult = System.Windows.Forms.DialogResult.OK;

                this.Close();
            }
        }

        private void txtBoxDimension_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ConfigTextDirection();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void txtBoxDimension_Enter(object sender, EventArgs e)
        {
            try
            {
                UtilUI.ConfigTextDirectionOnInput(txtBoxDimension);
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void FormDimensionText_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();

                _btnSpecialCharSymbol.UpdateContent();

                UtilUI.HCenterControls(this, new Control[] { btnOK, btnCancel });
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e)
        {
            try
            {
                char charSpecial = '\0';
                // Inserts only when the button reports a selected symbol; focus then goes back to
                // the text box so typing continues there.
                if (_btnSpecialCharSymbol.TryGetSelectedSymbol(out charSpecial))
                {
                    UtilUI.InsertCharToTextBox(txtBoxDimension, charSpecial);
                    txtBoxDimension.Focus();

                    // 变更特殊字符后会影响文本范围，需要对文本范围进行调整
                    ConfigTextDirection();
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void ConfigTextDirection()
        {
            UtilUI.ConfigTextDirectionOnInput(txtBoxDimension);
            _rtl = UtilUI.DecideTextRightToLeft();
        }

        private void CollectDataFromUI()
        {
            // Leading and trailing whitespace is dropped, so an entry made only of spaces becomes
            // an empty string.
            _text = txtBoxDimension.Text.Trim();
        }

        private void UpdateUI()
        {
            txtBoxDimension.Text = _text;
        }
    }
}
