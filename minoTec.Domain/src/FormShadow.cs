/*
 * Runs a dialog that edits shadow settings for the shapes selected by an IShapeProvider, hosting a
 * shadow-settings user control and passing its events on to the provider. Init takes a per-shape
 * snapshot of the selected shapes' shadow settings into _orgSettings. Transient edits are sent to
 * the provider as previews. Committed edits overwrite the snapshot entries of shapes that support
 * shadows, and an "unchanged" event sends the snapshot back to the provider. The save-as-default
 * button also publishes the settings, with shadow switched on, through the system message center.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class FormShadow : Form
    {
        #region Constructor/Init members
        public FormShadow()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            // Gives _orgSettings a map from construction, so SynchronizeOriginalData and
            // OnDataUnchanged have one to use even if Init is never called or gets a null
            // provider.
            _orgSettings = new SettingBucketMap();
        }

        /// <summary>
        /// Call after construction and before the control raises events; with a null provider, no
        /// previews are sent and the map built by InitMembers is kept.
        /// </summary>
        public void Init(IShapeProvider shapeProvider)
        {
            _shapeProvider = shapeProvider;
            if (_shapeProvider != null)
                _orgSettings = ShapeSettingsHelper.GetShadowBucketMapForShapes(
                    _shapeProvider.SelectedShapes);
        }
        #endregion

        #region Get/Set data
        public void SetData(ShadowSettings data)
        {
            _ucShadowSettings.SetData(data);
        }

        public void GetData(ShadowSettings data)
        {
            _ucShadowSettings.GetData(data);
        }

        private void SynchronizeOriginalData(ShadowSettings data)
        {
            // Turns the committed settings into one bucket, whose values are then copied into the
            // stored bucket of each qualifying shape.
            ISettingBucket orgBucket = ShapeSettingsHelper.GetShadowButcket(data);
            ISettingBucketMap bucketMap = _orgSettings;
            foreach (KeyValuePair<IShape, ISettingBucket> entry in bucketMap)
            {
                IShape shape = entry.Key;
                ISettingBucket bucket = entry.Value;
                // Shapes without shadow support keep their snapshot as taken, so sending the map
                // back later leaves them at their original values.
                if (ShapeTypeInfo.SupportShadow(shape))
                    bucket.CopyFrom(orgBucket);
            }
        }

        private void SaveSettingsAsDefault(ShadowSettings data)
        {
            // enable shadow
            ShadowSettings clonedData = new ShadowSettings();
            clonedData.CopyFrom(data);
            // Only the copy gets UseShadow forced on; the caller's object keeps whatever the
            // control reported.
            clonedData.UseShadow = true;
            SystemEnv.GetInstance().MessageCenter.FireEventUpdateSysSettings(SettingsType.Shadow,
                clonedData, this);
        }
        #endregion

        #region Event handlers
        private void FormSetShadow_Load(object sender, EventArgs e)
        {
            try
            {
                // Centres OK and Cancel horizontally in the button panel; the Resize handler
                // repeats this so they stay centred as the form changes size.
                UtilUI.HCenterControls(_pnlButtons, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex2)
            {
                LogHelper.ShowError(ex2);
            }
        }

        private void FormSetShadow_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlButtons, new Control[] { btnOK, btnCancel });
            }
            catch (Exception ex2)
            {
                LogHelper.ShowError(ex2);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Because the button's DialogResult is OK, a modal dialog closes after this
                // handler; CollectData runs first so the control's data is final when the caller
                // reads GetData or IsDataDirty.
                _ucShadowSettings.CollectData();
            }
            catch (Exception ex2)
            {
                LogHelper.ShowError(ex2);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // synchronize original settings
                ShadowSettings orgData = new ShadowSettings();
                _ucShadowSettings.GetData(orgData);
                // Committed edits become the new baseline, so a later DataUnchanged event restores
                // these values rather than the ones captured in Init.
                SynchronizeOriginalData(orgData);
                // synchronize with shape
                if (_shapeProvider != null)
                {
                    ShapeDataSettings transientData = ShapeDataSettingsHelper.CreateShapeDataSettings(orgData);
                    _shapeProvider.OnTransientDataChanged(transientData, false);
                }
            }
            catch (Exception ex2)
            {
                LogHelper.ShowError(ex2);
            }
        }

        protected virtual void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_shapeProvider != null)
                _shapeProvider.OnTransientDataChanged(_orgSettings, false);
        }

        protected virtual void OnTransientDataChanged(object sender, EventArgs e)
        {
            ShadowSettings data = new ShadowSettings();
            // Reads the control's uncommitted values, unlike GetData in OnDataChanged, and only
            // previews them; the snapshot is not touched and exceptions are not caught here.
            _ucShadowSettings.GetTransientData(data);
            // synchronize with shape
            if (_shapeProvider != null)
            {
                ShapeDataSettings transientData = ShapeDataSettingsHelper.CreateShapeDataSettings(data);
                _shapeProvider.OnTransientDataChanged(transientData, false);
            }
        }

        private void _btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            try
            {
                ShadowSettings data = new ShadowSettings();
                _ucShadowSettings.GetData(data);
                // Updates the snapshot first so the baseline matches the settings that are
                // published as default.
                SynchronizeOriginalData(data);
                SaveSettingsAsDefault(data);
            }
            catch (Exception ex2)
            {
                LogHelper.ShowError(ex2);
            }
        }
        #endregion

        #region Auto code
        private System.ComponentModel.IContainer components;
        private Panel _pnlButtons;
        private Button btnCancel;
        private Button btnOK;
        private ToolTip _toolTip;
        private minoTec.Controls.UCShadowSettings _ucShadowSettings;
        private Panel _pnlMain;
        private Button _btnSaveAsDefault;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShadow));
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._btnSaveAsDefault = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._ucShadowSettings = new minoTec.Controls.UCShadowSettings();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlButtons.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._btnSaveAsDefault);
            this._pnlButtons.Controls.Add(this.btnCancel);
            this._pnlButtons.Controls.Add(this.btnOK);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _btnSaveAsDefault
            // 
            this._btnSaveAsDefault.Image = global::minoTec.Domain.Properties.Resources.floppy_disk2;
            resources.ApplyResources(this._btnSaveAsDefault, "_btnSaveAsDefault");
            this._btnSaveAsDefault.Name = "_btnSaveAsDefault";
            this._toolTip.SetToolTip(this._btnSaveAsDefault, resources.GetString("_btnSaveAsDefault.ToolTip"));
            this._btnSaveAsDefault.UseVisualStyleBackColor = true;
            this._btnSaveAsDefault.Click += new System.EventHandler(this._btnSaveAsDefault_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // _ucShadowSettings
            // 
            resources.ApplyResources(this._ucShadowSettings, "_ucShadowSettings");
            this._ucShadowSettings.IsDirty = false;
            this._ucShadowSettings.Name = "_ucShadowSettings";
            this._ucShadowSettings.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._ucShadowSettings.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._ucShadowSettings.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._ucShadowSettings);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // FormShadow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShadow";
            this.Load += new System.EventHandler(this.FormSetShadow_Load);
            this.Resize += new System.EventHandler(this.FormSetShadow_Resize);
            this._pnlButtons.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Private member variables
        private IShapeProvider _shapeProvider;
        private ISettingBucketMap _orgSettings;
        #endregion

        #region Public methods
        /// <summary>
        /// Mirrors the control's IsDirty flag, which the designer code starts at false; callers can
        /// check it after the dialog closes.
        /// </summary>
        public bool IsDataDirty
        {
            get { return _ucShadowSettings.IsDirty; }
        }
        #endregion
    }
}
