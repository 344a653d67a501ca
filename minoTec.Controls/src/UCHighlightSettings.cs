/*
 * Edits highlight settings: an invert-colors check box and a highlight color picked either from a
 * panel of predefined colors or from a custom color button. _data holds the edited values, and
 * _dataTransient is a copy refreshed by SynchronizeTransientData after each change; the transient
 * getters return that copy. UpdateUI pushes _data into the controls with _changedByCode set, so
 * the change handlers those writes trigger return early. User edits flow the other way: a handler
 * updates _data, mirrors the color into the other color control and raises FireEvent_DataChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Controls
{
    public partial class UCHighlightSettings : SettingsControl
    {
        #region Data Member
        /// <summary>
        /// Both settings objects are created once in InitMembers and afterwards filled with
        /// CopyFrom rather than reassigned.
        /// </summary>
        private HighlightSettings _data;
        private HighlightSettings _dataTransient;
        private PredefinedLighlightColorsController _predefinedColorsController;
        #endregion

        #region Constructor
        public UCHighlightSettings()
        {
            InitializeComponent();
            InitMembers();
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 由外部设置界面数据, 本 UC 根据这些数据设置 UI
        /// </summary>
        /// <param name="data"></param>
        public void SetData(HighlightSettings data)
        {
            _data.CopyFrom(data);
            SynchronizeTransientData();
            UpdateUI();
        }

        /// <summary>
        /// 外部从本 UC 获取界面数据
        /// </summary>
        /// <param name="data"></param>
        public void GetData(HighlightSettings data)
        {
            // The check box is read first so its current state is included before copying into the
            // caller's object.
            CollectDataFromUI();
            data.CopyFrom(_data);
        }

        public override void CollectData()
        {
            CollectDataFromUI();
        }

        protected override void CollectTransientData()
        {
        }

        public override void GetSettingsData(IDataSettings data)
        {
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            data = _data.Clone() as IDataSettings;
        }

        protected override void UpdateUI()
        {
            // The previous flag value is restored rather than cleared, so a call made while a
            // handler has already set it keeps the handlers suppressed.
            bool bLastChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _cboxInvertColor.Checked = _data.InvertColors;

                Color highlightColor = SimpleColor.ToDotNetColor(_data.HighlightColor);

                _btnCustomColor.CurrentColor = highlightColor;
                _predefinedColorsController.SetCurrentColor(highlightColor);
            }
            finally
            {
                _changedByCode = bLastChangedByCode;
            }
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            HighlightSettings dataDetail = new HighlightSettings();
            GetTransientData(dataDetail);
            // Each call wraps a freshly built copy of the transient settings through
            // ShapeDataSettingsHelper.
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(dataDetail);
        }

        private void GetTransientData(HighlightSettings data)
        {
            // A null target is ignored.
            if (data == null)
                return;
            data.CopyFrom(_dataTransient);
        }

        #endregion

        #region Private Event
        void _predefinedColorsController_DataChanged(object sender, EventArgs e)
        {
            // Ignored while code is writing the UI. Otherwise the picked panel color goes into
            // _data and onto the custom button, so both controls show the same color; Refresh
            // repaints the button at once.
            if (_changedByCode)
                return;

            _changedByCode = true;
            try
            {
                _isDirty = true;

                // 把数据传给 _data
                Color color = _predefinedColorsController.GetCurrentColor();
                _data.HighlightColor.SetBaseColor(color);
                SynchronizeTransientData();

                _btnCustomColor.CurrentColor = color;
                _btnCustomColor.Refresh();

                FireEvent_DataChanged();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
            // The catch swallows the exception, so this line resets the flag on every path.
            _changedByCode = false;
        }

        protected override void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            _changedByCode = true;
            try
            {
                _isDirty = true;

                // 把数据传给 _data
                if (sender == _btnCustomColor)
                {
                    _data.HighlightColor.SetColor(_btnCustomColor.CurrentColor);
                    _predefinedColorsController.SetCurrentColor(_data.HighlightColor);
                    SynchronizeTransientData();
                }
                else
                {
                    CollectData();
                }

                FireEvent_DataChanged();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
            _changedByCode = false;
        }


        private void UCHighlightSettings_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
            // Clearing the flag after the first fill lets the handlers react to user edits from
            // then on.
            _changedByCode = false;
        }
        #endregion

        #region Private Method
        private void InitMembers()
        {
            _data = new HighlightSettings();
            _dataTransient = new HighlightSettings();

            // The controller is given _pnlPredefinedColors, and its DataChanged is routed to the
            // panel handler above.
            _predefinedColorsController = new PredefinedLighlightColorsController(_pnlPredefinedColors);
            _predefinedColorsController.DataChanged += new EventHandler(_predefinedColorsController_DataChanged);
        }

        private void CollectDataFromUI()
        {
            _data.InvertColors = _cboxInvertColor.Checked;
            SynchronizeTransientData();
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }
        #endregion
    }
}
