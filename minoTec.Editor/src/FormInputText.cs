/*
 * Collects a single line of text in a modal dialog. InputText is copied into the edit box on Load.
 * When OK is clicked, it is replaced by the trimmed box contents before the button's OK
 * DialogResult closes the form, so Cancel leaves it as it was set. Key presses and symbol
 * insertions from the special-character button reconfigure the box's text direction and store the
 * result for TextRightToLeft. Init hands the symbol settings to that button, and Load and every
 * resize centre OK and Cancel in the bottom panel. Handler exceptions are shown through LogHelper
 * instead of escaping the event.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// 文本输入框
    /// </summary>
    public partial class FormInputText : Form
    {
        /// <summary>
        /// 输入的文本
        /// </summary>
        public string InputText
        {
            get { return _strText; }
            set { _strText = value; }
        }
        /// <summary>
        /// Empty by default, so the box opens blank unless InputText is set before the form loads;
        /// setting it after Load does not update the box.
        /// </summary>
        private string _strText = "";

        /// <summary>
        /// 输入的文本的文字方向
        /// </summary>
        public TextRightToLeft TextRightToLeft
        {
            get { return _rtl; }
            set { _rtl = value; }
        }
        /// <summary>
        /// Stays Unknown until a key is pressed or a symbol is inserted; focusing the box alone
        /// does not change it.
        /// </summary>
        private TextRightToLeft _rtl = TextRightToLeft.Unknown;

        /// <summary>
        /// 初始化
        /// </summary>
        public FormInputText()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
        }

        /// <summary>
        /// 设置特殊字符符号集合
        /// </summary>
        /// <param name="specialCharSymbols"></param>
        public void Init(ISpecialCharSymbolSettings specialCharSymbols)
        {
            _btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Runs before the dialog closes through btnOK's OK DialogResult. Leading and trailing
            // whitespace is dropped, so "  ab " becomes "ab" and an all-space entry gives an empty
            // string.
            _strText = txtEdit.Text.Trim();
        }

        /// <summary>
        /// 编辑区按键时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                ConfigTextDirection();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 根据当前输入状态设置编辑框的文字方向，并记录输入文本的文字方向
        /// </summary>
        private void ConfigTextDirection()
        {
            UtilUI.ConfigTextDirectionOnInput(txtEdit);
            _rtl = UtilUI.DecideTextRightToLeft();
        }

        /// <summary>
        /// 编辑框获得焦点时，根据当前输入状态设置文字方向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEdit_Enter(object sender, EventArgs e)
        {
            try
            {
                UtilUI.ConfigTextDirectionOnInput(txtEdit);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 窗体加载完毕后处理一些可视化元素的初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormInputText_Load(object sender, EventArgs e)
        {
            try
            {
                // Done on Load rather than in the constructor, so a value assigned through
                // InputText after construction is still shown.
                txtEdit.Text = _strText;

                _btnSpecialCharSymbol.UpdateContent();

                UtilUI.HCenterControls(pnlBottom, btnOK, btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 窗体大小调整后，重新进行居中布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormInputText_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(pnlBottom, btnOK, btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 插入特殊字符符号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e)
        {
            try
            {
                char charSymbol = '\0';
                // When no symbol is selected, nothing is inserted and focus stays where it is.
                if (_btnSpecialCharSymbol.TryGetSelectedSymbol(out charSymbol))
                {
                    UtilUI.InsertCharToTextBox(txtEdit, charSymbol);

                    // 主动获得焦点，确保EditBox的焦点不因为pressbutton失去
                    txtEdit.Focus();

                    // Needed here because inserting a symbol from code raises no KeyDown, so _rtl
                    // would otherwise keep its value from before the insertion.
                    ConfigTextDirection();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
