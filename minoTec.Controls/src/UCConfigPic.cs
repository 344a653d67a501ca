/*
 * Edits the settings of an embedded image: its alpha, flip, inverted colors and color replacement.
 * It keeps two copies of the settings: `_data` holds the committed values and `_dataTransient`
 * holds the values shown as a live preview. The alpha button's events and the menu and button
 * click handlers write into `_data`. They then copy it over the transient copy and fire
 * DataChanged, TransientDataChanged or DataUnchanged. The `_changedByCode` flag makes the event
 * handlers ignore events raised while the code itself is updating the controls. Callers load
 * values with SetData and read them back with GetData, GetTransientData or GetSettingsData.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Controls
{
    public partial class UCConfigPic : SettingsControl, IPreviewColorReplacement
    {
        /// <summary>
        /// Committed settings. The object is created once in InitMembers and never replaced, so
        /// values move in and out only through CopyFrom.
        /// </summary>
        private EmbeddedImage _data = null;

        /// <summary>
        /// Preview copy. SynchronizeTransientData overwrites all of it with `_data`, and only
        /// CollectTransientData makes it differ, by setting the alpha alone.
        /// </summary>
        private EmbeddedImage _dataTransient = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public UCConfigPic()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it uses `_menuFlip` and
            // `_btnAlphaImage`, which are created there.
            InitMembers();
        }

        private void InitMembers()
        {
            _data = new EmbeddedImage();

            _dataTransient = new EmbeddedImage();

            // The designer leaves DropDownControl null, so the flip menu is attached here.
            _btnFlip.DropDownControl = _menuFlip;

            HookupEventForAlphaButton(_btnAlphaImage);
        }

        /// <summary>
        /// Set the data.
        /// </summary>
        public void SetData(EmbeddedImage data)
        {
            // A null argument keeps the stored settings but still refreshes the controls and their
            // status.
            if (data != null)
            {
                _data.CopyFrom(data);

                SynchronizeTransientData();
            }

            UpdateUI();

            SetControlStatus();
        }

        /// <summary>
        /// Get the data.
        /// </summary>
        public void GetData(EmbeddedImage data)
        {
            if(data != null)
                data.CopyFrom(_data);
        }

        /// <summary>
        /// Instead of setting data out when _isDirty is true, we return the transient data any time.
        /// </summary>
        public void GetTransientData(EmbeddedImage data)
        {
            if (data != null)
                data.CopyFrom(_dataTransient);
        }

        /// <summary>
        /// Collect data from controls
        /// </summary>
        public override void CollectData()
        {
            // Only the alpha is read from a control. Flip, inversion and color replacement are
            // written straight into `_data` by the click handlers.
            _data.Alpha = _btnAlphaImage.AlphaValue;

            SynchronizeTransientData();
        }

        /// <summary>
        /// Collect transient data from controls
        /// </summary>
        protected override void CollectTransientData()
        {
            // Only the alpha changes here; every other transient value stays as it was after the
            // last synchronization.
            _dataTransient.Alpha = _btnAlphaImage.TransientAlphaValue;
        }

        /// <summary>
        /// Update UI by the data.
        /// </summary>
        override protected void UpdateUI()
        {
            // The previous value is restored rather than cleared, so a call from inside
            // OnDataChanged leaves the flag true. Events that are raised while AlphaValue is being
            // set then return early in the handlers instead of looping back.
            Boolean bOldChangedByCode = _changedByCode;

            _changedByCode = true;

            try
            {
                _btnAlphaImage.AlphaValue = _data.Alpha;
            }
            finally
            {
                _changedByCode = bOldChangedByCode;
            }
        }

        #region IPreviewColorReplacement Members

        /// <summary>
        /// Called by the color replacement dialog while it is open. It writes into `_data`
        /// directly, and _btnReplaceColors_Click restores the saved copy if the dialog is
        /// cancelled.
        /// </summary>
        public void PreviewColorReplacement(ColorReplacementSettings data)
        {
            _data.ImageOptions.ColorReplacementSettings.CopyFrom(data);

            SynchronizeTransientData();

            FireEvent_TransientDataChanged();
        }

        public void PreviewNoColorReplacement()
        {
            _data.ImageOptions.ColorReplacementSettings.ClearAll();

            SynchronizeTransientData();

            FireEvent_TransientDataChanged();
        }

        #endregion

        /// <summary>
        /// Handle general data changed refelect data is really changed.
        /// </summary>
        override protected void OnDataChanged(object sender, EventArgs e)
        {
            // Guard against re-entry: events raised during the steps below find the flag set and
            // are ignored.
            if (_changedByCode == false)
            {
                _changedByCode = true;

                try
                {
                    _isDirty = true;

                    CollectData();
                    SynchronizeTransientData();

                    UpdateUI();

                    SetControlStatus();

                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _changedByCode = false;
            }
        }

        /// <summary>
        /// Handle general data changed like for preview.
        /// </summary>
        override protected void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode == false)
            {
                _changedByCode = true;

                try
                {
                    // Only the alpha is refreshed here; `_isDirty` and `_data` are left untouched.
                    CollectTransientData();

                    FireEvent_TransientDataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _changedByCode = false;
            }
        }

        /// <summary>
        /// Collect the data and fire DataUnchanged.
        /// </summary>
        override protected void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode == false)
            {
                _changedByCode = true;

                try
                {
                    // Runs the same steps as OnDataChanged, except that it does not call
                    // SetControlStatus and it fires DataUnchanged.
                    _isDirty = true;

                    CollectData();
                    SynchronizeTransientData();

                    UpdateUI();

                    FireEvent_DataUnchanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }

                _changedByCode = false;
            }
        }

        /// <summary>
        /// Copy the internal data into the given settings.
        /// </summary>
        override public void GetSettingsData(IDataSettings data)
        {
            data.CopyFrom(_data);
        }

        /// <summary>
        /// Get the copy of the data from internal.
        /// </summary>
        override public void GetSettingsDataCopy(out IDataSettings data)
        {
            // The `as` cast gives null if the clone is not an IDataSettings.
            data = _data.Clone() as IDataSettings;
        }

        override public void GetTransientData(out ShapeDataSettings data)
        {
            // A fresh object is filled from the transient copy, so the caller never receives
            // `_dataTransient` itself.
            EmbeddedImage image = new EmbeddedImage();

            GetTransientData(image);

            data = ShapeDataSettingsHelper.CreateShapeDataSettings(image);
        }

        private void SynchronizeTransientData()
        {
            // A full copy, so any transient alpha set by CollectTransientData is replaced by the
            // committed alpha.
            _dataTransient.CopyFrom(_data);
        }

        private void HookupEventForAlphaButton(SelectAlphaButton btn)
        {
            if (btn != null)
            {
                btn.DataChanged += new System.EventHandler(this.OnDataChanged);
                btn.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
                btn.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            }
        }

        /// <summary>
        /// Removing the handlers with new delegates works because delegates with the same target
        /// and method compare equal.
        /// </summary>
        private void UnhookEventForAlphaButton(SelectAlphaButton btn)
        {
            if (btn != null)
            {
                btn.DataChanged -= new System.EventHandler(this.OnDataChanged);
                btn.TransientDataChanged -= new System.EventHandler(this.OnTransientDataChanged);
                btn.DataUnchanged -= new System.EventHandler(this.OnDataUnchanged);
            }
        }

        private void _menuItemHorizontalFlip_Click(object sender, EventArgs e)
        {
            try
            {
                // After flipping, OnDataChanged (with `_changedByCode` false) reads the alpha
                // again, refreshes the UI and fires DataChanged.
                _data.ImageOptions.ImageFlip.ApplyFlip(FlipOperation.HorizontalFlip);

                SynchronizeTransientData();

                this.OnDataChanged(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _menuItemVerticalFlip_Click(object sender, EventArgs e)
        {
            try
            {
                _data.ImageOptions.ImageFlip.ApplyFlip(FlipOperation.VerticalFlip);

                SynchronizeTransientData();

                this.OnDataChanged(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _menuItemNoFlip_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset clears the flip state, whatever flips were applied before.
                _data.ImageOptions.ImageFlip.Reset();

                SynchronizeTransientData();

                this.OnDataChanged(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnInvertColors_Click(object sender, EventArgs e)
        {
            try
            {
                _data.ImageOptions.InvertColors();

                SynchronizeTransientData();

                this.OnDataChanged(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnReplaceColors_Click(object sender, EventArgs e)
        {
            try
            {
                // A copy is taken before the dialog opens. It serves as the dialog's starting
                // values and as the restore point, because previews change `_data` while the
                // dialog is open.
                ColorReplacementSettings data = new ColorReplacementSettings(_data.ImageOptions.ColorReplacementSettings);

                using (Form dlg = SystemEnv.GetInstance().DialogFactory.CreateNewDialog("Dialog_ReplaceColors"))
                {
                    IConfigColorReplacement dlgEx = (IConfigColorReplacement)dlg;

                    // The dialog reports its previews through PreviewColorReplacement and
                    // PreviewNoColorReplacement on this control.
                    dlgEx.ColorReplacementPreviewer = this;

                    dlgEx.SetData(data);

                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // On OK the dialog's final settings replace whatever the last preview left
                        // in `_data`.
                        dlgEx.GetData(_data.ImageOptions.ColorReplacementSettings);

                        _isDirty = true;

                        SynchronizeTransientData();

                        FireEvent_DataChanged();
                    }
                    else
                    {
                        // On cancel the settings saved before the dialog are put back, undoing
                        // every preview.
                        _data.ImageOptions.ColorReplacementSettings.CopyFrom(data);

                        SynchronizeTransientData();

                        FireEvent_DataUnchanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The alpha button's handlers are removed before the container is disposed.
                UnhookEventForAlphaButton(_btnAlphaImage);

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
