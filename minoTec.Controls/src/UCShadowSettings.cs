/*
 * Edits a ShadowSettings value through a checkbox, color and alpha buttons, an angle dial with a
 * spin box, a distance spin box, and slider/spin pairs for size and blur. Two copies are kept:
 * _data holds the committed value, and _dataTransient mirrors it except while a color or alpha
 * button reports a preview. A user edit goes through OnDataChanged. It copies slider or dial input
 * into the matching spin box, collects every spin box into _data, writes _data back to all
 * controls, resyncs the transient copy and raises DataChanged. The _changedByCode flag stops the
 * control writes made during these steps from re-entering the handlers.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Controls
{
    public partial class UCShadowSettings : SettingsControl
    {
        /// <summary>
        /// Shadow data.
        /// </summary>
        private ShadowSettings _data = null;

        /// <summary>
        /// Shadow data during transient status.
        /// </summary>
        private ShadowSettings _dataTransient = null;
        /// <summary>
        /// Stays false until InitMembers finishes, so OnDataChanged ignores events raised while
        /// ranges are being set. For example, raising the size spin box minimum to 10 clamps its
        /// value and can raise ValueChanged before the ranges are final.
        /// </summary>
        private bool _initialized = false;

        public UCShadowSettings()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it attaches handlers to the controls
            // created there and sets their ranges.
            InitMembers();
        }

        /// <summary>
        /// Create UI and initialize data.
        /// </summary>
        private void InitMembers()
        {
            //1) Create shadow settings data.
            _data = new ShadowSettings();
            _dataTransient = new ShadowSettings();

            //3. Register data changed event handler.           
            _btnShadowColor.DataChanged += new EventHandler(this.OnDataChanged);
            // Only the color and alpha buttons report previews (TransientDataChanged) and reverts
            // to the committed value (DataUnchanged); the other controls were wired to
            // OnDataChanged alone in the designer.
            _btnShadowColor.TransientDataChanged += new EventHandler(this.OnTransientDataChanged);
            _btnShadowColor.DataUnchanged += new EventHandler(this.OnDataUnchanged);
            _btnShadowAlpha.DataChanged += new EventHandler(this.OnDataChanged);
            _btnShadowAlpha.TransientDataChanged += new EventHandler(this.OnTransientDataChanged);
            _btnShadowAlpha.DataUnchanged += new EventHandler(this.OnDataUnchanged);

            // 4. Others. 
            _spinShadowSize.Minimum = 10;
            _spinShadowSize.Maximum = 500;
            // Slider and spin box share the 10 to 500 range, because OnDataChanged copies the
            // slider value into the spin box, and a NumericUpDown throws
            // ArgumentOutOfRangeException for a value outside its bounds.
            _sliderSize.MinValue = 10;
            _sliderSize.MaxValue = 500;
            lblSizeMin.Text = UtilConverter.ToString(10);
            lblSizeMax.Text = UtilConverter.ToString(500);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderSize);

            _spinShadowBlur.Minimum = 0;
            _spinShadowBlur.Maximum = 100;
            _sliderBlur.MinValue = 0;
            _sliderBlur.MaxValue = 100;
            lblBlurMin.Text = UtilConverter.ToString(0);
            lblBlurMax.Text = UtilConverter.ToString(100);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderBlur);

            _initialized = true;
        }

        #region IEditDataUI interface

        /// <summary>
        /// Set data.
        /// </summary>
        /// <param name="data">IDataSettings</param>
        public void SetData(ShadowSettings data)
        {
            //a) Copy from new data to current data.
            _data.CopyFrom(data);

            //b) Update ui. 
            UpdateUI();

            //c) Store current data to transient data.
            SynchronizeTransientData();

            //c) Update ui.            
            SetUIStatus();

            //d) Clear Dirty flag.
            _isDirty = false;
        }

        /// <summary>
        /// Return data.
        /// </summary>
        /// <param name="data">IDataSettings</param>
        public void GetData(ShadowSettings data)
        {
            // A null target is ignored rather than reported.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// Return transient data.
        /// </summary>
        /// <param name="data"></param>
        public void GetTransientData(ShadowSettings data)
        {
            // Gives the preview value while a color or alpha button is showing one; otherwise it
            // equals the committed data.
            if (data != null)
            {
                data.CopyFrom(_dataTransient);
            }
        }

        /// <summary>
        /// Reads the spin boxes, not the sliders or dial, so those must be mirrored into the spin
        /// boxes first, as OnDataChanged does.
        /// </summary>
        public override void CollectData()
        {
            CollectShadowData(_data);
        }

        protected override void UpdateUI()
        {
            // Saves and restores the flag rather than clearing it, so UpdateUI can run inside a
            // handler that already set it; while the flag is true, the control writes below return
            // early from OnDataChanged.
            bool bChangeFlag = _changedByCode;
            _changedByCode = true;
            try
            {
                UpdateUIShadow(_data);
            }
            finally
            {
                _changedByCode = bChangeFlag;
            }
        }

        protected override void CollectTransientData()
        {
            CollectShadowTransientData(_dataTransient);
        }                
        #endregion

        #region event handling
        /// <summary>
        /// Data changed because of user action.
        /// </summary> 
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        protected override void OnDataChanged(object sender, EventArgs e)
        {
            // A true _changedByCode means this event came from a write made by this class, such as
            // the spin values set below, so it is dropped.
            if (!_initialized || _changedByCode) return;

            _changedByCode = true;
            try
            {
                //1. Set flag
                _isDirty = true;

                //2) Save data. 
                if (sender == _angleControl)
                {
                    // Dial and slider values are copied into spin boxes because collection reads
                    // only the spin boxes.
                    _spinShadowAngle.Value = (decimal)_angleControl.Angle;
                }
                else if (sender == _sliderSize)
                {
                    // Example: dragging the size slider to 250 sets the size spin box to 250; its
                    // ValueChanged re-enters here and returns at the guard, then HandleDataChange
                    // collects Size = 250 and redraws the slider from it.
                    _spinShadowSize.Value = _sliderSize.Value;
                }
                else if (sender == _sliderBlur)
                {
                    _spinShadowBlur.Value = _sliderBlur.Value;
                }

                // 3) Handle updated.
                HandleDataChange(bCollectData: true);
            }
            catch (Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }

            // Reached even after an error is shown, since the catch handles every Exception, so
            // later events are not all ignored.
            _changedByCode = false;
        }

        /// <summary>
        /// Data changed because the changed value is same with the current data.
        /// </summary> 
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode) return;

            _changedByCode = true;
            try
            {
                //2) Save data. No need to collect data.
                SynchronizeTransientData();
                // The transient copy is reset to _data and the controls are redrawn from it,
                // dropping the preview; nothing is collected and DataChanged is not raised.
                UpdateUI();

                // 3) Event. No need to handle changed.
                FireEvent_DataUnchanged();
            }
            catch (Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
            _changedByCode = false;

        }

        /// <summary>
        /// Data changed because the event is fireed by transient data.
        /// </summary> 
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        protected override void OnTransientDataChanged(object sender, EventArgs e)
        {
            // Only the transient copy is collected; _data and the dirty flag stay unchanged.
            if (_changedByCode) return;

            _changedByCode = true;
            try
            {
                //2) Save transient data
                CollectTransientData();

                // 3) Event. No need to handle changed.
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
            _changedByCode = false;

        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns _data to its reset values and redraws the controls; the transient copy and the
        /// panel's enabled state are left as they were.
        /// </summary>
        public override void Clear()
        {
            _isDirty = false;
            _data.Reset();                    
            UpdateUI();
        }        

        /// <summary>
        /// Collect ui to shadow data.
        /// </summary>
        /// <param name="data"></param>
        private void CollectShadowData(ShadowSettings data)
        {
            data.UseShadow = this._cboxShadowHasShadow.Checked;
            // Color and alpha come from two separate buttons, and the helper combines them into
            // data.Color.
            UIControlHelper.CollectColorData(data.Color, this._btnShadowColor, this._btnShadowAlpha);
            data.Angle = (double)this._spinShadowAngle.Value;
            data.Offset = (double)this._spinShadowDistance.Value;
            data.Size = (int)this._spinShadowSize.Value;
            data.BlurLevel = (int)this._spinShadowBlur.Value;
        }

        /// <summary>
        /// Collect ui to shadow data.
        /// </summary>
        /// <param name="data"></param>
        private void CollectShadowTransientData(ShadowSettings data)
        {
            data.UseShadow = this._cboxShadowHasShadow.Checked;
            // Same as CollectShadowData, except the color is taken from the buttons' transient
            // (preview) values.
            UIControlHelper.CollectTransientColorData(data.Color, this._btnShadowColor, this._btnShadowAlpha);
            data.Angle = (double)this._spinShadowAngle.Value;
            data.Offset = (double)this._spinShadowDistance.Value;
            data.Size = (int)this._spinShadowSize.Value;
            data.BlurLevel = (int)this._spinShadowBlur.Value;
        }

        /// <summary>
        /// Update ui status depending on params.
        /// </summary>
        /// <param name="data"></param>
        private void UpdateUIShadow(ShadowSettings data)
        {
            // These writes raise the controls' change events; callers go through UpdateUI, which
            // sets _changedByCode so those events are ignored.
            this._cboxShadowHasShadow.Checked = data.UseShadow;
            UIControlHelper.UpdateColorAndAlphaButtons(data.Color, this._btnShadowColor, this._btnShadowAlpha);
            this._angleControl.Angle = data.Angle;
            this._spinShadowAngle.Value = (decimal)data.Angle;
            this._spinShadowDistance.Value = (decimal)data.Offset;
            // The decimal writes throw if a stored value is outside the spin box range, for
            // example a Size below 10 or above 500.
            this._spinShadowSize.Value = (decimal)data.Size;
            this._sliderSize.Value = data.Size;
            this._spinShadowBlur.Value = (decimal)data.BlurLevel;
            this._sliderBlur.Value = data.BlurLevel;
        }

        /// <summary>
        /// Store current data to transient data.
        /// </summary>
        private void SynchronizeTransientData()
        {
            // Synchronize data changes that do not trigger events.
            _dataTransient.CopyFrom(_data);
        }                
        
        private void SetUIStatus()
        {
            // The checkbox sits outside this panel, so it stays usable for turning the shadow back
            // on while everything else is disabled.
            this._pnlShadowSettings.Enabled = this._data.UseShadow;
        }

        /// <summary>
        /// Collects the UI into _data, then redraws every control from it so each slider matches
        /// its spin box, copies _data to the transient copy, updates the panel, and only then
        /// raises DataChanged, so listeners see a finished state.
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

        #endregion

        /// <summary>
        /// Redraws from _data once the control loads and clears the dirty flag, so values applied
        /// during construction do not count as user edits.
        /// </summary>
        private void UCShadowSettings_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                SetUIStatus();

                // Initialized finished and set dirty flag false.
                _isDirty = false;
                _changedByCode = false;
            }
            catch (Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }


        private void _btnResetSize_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting the spin box raises ValueChanged, which runs OnDataChanged for the full
                // update; if the value is already 100, no event is raised and nothing changes.
                _spinShadowSize.Value = 100;
            }
            catch (Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }

        private void _btnResetBlur_Click(object sender, EventArgs e)
        {
            try
            {
                // As with size, the change flows through OnDataChanged; 0 is the spin box minimum
                // set in InitMembers.
                _spinShadowBlur.Value = 0;
            }
            catch (Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }
    }
}
