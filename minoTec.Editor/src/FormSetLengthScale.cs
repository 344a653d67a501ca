/*
 * Edits an image length scale: a distance in pixels, the same distance in a chosen unit, an
 * optional enabled flag and whether a linear dimension is created automatically. The caller passes
 * data in with SetData, shows the form, then reads GetData and AutoCreateLinearDimension. On Load,
 * UpdateUI fills the controls with _changedByCode raised, and SetControlStatus then sets which
 * controls are enabled. After that, every user edit, including unit changes reported by
 * UnitSelectController, goes through OnDataChanged, which collects the controls back into _data.
 * OK closes the form with DialogResult.OK only after validation passes.
 */
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// 设置线段的实际标注长度的窗口
    /// </summary>
    public partial class FormSetLengthScale : Form
    {
        /// <summary>
        /// 是否自动对比例尺创建线段标注
        /// </summary>
        public bool AutoCreateLinearDimension
        {
            get { return _autoCreateLinearDimension; }
            // CollectDataFromUI overwrites this from the checkbox, so after the dialog closes it
            // holds the checkbox's last state.
            set { _autoCreateLinearDimension = value; }
        }

        /// <summary>
        /// 长度及单位交互控制
        /// </summary>
        private UnitSelectController _unitSelectController;

        /// <summary>
        /// 所有可用的数据尺单位相关设置
        /// </summary>
        private LengthUnitSettings _unitSettings;

        /// <summary>
        /// 通用设计数据
        /// </summary>
        private GeneralSettings _generalSettings;

        /// <summary>
        /// 单位id到名称的字典，用于通过id进行单位下拉框的快速选择
        /// </summary>
        private Dictionary<int, string> _unitDictionary;

        /// <summary>
        /// 数据
        /// </summary>
        private ImageLengthScaleInfo _data;

        /// <summary>
        /// 是否被代码改变，如果为否，则是被用户直接改变的
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// 是否允许启用比例尺
        /// </summary>
        private bool _allowEnableScale;

        /// <summary>
        /// 是否允许创建线段标注
        /// </summary>
        private bool _allowCreateLinearDimension;

        /// <summary>
        /// 是否自动对比例尺创建线段标注
        /// </summary>
        private bool _autoCreateLinearDimension;

        /// <summary>
        /// 初始化
        /// </summary>
        public FormSetLengthScale(
            LengthUnitSettings unitSettings,
            GeneralSettings generalSettings,
            bool allowEnableScale = false,
            bool allowCreateLinearDimension = false,
            bool autoCreateLinearDimension = false)
        {
            // Stored before InitializeComponent and InitMembers, because InitMembers builds the
            // controller from _unitSettings; UpdateUI, SetControlStatus and ValidateInput read the
            // flags later.
            _unitSettings = unitSettings;
            _generalSettings = generalSettings;
            _allowEnableScale = allowEnableScale;
            _allowCreateLinearDimension = allowCreateLinearDimension;
            _autoCreateLinearDimension = autoCreateLinearDimension;

            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// 初始化成员
        /// </summary>
        private void InitMembers()
        {
            _unitDictionary = new Dictionary<int, string>();

            _data = new ImageLengthScaleInfo();

            // Created after InitializeComponent because it needs both combo boxes to exist. Its
            // DataChanged event goes to the same handler as the other controls, so picking a unit
            // updates _data just like typing a value.
            _unitSelectController = new UnitSelectController(_cboxUnitType, _cboxUnit, _unitSettings);
            _unitSelectController.DataChanged += OnDataChanged;
        }

        /// <summary>
        /// 设置数据，仅从外部赋值到本窗口
        /// </summary>
        /// <param name="data">目标数据</param>
        public void SetData(ImageLengthScaleInfo data)
        {
            // Copies into the form's own instance instead of keeping the caller's reference. Call
            // it before the form loads, since only Load pushes _data into the controls.
            _data.CopyFrom(data);
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="data">需要将窗口中获得的数据拷贝到的目标对象实例</param>
        public void GetData(ImageLengthScaleInfo data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// 收集输入的数据
        /// </summary>
        private void CollectDataFromUI()
        {
            // When the enable checkbox is not offered, Enabled keeps the value that came in
            // through SetData.
            if (_allowEnableScale)
            {
                _data.Enabled = _cboxEnableScale.Checked;
            }

            // Runs on every keystroke through OnDataChanged, so _data also follows partly typed
            // text.
            _data.DistanceInPixels = UtilConverter.ToDouble(_txtDistanceInPixels.Text);
            _data.DistanceInUnits = UtilConverter.ToDouble(_txtDistanceInUnits.Text);
            _data.UnitID = _unitSelectController.CurrentUnitID;

            _autoCreateLinearDimension = _cboxCreateLinearDimension.Checked;
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        private void UpdateUI()
        {
            // The earlier flag value is restored in finally instead of being reset to false, so a
            // nested call or an exception leaves the guard as it was found.
            bool oldChangedByCode = _changedByCode;
            try
            {
                _changedByCode = true;

                if (_allowEnableScale)
                {
                    _cboxEnableScale.Checked = _data.Enabled;
                }

                _unitSelectController.CurrentUnitID = _data.UnitID;
                // Both distances are formatted with the general distance precision. These
                // assignments raise TextChanged, which OnDataChanged ignores while the flag is
                // set.
                _txtDistanceInPixels.Text = UtilConverter.ToString(_data.DistanceInPixels, _generalSettings.DistancePrecision);
                _txtDistanceInUnits.Text = UtilConverter.ToString(_data.DistanceInUnits, _generalSettings.DistancePrecision);

                _cboxCreateLinearDimension.Checked = _autoCreateLinearDimension;
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns>是否验证通过</returns>
        private bool ValidateInput()
        {
            // Checks run in order and stop at the first failure. The unit check uses the collected
            // Enabled flag. If the scale can be switched off and is unchecked, the distances are
            // not checked. Otherwise a pixel distance of 0.5 fails the at-least-1 check, and a
            // unit distance of 0 fails the greater-than-0 check.
            if (_data.Enabled && string.IsNullOrWhiteSpace(_data.UnitID))
            {
                UtilMsgBox.ShowErrorMsg(Editor.Properties.Resources.FormSetLengthScale_ErrNoUnit);
                _cboxUnit.Focus();
                return false;
            }
            else if (_allowEnableScale && !_cboxEnableScale.Checked)
            {
                return true;
            }
            else if (!UtilValidation.ValidateNumericFieldGreaterThanOrEqual(_txtDistanceInPixels, 1, _lblDistanceInPixels.Text)) // 像素单位下的距离数值不得小于1像素
            {
                return false;
            }
            else if (!UtilValidation.ValidateNumericFieldGreaterThan(_txtDistanceInUnits, 0, _lblDistanceInUnits.Text))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据数据更改控件状态
        /// </summary>
        private void SetControlStatus()
        {
            // When the checkbox is offered, the settings group follows its state and has no
            // caption. Otherwise the group is always enabled and takes its caption from resources.
            if (_allowEnableScale)
            {
                _cboxEnableScale.Visible = true;
                _gboxSettings.Enabled = _cboxEnableScale.Checked;
                _gboxSettings.Text = string.Empty;
            }
            else
            {
                _cboxEnableScale.Visible = false;
                _gboxSettings.Enabled = true;
                _gboxSettings.Text = Editor.Properties.Resources.FormSetLengthScale_Input;
            }

            // Only enables or disables the checkbox; its checked state still comes from
            // _autoCreateLinearDimension through UpdateUI.
            _cboxCreateLinearDimension.Enabled = _allowCreateLinearDimension;
        }

        /// <summary>
        /// 窗体加载完毕后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLengthScaleInfo_Load(object sender, EventArgs e)
        {
            try
            {
                // UpdateUI runs first so the enable checkbox already holds the loaded value when
                // SetControlStatus reads it.
                UpdateUI();
                SetControlStatus();

                UtilUI.HCenterControls(_pnlBottom, btnOK, btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 窗体大小调整后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLengthScaleInfo_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, btnOK, btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 点击确定后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // btnOK has no DialogResult of its own, so the form stays open when validation
                // fails and closes only here.
                if (this.ValidateInput())
                {
                    this.CollectDataFromUI();

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 数据改变后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips events raised while UpdateUI fills the controls. Collecting then would
                // read still-unfilled text boxes back into _data and overwrite distances before
                // they are shown.
                if (!_changedByCode)
                {
                    CollectDataFromUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
