/*
 * Edits numbered-list settings in a dialog and reports every change to an optional listener. The
 * form keeps two copies of the settings. A committed edit moves through OnDataChanged,
 * CollectDataFromUI, UpdateUI and SetControlStatus, then notifies the listener. A transient
 * preview from the font, color or alpha controls changes only _currentData, and DataUnchanged
 * restores it from _originalData. The _changedByCode flag makes control events raised by code
 * assignments do nothing. SetData must come before the form loads, because Load is what fills the
 * controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 编号列表编辑框
    /// </summary>
    public partial class FormEditNumberedList : Form
    {
        /// <summary>
        /// Settings mirrored by the controls, including preview values; this is what GetData
        /// returns and what the listener receives.
        /// </summary>
        private NumberedListSettings _currentData;
        /// <summary>
        /// Last committed state: OnDataChanged refreshes it, and OnDataUnchanged restores
        /// _currentData from it.
        /// </summary>
        private NumberedListSettings _originalData;
        private IDataEventListener _dataEventListener;

        private ComboDropList _cboxListStyle;

        private FontStyleControl _styleControl;   // 字体风格控制
        private FontChooseController _fntChooseController;

        // 这个变量用于标识该窗口中控件的数据变动是通过代码引起的，还是通过直接的用户操作引起的
        private bool _changedByCode = true;

        private bool _showSaveButton = true;

        //--------------------------------------------------------------------------------
        public FormEditNumberedList(IDataEventListener dataEventListener, bool showSaveButton = true)
        {
            _dataEventListener = dataEventListener;
            // InitializeComponent hooks many control events to OnDataChanged; _changedByCode is
            // still true, so events raised during setup are ignored.
            InitializeComponent();
            InitMembers();               // 初始化成员数据

            // Only read in SetControlStatus, which first runs at Load, so assigning it after
            // InitMembers is early enough.
            _showSaveButton = showSaveButton;

            // From here on, user edits reach the data handlers.
            _changedByCode = false;      // 初始化完毕后，设置为开放模式
        }

        private void InitMembers()
        {
            // 在InitMembers方法之前，本窗口的ChangedByCode字段应该已经被设置为true
            _currentData = new NumberedListSettings();
            _originalData = new NumberedListSettings();

            // Each item carries its NumeralType as an integer, so selection is read and written by
            // enum value, not by list index.
            _cboxListStyle = new ComboDropList();
            _cboxListStyle.Init(_cboxNumberStyle);
            _cboxListStyle.AddItem((int)NumeralType.Normal, NormalStyleString);
            _cboxListStyle.AddItem((int)NumeralType.Alphabetic, AlphabeticStyleString);
            _cboxListStyle.AddItem((int)NumeralType.Roman, RomanStyleString);
            _cboxListStyle.AddItem((int)NumeralType.SimplifiedChinese, ChineseStyleString);

            _styleControl = new FontStyleControl(_btnStyleBold, _btnStyleItalic,
                _btnStyleUnderline, _btnStyleStrikeout);
            _styleControl.DataChanged += OnDataChanged;

            // Assigned while _changedByCode is true, so the ValueChanged this raises is ignored.
            _spinFontFactor.Value = 100;
            UtilUI.SetValueRange(_spinFontFactor, 10, 1000);

            _fntChooseController = new FontChooseController(_comboBoxFonts);
            _fntChooseController.DataChanged += OnDataChanged;
            // DataChanged commits an edit, TransientDataChanged previews one, and DataUnchanged
            // cancels the preview.
            _fntChooseController.TransientDataChanged += OnTransientDataChanged;
            _fntChooseController.DataUnchanged += OnDataUnchanged;

            _btnColor.DataChanged += OnDataChanged;
            _btnColor.TransientDataChanged += OnTransientDataChanged;
            _btnColor.DataUnchanged += OnDataUnchanged;

            _btnAlpha.DataChanged += OnDataChanged;
            _btnAlpha.TransientDataChanged += OnTransientDataChanged;
            _btnAlpha.DataUnchanged += OnDataUnchanged;

            UtilUI.SetValueRange(_spinSpacing, 0, 1000);     // 有间距，数字可以向右偏
            UtilUI.SetValueRange(_spinVerticalPosition, -1000, 1000);

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
        }

        /// <summary>
        /// Filling both copies means a revert right after opening returns to the supplied settings;
        /// the controls are not refreshed until Load.
        /// </summary>
        public void SetData(NumberedListSettings data)
        {
            _currentData.CopyFrom(data);
            _originalData.CopyFrom(data);
        }

        public void GetData(NumberedListSettings data)
        {
            data?.CopyFrom(_currentData);
        }

        private void UpdateUI()
        {
            // The previous value is restored rather than reset to false, so a call made while the
            // flag is already true leaves it true; finally restores it even if an assignment
            // throws.
            bool temp = _changedByCode;
            _changedByCode = true;
            try
            {
                // Each assignment below may raise a control event; the raised flag stops
                // OnDataChanged from collecting half-updated controls and recursing.
                _cboxListStyle.CurrentItemInt = (int)_currentData.NumeralType;
                _cboxUpperCase.Checked = _currentData.IsUpperCase;
                _txtPrefix.Text = _currentData.Prefix;
                _txtAppendix.Text = _currentData.Appendix;

                // 高级
                var fntSettings = _currentData.CustomFontSettings;
                _cboxCustomFontSettings.Checked = fntSettings.UseCustomSettings;
                _fntChooseController.CurrentFontName = fntSettings.FontName;
                _styleControl.FontStyle = fntSettings.FontStyle;
                UIControlHelper.UpdateColorAndAlphaButtons(fntSettings.Color, _btnColor, _btnAlpha);

                // A NumericUpDown throws if Value is outside its range; for example, a SizeFactor
                // of 5 against the 10 to 1000 range would throw, and the Load handler then shows
                // the error.
                _spinSpacing.Value = (decimal)_currentData.Spacing;
                _spinVerticalPosition.Value = (decimal)_currentData.VerticalPosAdjustment;
                _spinFontFactor.Value = (decimal)_currentData.SizeFactor;
            }
            finally
            {
                _changedByCode = temp;
            }
        }

        private void CollectDataFromUI()
        {
            _currentData.NumeralType = (NumeralType)_cboxListStyle.CurrentItemInt;
            _currentData.IsUpperCase = _cboxUpperCase.Checked;
            // Trimmed, so a prefix typed as " (" is stored as "("; the UpdateUI that follows
            // writes the trimmed text back into the box.
            _currentData.Prefix = _txtPrefix.Text.Trim();
            _currentData.Appendix = _txtAppendix.Text.Trim();

            var fntSettings = _currentData.CustomFontSettings;
            fntSettings.UseCustomSettings = _cboxCustomFontSettings.Checked;
            fntSettings.FontName = _fntChooseController.CurrentFontName;
            fntSettings.FontStyle = _styleControl.FontStyle;
            UIControlHelper.CollectColorData(fntSettings.Color, _btnColor, _btnAlpha);

            _currentData.Spacing = (double)_spinSpacing.Value;
            _currentData.VerticalPosAdjustment = (double)_spinVerticalPosition.Value;
            _currentData.SizeFactor = (double)_spinFontFactor.Value;
        }

        /// <summary>
        /// Touches only font name and color, and never _originalData, so a later DataUnchanged can
        /// undo the preview.
        /// </summary>
        private void CollectTransientDataFromUI()
        {
            var fnt = _currentData.CustomFontSettings;
            UIControlHelper.CollectTransientColorData(fnt.Color, _btnColor, _btnAlpha);

            fnt.FontName = _fntChooseController.TransientFontName;
        }

        private void SetControlStatus()
        {
            _btnAddToList.Visible = _showSaveButton;
            _gboxFontSettings.Enabled = _currentData.CustomFontSettings.UseCustomSettings;
            // Upper case is enabled only for the letter-based styles, Alphabetic and Roman.
            _cboxUpperCase.Enabled = _currentData.NumeralType == NumeralType.Alphabetic
                                     || _currentData.NumeralType == NumeralType.Roman;
        }

        //--------------------------------------------------------------------------------
        #region 事件响应

        private void FormEditNumberedList_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                SetControlStatus();
                // Centers the OK and Cancel buttons horizontally in the bottom panel.
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode) return;

            try
            {
                CollectDataFromUI();
                // Committing here makes this state the one a later revert returns to.
                _originalData.CopyFrom(_currentData);
                // Pushes normalized values such as trimmed text back to the controls.
                UpdateUI();
                SetControlStatus();

                _dataEventListener?.OnDataChanged(_currentData);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 当数据在编辑过程中发生了变化，会触发本事件
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            // There is no _changedByCode check here; preview events come only from the font, color
            // and alpha controls.
            try
            {
                CollectTransientDataFromUI();

                _dataEventListener?.OnDataChanged(_currentData);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataUnchanged(object sender, EventArgs e)
        {
            try
            {
                // Throws away preview values and restores the last committed settings.
                _currentData.CopyFrom(_originalData);
                UpdateUI();
                SetControlStatus();

                _dataEventListener?.OnDataChanged(_currentData);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnAddToList_Click(object sender, EventArgs e)
        {
            try
            {
                var sysEnvironment = SystemEnv.GetInstance();
                // Adds the current settings to the shared custom numbered lists, then confirms
                // with an info balloon.
                sysEnvironment.TextLists.AddCustomNumberedList(_currentData);
                sysEnvironment.ShowInfoBalloon(Properties.Resources.FormEditNumberedList_SaveInfo);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }

}
