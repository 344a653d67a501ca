/*
 * Ties four supplied ribbon toggle buttons to a single System.Drawing.FontStyle flag value. Code
 * sets the value through FontStyle, which presses or releases each button to match without raising
 * DataChanged. A user click rebuilds the value from the pressed state of all four buttons and then
 * raises DataChanged. The _bUpdateByCode flag, set only while UpdateUI runs, keeps these two
 * directions apart.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;

using DrawingFontStyle = System.Drawing.FontStyle;

namespace minoTec.Controls
{
    /// <summary>
    /// 字号字形控件
    /// </summary>
    public class FontStyleControl
    {
        #region 公开事件
        /// <summary>
        /// 数据改变事件
        /// </summary>
        public event EventHandler DataChanged;
        #endregion

        #region 私有定义
        /// <summary>
        /// 字形按钮
        /// </summary>
        private RibbonMenuButton _btnBold;
        private RibbonMenuButton _btnItalic;
        private RibbonMenuButton _btnUnderline;
        private RibbonMenuButton _btnStrikeout;

        /// <summary>
        /// 当前字形
        /// </summary>
        private DrawingFontStyle _fontStyle;

        /// <summary>
        /// 代码中更新控件，不触发事件
        /// </summary>
        private bool _bUpdateByCode;
        #endregion

        #region 公开属性
        /// <summary>
        /// 当前值属性
        /// </summary>
        public DrawingFontStyle FontStyle
        {
            set
            {
                // Storing the style and mirroring each flag onto its button raises no DataChanged.
                // Example: Bold | Strikeout presses the bold and strikeout buttons and releases
                // the other two.
                this._fontStyle = value;
                this.UpdateUI();
            }
            get
            {
                return this._fontStyle;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FontStyleControl(  RibbonMenuButton btnBold,
                                RibbonMenuButton btnItalic,
                                RibbonMenuButton btnUnderline,
                                RibbonMenuButton btnStrikeout)
        {
            this._btnBold = btnBold;
            this._btnItalic = btnItalic;
            this._btnUnderline = btnUnderline;
            this._btnStrikeout = btnStrikeout;

            // All four buttons share one click handler, because the handler reads every button's
            // state rather than which one was clicked.
            this._btnBold.Click += this.OnButtonClick;
            this._btnItalic.Click += this.OnButtonClick;
            this._btnUnderline.Click += this.OnButtonClick;
            this._btnStrikeout.Click += this.OnButtonClick;
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// 有按钮被点击
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                // The style is rebuilt from all four buttons on every click instead of toggling
                // one flag, so it always matches the buttons as a whole. Clicks raised while the
                // buttons are being set by code leave the style as assigned.
                if ( sender is RibbonMenuButton && !this._bUpdateByCode )
                {
                    this.CollectValues();
                }
               
                // DataChanged fires for any click outside a code update, including one whose
                // sender is not a RibbonMenuButton, in which case the stored style is not rebuilt
                // first.
                if (!this._bUpdateByCode)
                {
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 更新UI，并自动设置相应的操作模式
        /// </summary>
        private void UpdateUI()
        {
            // The previous flag value is restored in finally rather than cleared, so a nested call
            // leaves an outer code update still marked, and an exception from a button still
            // re-enables click handling.
            bool oldMode = this._bUpdateByCode;
            this._bUpdateByCode = true;

            try
            {
                this._btnBold.IsPressed = ((this._fontStyle & DrawingFontStyle.Bold) == DrawingFontStyle.Bold);
                this._btnItalic.IsPressed = ((this._fontStyle & DrawingFontStyle.Italic) == DrawingFontStyle.Italic);
                this._btnUnderline.IsPressed = ((this._fontStyle & DrawingFontStyle.Underline) == DrawingFontStyle.Underline);
                this._btnStrikeout.IsPressed = ((this._fontStyle & DrawingFontStyle.Strikeout) == DrawingFontStyle.Strikeout);
            }
            finally
            {
                this._bUpdateByCode = oldMode;
            }
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private void CollectValues()
        {
            // Starting from Regular (no flags) and OR-ing in each pressed button means released
            // buttons clear their flag. Example: Bold and Underline pressed gives Bold |
            // Underline.
            this._fontStyle = DrawingFontStyle.Regular;

            if ( this._btnBold.IsPressed )
            {
                this._fontStyle |= DrawingFontStyle.Bold;    
            }

            if (this._btnItalic.IsPressed)
            {
                this._fontStyle |= DrawingFontStyle.Italic;
            }

            if (this._btnUnderline.IsPressed)
            {
                this._fontStyle |= DrawingFontStyle.Underline;
            }

            if (this._btnStrikeout.IsPressed)
            {
                this._fontStyle |= DrawingFontStyle.Strikeout;
            }
        }
        #endregion

        #region 事件触发
        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void FireEvent_DataChanged()
        {
            // The sender is this wrapper, not the clicked button.
            if (this.DataChanged != null)
            {
                this.DataChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
