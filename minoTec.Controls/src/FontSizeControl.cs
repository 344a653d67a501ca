/*
 * Wraps a supplied CustomComboBox as a font size picker that keeps a committed size and a preview
 * size, and reports changes through three events. The constructor fills the list from SystemEnv's
 * size list and shows the default size. Hovering a list item updates only the preview and raises
 * TransientDataChanged. Closing the drop-down, pressing Enter or leaving the box commits a value
 * and raises DataChanged or DataUnchanged. Assigning CurrentFontSize from code raises none of the
 * events itself.
 */
using System;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 字号字体控件
    /// </summary>
    public class FontSizeControl
    {
        #region 公开事件
        /// <summary>
        /// 临时数据改变
        /// </summary>
        public event EventHandler TransientDataChanged;

        /// <summary>
        /// 数据改变
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// 数据没有变化
        /// </summary>
        public event EventHandler DataUnchanged;
        #endregion

        #region 私有定义
        /// <summary>
        /// 默认字号
        /// </summary>
        private const float DEFAULT_FONT_SIZE = 9f;

        /// <summary>
        /// 字号下拉框
        /// </summary>
        private CustomComboBox _comboBox;

        /// <summary>
        /// 代码中修改控件属性，不触发事件
        /// </summary>
        private bool _bChangedByCode = true;

        /// <summary>
        /// 字号范围
        /// </summary>
        private float _minValue = SystemEnv.GetInstance().MinFontSize;
        private float _maxValue = SystemEnv.GetInstance().MaxFontSize;

        /// <summary>
        /// 字号列表
        /// </summary>
        private float[] _lstSize = SystemEnv.GetInstance().GetFontSizeList();
        #endregion

        #region 公开属性
        /// <summary>
        /// 当前控件值
        /// </summary>
        public float CurrentFontSize
        {
            set
            {
                // Committing a size also resets the preview size to it, so a hovered but unchosen
                // value is discarded, and the box text then shows the committed value.
                this._currentValue = value;
                this._transientValue = this._currentValue;

                this._comboBox.Text =UtilConverter.ToString(this._currentValue);
            }

            get
            {
                return this._currentValue;
            }
        }
        private float _currentValue;

        /// <summary>
        /// 当前临时值
        /// </summary>
        public float TransientFontSize
        {
            get { return this._transientValue; }
        }
        private float _transientValue;

        /// <summary>
        /// 最小值
        /// </summary>
        public float MinValue
        {
            // The range clamps only typed text (see GetComboboxValue); sizes picked from the list
            // are taken as listed.
            set { this._minValue = value; }
            get { return this._minValue; }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        public float MaxValue
        {
            set { this._maxValue = value; }
            get { return this._maxValue; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="comboBox"></param>
        public FontSizeControl(CustomComboBox comboBox)
        {
            // Handlers are attached before the list is filled and the default is set, but
            // _bChangedByCode is still true, so the drop-down and highlight handlers ignore that
            // setup.
            this._comboBox = comboBox;

            this._comboBox.DropDownClosed += OnComboBox_DropDownClosed;
            this._comboBox.KeyDown += OnComboBox_KeyDown;
            this._comboBox.LostFocus += OnComboBox_LostFocus;
            this._comboBox.HighLightedItemChanged += OnComboBox_HighLightedItemChanged;

            // 初始化字号数据
            this._comboBox.BeginUpdate();
            this._comboBox.Items.Clear();
            for (int i = 0; i < this._lstSize.Length; i++)
            {
                this._comboBox.Items.Add(this._lstSize[i]);
            }
            this._comboBox.EndUpdate();

            this.CurrentFontSize = DEFAULT_FONT_SIZE;
            // From here on, highlighting and closing the drop-down count as user actions.
            this._bChangedByCode = false;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 选项发生改变时，触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnComboBox_DropDownClosed(object sender, EventArgs e)
        {
            // 2023.11.30 代码中修改控件属性，不作为操作，不触发事件
            if (this._bChangedByCode)
            {
                return;
            }

            try
            {
                int temp = this._comboBox.SelectedIndex;
                // A closed drop-down with no selection (index -1) commits nothing and raises no
                // event.
                if (temp >= 0 && temp < this._lstSize.Length)
                {
                    float value = this._lstSize[temp];

                    // Picking the size already committed still reassigns it, which snaps the
                    // preview back from the last hovered item, and raises DataUnchanged instead of
                    // DataChanged. Example: committed 12, hover 20, pick 12, and the preview
                    // returns to 12.
                    if (UtilValue.DoubleValueIdentical(value, this._currentValue))
                    {
                        // 修改前后相等，检查是否要重置临时数据
                        this.CurrentFontSize = this._currentValue;
                        this.FireEvent_DataUnchanged();
                    }
                    else
                    {
                        // 修改前后不相等，主动触发事件
                        this.CurrentFontSize = value;
                        // The new size is stored and shown before DataChanged fires, so handlers
                        // reading CurrentFontSize see it.
                        this.FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 鼠标移动时，根据鼠标当前的选中，获取并修改对应的临时值
        /// </summary>
        private void OnComboBox_HighLightedItemChanged(object sender, EventArgs e)
        {
            // 2023.11.30 代码中修改控件属性，不作为操作，不触发事件
            if (this._bChangedByCode)
            {
                return;
            }

            try
            {
                int index = _comboBox.CurrentHighLightedItemIndex;
                // Only the preview changes; the committed size and the box text stay as they were.
                this._transientValue = this.GetValueByIndex(index);

                this.FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 由于按键触发导致控件值修改时，执行值校验，并触发事件
        /// </summary>
        private void OnComboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifiers, so only a plain Enter commits typed text; this
                // handler does not check _bChangedByCode.
                if (e.KeyData == System.Windows.Forms.Keys.Enter)
                {
                    ValidateInput();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 失去焦点时进行值检查，并处理事件
        /// </summary>
        private void OnComboBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                ValidateInput();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 检查控件值是否有改变，并处理相应事件
        /// </summary>
        private void ValidateInput()
        {
            float inputValue = this.GetComboboxValue();

            // Unparsable text comes back from GetComboboxValue as the committed value and lands
            // here, so the text is rewritten to the committed size and no event fires. Example:
            // committed 12, typed "abc", and the text reverts to "12".
            if (UtilValue.DoubleValueIdentical(inputValue, this._currentValue))
            {
                // 重新设置Text为当前文本，确保控件显示更新
                this._comboBox.Text = UtilConverter.ToString(this._currentValue);
            }
            else
            {
                //  设置为当前控件显示值
                this.CurrentFontSize = inputValue;

                // 仅处理OnDataChanged事件
                this.FireEvent_DataChanged();
            }
        }

        /// <summary>
        /// 根据控件的顺序号，获取对应的值
        /// </summary>
        private float GetValueByIndex(int index)
        {
            // The result comes from the text the combo box reports for that index, not from
            // _lstSize.
            return (float)UtilConverter.ToDouble(this._comboBox.GetItemText(index));
        }

        /// <summary>
        /// 检查控件里的值是否合法
        /// 如果合法，进行返回
        /// 如果不合法，返回原始值
        /// </summary>
        private float GetComboboxValue()
        {
            string text = this._comboBox.Text;

            float temp = 0.0f;
            // Numeric text is parsed and clamped to [_minValue, _maxValue]. Example: with a range
            // of 5 to 72, typing 100 gives 72 and typing 2 gives 5.
            if (UtilValidation.IsValidNumber(text))
            {
                temp = (float)UtilConverter.ToDouble(text);

                if (temp < this._minValue)
                {
                    temp = this._minValue;
                }
                else if (temp > this._maxValue)
                {
                    temp = this._maxValue;
                }
            }
            else
            {
                // Non-numeric text falls back to the committed size, which ValidateInput then
                // treats as no change.
                temp = this._currentValue;
            }

            return temp;
        }
        #endregion

        #region 事件触发
        /// <summary>
        /// 临时数据改变事件
        /// </summary>
        private void FireEvent_TransientDataChanged()
        {
            // Each event is raised only when at least one handler is attached, with this wrapper
            // as sender and new empty EventArgs.
            if (this.TransientDataChanged != null)
            {
                this.TransientDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void FireEvent_DataChanged()
        {
            if (this.DataChanged != null)
            {
                this.DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 数据未改变事件
        /// </summary>
        private void FireEvent_DataUnchanged()
        {
            if (this.DataUnchanged != null)
            {
                this.DataUnchanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
