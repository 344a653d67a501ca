/*
 * Dialog for choosing a capture delay in seconds and a screen capture type, working on a private
 * DelayedCaptureSettings copy. The caller passes its current settings to SetData before showing
 * the form, and Load pushes them into the spinner and the radio group. The Start button has
 * DialogResult OK, and its click handler copies the controls back into the private copy before the
 * form closes. GetData then copies the result out to the caller. Each radio button is registered
 * under its ScreenCaptureType value cast to int, and that integer links the enum to the selected
 * button in both directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class FormDelayedScreenCapture : Form
    {
        /// <summary>
        /// The form owns this copy, and SetData and GetData copy into and out of it, so the
        /// caller's object changes only when GetData is called.
        /// </summary>
        private DelayedCaptureSettings _data;
        private RadioButtonGroup _rbGroupCaptureMethods;

        public FormDelayedScreenCapture()
        {
            this.InitializeComponent();
            this.InitMembers();
        }

        private void InitMembers()
        {
            _data = new DelayedCaptureSettings();

            // These limits are set after InitializeComponent, and UpdateUI runs later in Load. A
            // DelayedSeconds outside 0..90 therefore makes NumericUpDown.Value throw
            // ArgumentOutOfRangeException, which Load's catch reports.
            _spinDelayedSeconds.Minimum = 0;
            _spinDelayedSeconds.Maximum = 90;

            _rbGroupCaptureMethods = new RadioButtonGroup();
            _rbGroupCaptureMethods.AddButton(_rbEntireScreen, (int)ScreenCaptureType.EntireScreen);
            _rbGroupCaptureMethods.AddButton(_rbRegion, (int)ScreenCaptureType.Region);
            _rbGroupCaptureMethods.AddButton(_rbFixedRegion, (int)ScreenCaptureType.FixedRegion);
            _rbGroupCaptureMethods.AddButton(_rbCaptureWindow, (int)ScreenCaptureType.Window);
            _rbGroupCaptureMethods.AddButton(_rbRegionToClipboard, (int)ScreenCaptureType.RegionToClipboard);
        }

        /// <summary>
        /// Call this before the form is shown: UpdateUI runs only in Load, so data passed later
        /// does not reach the controls.
        /// </summary>
        public void SetData(DelayedCaptureSettings data)
        {
            _data.CopyFrom(data);
        }

        public void GetData(DelayedCaptureSettings data)
        {
            // A null target is ignored.
            if (data != null)
                data.CopyFrom(_data);
        }

        private void UpdateUI()
        {
            _spinDelayedSeconds.Value = _data.DelayedSeconds;
            _rbGroupCaptureMethods.SelectButtonByID((int)_data.CaptureType);
        }

        private void CollectDataFromUI()
        {
            _data.DelayedSeconds = (int)_spinDelayedSeconds.Value;
            // The group's selected ID is cast back to ScreenCaptureType. For example, selecting
            // the window button yields (int)ScreenCaptureType.Window, which becomes Window.
            _data.CaptureType = (ScreenCaptureType)_rbGroupCaptureMethods.GetSelectedButtonID();
        }

        private void FormDelayedScreenCapture_Load(object sender, EventArgs e)
        {
            try
            {
                this.UpdateUI();
                // The buttons are centered after the form's layout is known, and they are centered
                // again on every resize.
                UtilUI.HCenterControls(
                    _pnlSettingsBottom, _btnSettingsStart, _btnSettingsCancel);
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void FormDelayedScreenCapture_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(
                    _pnlSettingsBottom, _btnSettingsStart, _btnSettingsCancel);
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void _spinDelayedSeconds_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Return in the spinner runs the same collection as the Start button, but
                // without closing the form.
                if (e.KeyCode == Keys.Return)
                    this._btnOK_Click(this, new EventArgs());
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.CollectDataFromUI();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        #region UI Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _pnlSettingsBottom;
        private System.Windows.Forms.Button _btnSettingsCancel;
        private System.Windows.Forms.Button _btnSettingsStart;
        private System.Windows.Forms.Label _lblBackColor;
        private System.Windows.Forms.NumericUpDown _spinDelayedSeconds;
        private System.Windows.Forms.Panel _pnlDelaySettings;
        private System.Windows.Forms.Timer _timer;
        private System.Windows.Forms.GroupBox _gboxCaptureMethod;
        private System.Windows.Forms.RadioButton _rbCaptureWindow;
        private System.Windows.Forms.RadioButton _rbFixedRegion;
        private System.Windows.Forms.RadioButton _rbRegion;
        private System.Windows.Forms.RadioButton _rbEntireScreen;
        private System.Windows.Forms.RadioButton _rbRegionToClipboard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDelayedScreenCapture));
            this._pnlSettingsBottom = new System.Windows.Forms.Panel();
            this._btnSettingsCancel = new System.Windows.Forms.Button();
            this._btnSettingsStart = new System.Windows.Forms.Button();
            this._lblBackColor = new System.Windows.Forms.Label();
            this._spinDelayedSeconds = new System.Windows.Forms.NumericUpDown();
            this._pnlDelaySettings = new System.Windows.Forms.Panel();
            this._gboxCaptureMethod = new System.Windows.Forms.GroupBox();
            this._rbRegionToClipboard = new System.Windows.Forms.RadioButton();
            this._rbCaptureWindow = new System.Windows.Forms.RadioButton();
            this._rbFixedRegion = new System.Windows.Forms.RadioButton();
            this._rbRegion = new System.Windows.Forms.RadioButton();
            this._rbEntireScreen = new System.Windows.Forms.RadioButton();
            this._timer = new System.Windows.Forms.Timer(this.components);
            this._pnlSettingsBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinDelayedSeconds)).BeginInit();
            this._pnlDelaySettings.SuspendLayout();
            this._gboxCaptureMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlSettingsBottom
            // 
            resources.ApplyResources(this._pnlSettingsBottom, "_pnlSettingsBottom");
            this._pnlSettingsBottom.Controls.Add(this._btnSettingsCancel);
            this._pnlSettingsBottom.Controls.Add(this._btnSettingsStart);
            this._pnlSettingsBottom.Name = "_pnlSettingsBottom";
            // 
            // _btnSettingsCancel
            // 
            resources.ApplyResources(this._btnSettingsCancel, "_btnSettingsCancel");
            this._btnSettingsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnSettingsCancel.Name = "_btnSettingsCancel";
            this._btnSettingsCancel.UseVisualStyleBackColor = true;
            // 
            // _btnSettingsStart
            // 
            resources.ApplyResources(this._btnSettingsStart, "_btnSettingsStart");
            this._btnSettingsStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnSettingsStart.Name = "_btnSettingsStart";
            this._btnSettingsStart.UseVisualStyleBackColor = true;
            this._btnSettingsStart.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _lblBackColor
            // 
            resources.ApplyResources(this._lblBackColor, "_lblBackColor");
            this._lblBackColor.Name = "_lblBackColor";
            // 
            // _spinDelayedSeconds
            // 
            resources.ApplyResources(this._spinDelayedSeconds, "_spinDelayedSeconds");
            this._spinDelayedSeconds.Name = "_spinDelayedSeconds";
            this._spinDelayedSeconds.KeyDown += new System.Windows.Forms.KeyEventHandler(this._spinDelayedSeconds_KeyDown);
            // 
            // _pnlDelaySettings
            // 
            resources.ApplyResources(this._pnlDelaySettings, "_pnlDelaySettings");
            this._pnlDelaySettings.Controls.Add(this._gboxCaptureMethod);
            this._pnlDelaySettings.Controls.Add(this._spinDelayedSeconds);
            this._pnlDelaySettings.Controls.Add(this._pnlSettingsBottom);
            this._pnlDelaySettings.Controls.Add(this._lblBackColor);
            this._pnlDelaySettings.Name = "_pnlDelaySettings";
            // 
            // _gboxCaptureMethod
            // 
            resources.ApplyResources(this._gboxCaptureMethod, "_gboxCaptureMethod");
            this._gboxCaptureMethod.Controls.Add(this._rbRegionToClipboard);
            this._gboxCaptureMethod.Controls.Add(this._rbCaptureWindow);
            this._gboxCaptureMethod.Controls.Add(this._rbFixedRegion);
            this._gboxCaptureMethod.Controls.Add(this._rbRegion);
            this._gboxCaptureMethod.Controls.Add(this._rbEntireScreen);
            this._gboxCaptureMethod.Name = "_gboxCaptureMethod";
            this._gboxCaptureMethod.TabStop = false;
            // 
            // _rbRegionToClipboard
            // 
            resources.ApplyResources(this._rbRegionToClipboard, "_rbRegionToClipboard");
            this._rbRegionToClipboard.Name = "_rbRegionToClipboard";
            this._rbRegionToClipboard.TabStop = true;
            this._rbRegionToClipboard.UseVisualStyleBackColor = true;
            // 
            // _rbCaptureWindow
            // 
            resources.ApplyResources(this._rbCaptureWindow, "_rbCaptureWindow");
            this._rbCaptureWindow.Name = "_rbCaptureWindow";
            this._rbCaptureWindow.TabStop = true;
            this._rbCaptureWindow.UseVisualStyleBackColor = true;
            // 
            // _rbFixedRegion
            // 
            resources.ApplyResources(this._rbFixedRegion, "_rbFixedRegion");
            this._rbFixedRegion.Name = "_rbFixedRegion";
            this._rbFixedRegion.TabStop = true;
            this._rbFixedRegion.UseVisualStyleBackColor = true;
            // 
            // _rbRegion
            // 
            resources.ApplyResources(this._rbRegion, "_rbRegion");
            this._rbRegion.Name = "_rbRegion";
            this._rbRegion.TabStop = true;
            this._rbRegion.UseVisualStyleBackColor = true;
            // 
            // _rbEntireScreen
            // 
            resources.ApplyResources(this._rbEntireScreen, "_rbEntireScreen");
            this._rbEntireScreen.Name = "_rbEntireScreen";
            this._rbEntireScreen.TabStop = true;
            this._rbEntireScreen.UseVisualStyleBackColor = true;
            // 
            // FormDelayedScreenCapture
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnSettingsCancel;
            this.Controls.Add(this._pnlDelaySettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDelayedScreenCapture";
            this.Load += new System.EventHandler(this.FormDelayedScreenCapture_Load);
            this.Resize += new System.EventHandler(this.FormDelayedScreenCapture_Resize);
            this._pnlSettingsBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinDelayedSeconds)).EndInit();
            this._pnlDelaySettings.ResumeLayout(false);
            this._pnlDelaySettings.PerformLayout();
            this._gboxCaptureMethod.ResumeLayout(false);
            this._gboxCaptureMethod.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
