/*
 * Edits a glow effect (on/off, thickness, blur, colour with alpha) and holds two copies of it:
 * committed settings in _data and a preview copy in _dataTransient. Edits from the check box, spin
 * boxes, sliders and colour or alpha buttons go to OnDataChanged. It mirrors each spin box into
 * its slider and back, collects the controls into _data, redraws them, copies _data into the
 * preview and raises DataChanged. Colour and alpha previews fill only the transient copy and raise
 * TransientDataChanged, and DataUnchanged resets that copy from _data. While code sets control
 * values, _bChangedByCode makes the handlers return early so they do not run again.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class UCGlowSettings : UserControl
    {
        private GlowSettings _data;
        /// <summary>
        /// Preview copy that GetTransientData returns; SynchronizeTransientData overwrites it from
        /// _data after each commit or revert.
        /// </summary>
        private GlowSettings _dataTransient;
        private bool _isDirty;
        private bool _bChangedByCode;
        /// <summary>
        /// Events raised inside InitializeComponent, before _data exists, are dropped by
        /// OnDataChanged until this is set.
        /// </summary>
        private bool _initialized;
        private GlowItemsDisplayer _itemDisplayer;

        public bool IsDirty
        {
            get { return _isDirty; }
        }

        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        public UCGlowSettings()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it subscribes to and configures controls
            // created there.
            InitMembers();
        }

        private void InitMembers()
        {
            _data = new GlowSettings();
            _dataTransient = new GlowSettings();

            _btnGlowColor.DataChanged += new EventHandler(OnDataChanged);
            _btnGlowColor.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnGlowColor.DataUnchanged += new EventHandler(OnDataUnchanged);
            _btnGlowAlpha.DataChanged += new EventHandler(OnDataChanged);
            _btnGlowAlpha.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnGlowAlpha.DataUnchanged += new EventHandler(OnDataUnchanged);

            // Each spin box and its slider share the range 0..100, so a value copied from one to
            // the other always fits.
            _spinThickness.Minimum = 0;
            _spinThickness.Maximum = 100;
            _sliderThickness.MinValue = 0;
            _sliderThickness.MaxValue = 100;
            lblThicknessMin.Text = UtilConverter.ToString(0);
            lblThicknessMax.Text = UtilConverter.ToString(100);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderThickness);

            _spinBlur.Minimum = 0;
            _spinBlur.Maximum = 100;
            _sliderBlur.MinValue = 0;
            _sliderBlur.MaxValue = 100;
            lblBlurMin.Text = UtilConverter.ToString(0);
            lblBlurMax.Text = UtilConverter.ToString(100);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderBlur);

            _itemDisplayer = new GlowItemsDisplayer();
            _btnPresetGlows.Init(_itemDisplayer);

            _initialized = true;
        }

        /// <summary>
        /// UpdateUI sets _bChangedByCode, so the control events it raises neither mark the control
        /// dirty nor fire DataChanged; the dirty flag is then cleared.
        /// </summary>
        public void SetData(GlowSettings data)
        {
            _data.CopyFrom(data);
            UpdateUI();
            SynchronizeTransientData();
            SetUIStatus();
            _isDirty = false;
        }

        public void GetData(GlowSettings data)
        {
            data.CopyFrom(_data);
        }

        public void GetTransientData(GlowSettings data)
        {
            data.CopyFrom(_dataTransient);
        }

        public void UpdateUI()
        {
            // The previous flag is restored rather than cleared, because callers such as
            // OnDataChanged have already set it. Cleared here, it would stop guarding their
            // remaining steps.
            bool oldChangedByCode = _bChangedByCode;
            _bChangedByCode = true;
            try
            {
                _cboxHasGlow.Checked = _data.UseGlow;
                // Thickness and BlurLevel must lie in 0..100, or NumericUpDown.Value throws
                // ArgumentOutOfRangeException.
                _spinThickness.Value = _data.Thickness;
                _sliderThickness.Value = _data.Thickness;
                _spinBlur.Value = _data.BlurLevel;
                _sliderBlur.Value = _data.BlurLevel;
                UIControlHelper.UpdateColorAndAlphaButtons(_data.Color, _btnGlowColor, _btnGlowAlpha);
            }
            finally
            {
                _bChangedByCode = oldChangedByCode;
            }
        }

        /// <summary>
        /// Reads the spin boxes, not the sliders; OnDataChanged keeps the two in step.
        /// </summary>
        public void CollectData()
        {
            _data.UseGlow = _cboxHasGlow.Checked;
            _data.Thickness = (int)_spinThickness.Value;
            _data.BlurLevel = (int)_spinBlur.Value;
            UIControlHelper.CollectColorData(_data.Color, _btnGlowColor, _btnGlowAlpha);
        }

        private void CollectTransientData()
        {
            _dataTransient.UseGlow = _cboxHasGlow.Checked;
            _dataTransient.Thickness = (int)_spinThickness.Value;
            _dataTransient.BlurLevel = (int)_spinBlur.Value;
            UIControlHelper.CollectTransientColorData(_dataTransient.Color, _btnGlowColor, _btnGlowAlpha);
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        private void SetUIStatus()
        {
            _pnlGlowSettings.Enabled = _data.UseGlow;
            _btnPresetGlows.Enabled = _data.UseGlow;
        }

        /// <summary>
        /// The preset path passes false because it has already written _data; collecting would
        /// overwrite the preset with the old control values.
        /// </summary>
        private void HandleDataChange(bool bCollectData = true)
        {
            if (bCollectData)
            {
                CollectData();
            }
            UpdateUI();
            SynchronizeTransientData();
            SetUIStatus();
            FireEvent_DataChanged();
        }

        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Refreshes the controls from whatever _data holds by now and fills the preset gallery.
        /// Exceptions are logged, not thrown.
        /// </summary>
        private void GlowSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                SetUIStatus();
                _btnPresetGlows.UpdateContent();
                _isDirty = false;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (!_initialized || _bChangedByCode)
            {
                return;
            }

            // Set before mirroring, so the mirrored control's own change event returns early. For
            // example, dragging _sliderBlur to 35 sets _spinBlur.Value to 35, and its ValueChanged
            // comes back here and is ignored.
            _bChangedByCode = true;
            try
            {
                _isDirty = true;
                if (sender == _spinBlur)
                {
                    _sliderBlur.Value = (int)_spinBlur.Value;
                }
                else if (sender == _sliderBlur)
                {
                    _spinBlur.Value = _sliderBlur.Value;
                }
                else if (sender == _spinThickness)
                {
                    _sliderThickness.Value = (int)_spinThickness.Value;
                }
                else if (sender == _sliderThickness)
                {
                    _spinThickness.Value = _sliderThickness.Value;
                }
                // Runs for any sender, including the check box and colour buttons, which need no
                // mirroring.
                HandleDataChange(true);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _bChangedByCode = false;
        }

        /// <summary>
        /// Drops a preview: the transient copy returns to _data and the controls are redrawn. _data
        /// and the dirty flag stay as they are.
        /// </summary>
        private void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_bChangedByCode)
            {
                return;
            }

            _bChangedByCode = true;
            try
            {
                SynchronizeTransientData();
                UpdateUI();
                FireEvent_DataUnchanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _bChangedByCode = false;
        }

        /// <summary>
        /// Only the transient copy changes, so listeners can preview a colour without committing
        /// it.
        /// </summary>
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_bChangedByCode)
            {
                return;
            }

            _bChangedByCode = true;
            try
            {
                CollectTransientData();
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _bChangedByCode = false;
        }

        private void _btnResetBlur_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the spin box raises ValueChanged, which goes through OnDataChanged to
                // move the slider and commit the value of 20.
                _spinBlur.Value = 20;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnResetThickness_Click(object sender, EventArgs e)
        {
            try
            {
                // As with blur, the change runs through OnDataChanged, which updates the slider
                // and commits 8.
                _spinThickness.Value = 8;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnPresetGlows_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // The gallery returns the index of the chosen item, which the displayer maps back
                // to its settings.
                int index = _btnPresetGlows.GetData();
                GlowSettings preset = _itemDisplayer.GetGlowSettingsByIndex(index);
                // A null result leaves everything unchanged and raises no event.
                if (preset != null)
                {
                    _isDirty = true;
                    _data.CopyFrom(preset);
                    HandleDataChange(false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnPresetGlows_DataUnchanged(object sender, EventArgs e)
        {
        }
    }
}
