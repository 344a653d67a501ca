using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using minoTec.Editor;
using minoTec.Interface;
using minoTec.Utility;
using I18n = minoTec.Controls.Properties.Resources;

namespace minoTec.Controls
{
    public partial class UCSimpleLineSettings : UserControl
    {
        public UCSimpleLineSettings()
        {
            InitializeComponent();

            this.InitMembers();
        }

        /// <summary>
        /// Starts true so that handlers fired while InitMembers wires and seeds the controllers are
        /// ignored; InitMembers clears it as its last step.
        /// </summary>
        private bool _changedByCode = true;

        private LineWidthController _lineWidthController;
        private DashItemsController _dashController;

        /// <summary>
        /// Transient data holds properties while user is changing it 'Transiently', the difference between 'Transiently'
        /// and 'Normal' change is, 'Normal' change ask framework (PaintingControlBoard) to produce undo/command etc.
        /// Use transient data for UI responding.
        /// For example, user changes Dash from dash-1 to dash-2, the change is transient or normal? 
        /// It's normal, since we want the change is affect all shape's rendering and record an undo command in
        /// framework. But if user change Dash from dash-1 to dash-2 then to dash-3, the data resulted by dash-2
        /// is transient data, while dash-3 is normal one.
        /// </summary>
        private OutlineSettings _data = new OutlineSettings();

        /// <summary>
        /// Live-preview copy of the settings. It equals _data except while the user is mid-change,
        /// and every committed change or external update copies _data back over it.
        /// </summary>
        private OutlineSettings _dataTransient = new OutlineSettings();

        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        private void InitMembers()
        {
            this._dashController = new DashItemsController(_btnDash);
            this._dashController.SetData(_data.GetDash());
            this._dashController.DataChanged += OnDataChanged;
            this._dashController.TransientDataChanged += OnTransientDataChanged;
            this._dashController.DataUnchanged += OnDataUnchanged;

            _lineWidthController = new LineWidthController(_btnLineWidth, _menuLineWidth);
            _lineWidthController.CurrentLineWidth = _data.Thickness;
            _lineWidthController.DataChanged += OnDataChanged;
            _lineWidthController.TransientDataChanged += OnTransientDataChanged;
            _lineWidthController.DataUnchanged += OnDataUnchanged;

            // Alpha button
            _btnAlpha.DataChanged += OnDataChanged;
            _btnAlpha.TransientDataChanged += OnTransientDataChanged;
            _btnAlpha.DataUnchanged += OnDataUnchanged;

            // Color button
            _btnColor.HasNoColorOption = true;
            _btnColor.NoColorOptionCaption = I18n.LineSettingsControl_NoOutline;
            _btnColor.DataChanged += OnDataChanged;
            _btnColor.TransientDataChanged += OnTransientDataChanged;
            _btnColor.DataUnchanged += OnDataUnchanged;

            // Only from here on do user edits in the child controls reach the handlers.
            _changedByCode = false;
        }

        /// <summary>
        /// Init - Call once after initialization of components
        /// </summary>
        public void Init(IDashCollections dashCollections)
        {
            // The dash list cannot be built in the constructor because the collections come from
            // outside, so the host must call this before the dash button is used.
            this._dashController.Init(dashCollections);
        }

        public void Clear()
        {
            this._data.Reset();
            // Keep the transient copy equal to the committed one, so a listener reading transient
            // data after a reset sees no stale preview.
            this.SynchronizeTransientData();
            this.UpdateUI();
        }

        /// <summary>
        /// Update data to view
        /// </summary>
        public void UpdateData(OutlineSettings data)
        {
            this._data.CopyFrom(data);
            this.SynchronizeTransientData();
            this.UpdateUI();
        }

        /// <summary>
        /// Get normal data from view
        /// </summary>
        public void GetData(OutlineSettings data)
        {
            if (data != null)
                data.CopyFrom(this._data);
        }

        /// <summary>
        /// Get transient data from view
        /// </summary>
        public void GetTransientData(OutlineSettings data)
        {
            if (data != null)
                data.CopyFrom(_dataTransient);
        }

        /// <summary>
        /// Set Custom dash list
        /// </summary>
        public void SetCustomDashes(List<DashDef> vDashes)
        {
            this._dashController.UpdateCustomDashList(vDashes);
        }

        private void UpdateUI()
        {
            // The previous flag value is saved and restored instead of set to false, because this
            // also runs inside the event handlers, which keep the flag true until they finish.
            bool old = _changedByCode;
            _changedByCode = true;
            try
            {
                _dashController.SetData(_data.GetDash());
                _lineWidthController.CurrentLineWidth = _data.Thickness;

                // Only OutlineType.Color shows a colour; any other type puts the colour button
                // into its "no outline" state.
                bool bHasColor = _data.OutlineType == OutlineType.Color;
                UIControlHelper.UpdateColorAndAlphaButtons(_data.Color, _btnColor, _btnAlpha, bHasColor);

            }
            finally
            {
                _changedByCode = old;
            }
        }

        /// <summary>
        /// Reads the committed state back from every child control, whichever one raised the event,
        /// so _data always reflects all four buttons together.
        /// </summary>
        private void CollectData()
        {
            // Dash
            _data.SetDash(_dashController.Dash);

            // Thickness
            _data.Thickness = _lineWidthController.CurrentLineWidth;

            // Color && OutlineType
            ColorData colorData = new ColorData();
            _btnColor.GetCurrentData(colorData);

            // Opacity and colour are stored as one value. The alpha comes from the button's
            // committed value, so a still-open opacity preview is not committed with it.
            _data.Color.SetColor((byte)_btnAlpha.AlphaValue, colorData.Color);
            // A "no colour" choice keeps the colour but switches the outline off.
            _data.OutlineType = colorData.HasColor ? OutlineType.Color : OutlineType.None;
        }

        private void CollectTransientData()
        {
            // Dash
            _dataTransient.SetDash(_dashController.TransientDash);

            // Thickness
            _dataTransient.Thickness = _lineWidthController.TransientLineWidth;

            // Color && OutlineType
            ColorData colorData = new ColorData();
            _btnColor.GetTransientData(colorData);

            // Same rule as the committed path: a missing colour means no outline, and the alpha is
            // combined with the RGB colour.
            _dataTransient.Color.SetColor((byte)_btnAlpha.TransientAlphaValue, colorData.Color);
            _dataTransient.OutlineType = colorData.HasColor ? OutlineType.Color : OutlineType.None;
        }

        /// <summary>
        /// If in 'Normal' mode, TransientData == Data, it will be changed when user move mouse, update UI or do other things
        /// </summary>
        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        private void UCSimpleLineSettings_Load(object sender, EventArgs e)
        {
            try
            {
                this._btnDash.UpdateContent();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Guarded by _changedByCode so that UpdateUI, pushing the values back into the
        /// controllers, cannot re-enter this handler and fire DataChanged again.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                _changedByCode = true;
                try
                {
                    CollectData();
                    SynchronizeTransientData();

                    // Pushes the collected values back so every button shows the committed state,
                    // not a leftover transient preview.
                    UpdateUI();

                    this.FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                // Reset outside the try, so an exception logged during collection does not leave
                // the panel ignoring all later input.
                _changedByCode = false;
            }
        }

        /// <summary>
        /// Same sequence as OnDataChanged, but it reports DataUnchanged. Transient edits are rolled
        /// back to the controllers' current committed values, and no committed change is signalled.
        /// </summary>
        private void OnDataUnchanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                _changedByCode = true;
                try
                {
                    CollectData();
                    SynchronizeTransientData();

                    UpdateUI();

                    this.FireEvent_DataUnchanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                _changedByCode = false;
            }
        }

        /// <summary>
        /// Only the preview copy is collected. _data and the UI stay as they are until a committed
        /// or unchanged event follows.
        /// </summary>
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (!_changedByCode)
            {
                _changedByCode = true;
                try
                {
                    CollectTransientData();
                    this.FireEvent_TransientDataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
                _changedByCode = false;
            }
        }

        private void FireEvent_TransientDataChanged()
        {
            if (this.TransientDataChanged != null)
            {
                this.TransientDataChanged(this, new EventArgs());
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
    }
}
