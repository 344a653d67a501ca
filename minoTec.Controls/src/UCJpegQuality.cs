/*
 * Keeps a JPEG quality number in 0–100, starting at 95, and mirrors it onto a slider and a value
 * label between low and high labels. Code that writes to the slider sets _changedByCode first, so
 * the slider's DataChanged handler ignores those writes. A user drag goes from the slider into
 * _quality, back out through UpdateUI, and then raises the public DataChanged event. Label
 * positions are recomputed on load, resize and padding change.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Controls {
    /// <summary>
    /// Jpeg图片质量调整控件
    /// </summary>
    public partial class UCJpegQuality : UserControl {
        /// <summary>
        /// 数据变化
        /// </summary>
        public event EventHandler DataChanged;
        /// <summary>
        /// 质量
        /// </summary>
        private int _quality = 95;
        /// <summary>
        /// 文本面板距左右的边距，适当留点边距看起来不会太挤
        /// </summary>
        private int _textPadding = 2;
        /// <summary>
        /// 标识更改数据是不是代码造成的
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// Jpeg质量，范围0到100
        /// </summary>
        public int Value {
            get { return _quality; }
            set {
                _quality = value;
                // Clamping happens after the store, so 150 becomes 100 and -5 becomes 0.
                UtilValueRange.ClampInt(ref _quality, 0, 100);
                // Before the handle exists only the field changes; the Load handler's UpdateUI
                // shows the value later.
                if (IsHandleCreated)
                    UpdateUI();
            }
        }

        /// <summary>初始化Jpeg质量调整控件</summary>
        public UCJpegQuality() {
            this.InitializeComponent();

            // Runs after InitializeComponent because it needs the slider to exist.
            this.InitMembers();
        }     

        /// <summary>
        /// 初始化成员
        /// </summary>
        private void InitMembers() {
            // Changing the slider range here could raise the slider's DataChanged, and the flag
            // makes the handler ignore it; finally clears the flag even if setup throws.
            _changedByCode = true;
            try {
                _sliderJpegQuality.MinValue = 0;
                _sliderJpegQuality.MaxValue = 100;
                // 设置图片质量调整滑动条为水平线显示样式
                UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderJpegQuality);
            }
            finally { _changedByCode = false; }
        }

        #region 方法

        /// <summary>
        /// 触发数据改变事件
        /// </summary>
        private void FireEvent_DataChanged() {
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 根据数据刷新界面
        /// </summary>
        private void UpdateUI() {
            // The old flag value is restored rather than false, so a caller that already set the
            // flag keeps slider events suppressed.
            bool oldValue = _changedByCode;
            _changedByCode = true;
            try {
                // This write can raise the slider's DataChanged, which returns at once because the
                // flag is set, so there is no loop.
                _sliderJpegQuality.Value = _quality;
                _lblQuality.Text = UtilConverter.ToString(_quality);
                UpdateLayout();
            }
            finally { _changedByCode = oldValue; }
        }
        /// <summary>
        /// 从界面上收集数据
        /// </summary>
        private void CollectDataFromUI() {
            _quality = _sliderJpegQuality.Value;
        }
        /// <summary>
        /// 更新布局
        /// </summary>
        private void UpdateLayout() {
            int textPanelXPadding = _textPadding + _sliderJpegQuality.SlideBarPadding.Left;
            int textPanelRightPadding = _textPadding + _sliderJpegQuality.SlideBarPadding.Right;
            // 文本面板里使文本标签不要紧贴左右边缘
            _lblLow.Left = textPanelXPadding;
            _lblHigh.Left = _pnlText.Width - textPanelRightPadding - _lblHigh.Width;
            // The value label is centred inside the insets: with a 200-wide panel, a 30-wide label
            // and insets of 8 on each side, Left = (200 - 30 - 8 - 8) / 2 = 77.
            _lblQuality.Left = (_pnlText.Width - _lblQuality.Width - textPanelXPadding - textPanelRightPadding) / 2;
        }

        #endregion

        #region 事件

        /// <summary>
        /// Jpeg质量滑动条的值发生改变
        /// </summary>
        private void _sliderJpegQuality_DataChanged(object sender, System.EventArgs e) {
            // Ignoring code-driven changes stops Value and UpdateUI from raising the public
            // DataChanged event.
            if (_changedByCode) {
                return;
            }

            try {
                // 获取当前输入的数据。
                this.CollectDataFromUI();
                // 修改数据得到想要的值后，再更新UI显示。因为修改数据得到想要的值的过程中可能会修改界面。应该以数据为准。
                this.UpdateUI();
                // 然后触发数据变化事件
                this.FireEvent_DataChanged();
            }
            catch (Exception exc) {
                // The error is logged and shown instead of escaping the event handler.
                LogHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// 加载时设置显示
        /// </summary>
        private void UCJpegQuality_Load(object sender, EventArgs e) {
            try {
                // 加载时根据数据更新一下UI
                this.UpdateUI();
            }
            catch (Exception exc) {
                LogHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// 大小改变时更新布局
        /// </summary>
        private void UCJpegQuality_Resize(object sender, EventArgs e) {
            try {
                // Resize can fire before the handle exists, and layout then waits for Load.
                if (IsHandleCreated)
                    this.UpdateLayout();
            }
            catch (Exception exc) {
                LogHelper.ShowError(exc);
            }
        }
        /// <summary>
        /// 边距改变时更新布局
        /// </summary>
        private void UCJpegQuality_PaddingChanged(object sender, EventArgs e) {
            try {
                this.UpdateLayout();
            }
            catch (Exception exc) {
                LogHelper.ShowError(exc);
            }
        }

        #endregion
    }
}
