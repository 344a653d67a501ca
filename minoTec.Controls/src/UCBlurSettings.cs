/*
 * Edits a single blur value through a NumericUpDown and a slider that are kept in step, storing it
 * in a BlurSettings. _data holds the committed value and _dataTransient is copied from it after
 * every change, so here the two are always equal. The inherited _changedByCode flag stops each
 * control's handler from reacting to the value the other handler or UpdateUI writes, and user
 * edits set _isDirty and raise DataChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Controls
{
    public class UCBlurSettings : SettingsControl
    {
        public UCBlurSettings()
        {
            InitializeComponent();

            InitMembers();
        }

        #region InitMembers
        private void InitMembers()
        {
            _data = new BlurSettings();
            _dataTransient = new BlurSettings();

            // This runs after InitializeComponent, which sets ContentPainter to null, so this
            // painter replaces the designer value.
            slideBlurValue.ContentPainter = new SliderContentPainter();
        }
        #endregion InitMembers

        #region APIs

        public void SetData(BlurSettings data)
        {
            _data.CopyFrom(data);
            SynchronizeTransientData();

            UpdateUI();
        }

        public void GetData(BlurSettings data)
        {
            // The spinner is read first, so the returned data matches the UI even if no change
            // event has run.
            CollectDataFromUI();

            data.CopyFrom(_data);
        }

        #endregion

        #region class SettingsControl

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
            // The as cast yields null if the clone does not implement IDataSettings.
            data = _data.Clone() as IDataSettings;
        }
        protected override void UpdateUI()
        {
            // The previous flag is restored rather than cleared, so a call made inside a handler
            // that already set it leaves it set.
            bool oldChangedByCode = _changedByCode;
            _changedByCode = true;

            try
            {
                // NumericUpDown throws for a value outside its Minimum and Maximum, so BlurValue
                // must lie in the spinner's range, at least 1; the slider's own range is 1 to 100.
                spinBlurValue.Value = _data.BlurValue;
                slideBlurValue.Value = _data.BlurValue;
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            BlurSettings dataPrivate = new BlurSettings();
            GetTransientData(dataPrivate);

            data = ShapeDataSettingsHelper.CreateShapeDataSettings(dataPrivate);
        }

        private void GetTransientData(BlurSettings data)
        {
            if (data != null)
                data.CopyFrom(_dataTransient);
        }

        #endregion

        #region Implementation
        /** Collect data from controls and save it to local data  */
        private void CollectDataFromUI()
        {
            // The spinner is the source of truth: the slider's value reaches _data only after
            // being copied into the spinner.
            _data.BlurValue = (int)spinBlurValue.Value;

            SynchronizeTransientData();
        }

        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }
        #endregion Implementation

        #region ControlHandler //Event Handler
        private void slideBlurValue_ValueChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            _changedByCode = true;
            try
            {
                _isDirty = true;

                spinBlurValue.Value = slideBlurValue.Value;

                CollectData();

                FireEvent_DataChanged();
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
            // Reset to false even after a logged exception, since the catch does not rethrow.
            _changedByCode = false;
        }

        private void spinBlurValue_ValueChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;

            _changedByCode = true;
            try
            {
                _isDirty = true;

                CollectData();

                // The slider takes the int stored in _data rather than the spinner's decimal, so
                // both show the same whole value.
                slideBlurValue.Value = _data.BlurValue;

                FireEvent_DataChanged();
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
            _changedByCode = false;
        }

        #endregion ControlHandler

        #region fields

        private BlurSettings _data;
        private BlurSettings _dataTransient;

        #endregion fields

        #region IDisposable

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion IDisposable

        #region Component Designer generated code

        private IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBlurSettings));
            this.lblBlur = new System.Windows.Forms.Label();
            this.spinBlurValue = new System.Windows.Forms.NumericUpDown();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.slideBlurValue = new minoTec.Utility.CustomSlider();
            ((System.ComponentModel.ISupportInitialize)(this.spinBlurValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBlur
            // 
            resources.ApplyResources(this.lblBlur, "lblBlur");
            this.lblBlur.Name = "lblBlur";
            // 
            // spinBlurValue
            // 
            resources.ApplyResources(this.spinBlurValue, "spinBlurValue");
            this.spinBlurValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBlurValue.Name = "spinBlurValue";
            this.spinBlurValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinBlurValue.ValueChanged += new System.EventHandler(this.spinBlurValue_ValueChanged);
            // 
            // lblMin
            // 
            resources.ApplyResources(this.lblMin, "lblMin");
            this.lblMin.Name = "lblMin";
            // 
            // lblMax
            // 
            resources.ApplyResources(this.lblMax, "lblMax");
            this.lblMax.Name = "lblMax";
            // 
            // slideBlurValue
            // 
            this.slideBlurValue.AdjustPointerPosition = -2;
            this.slideBlurValue.ContentPainter = null;
            this.slideBlurValue.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.slideBlurValue, "slideBlurValue");
            this.slideBlurValue.MaxValue = 100;
            this.slideBlurValue.MinValue = 1;
            this.slideBlurValue.Name = "slideBlurValue";
            this.slideBlurValue.SlideBarPadding = new System.Windows.Forms.Padding(6, 3, 5, 12);
            this.slideBlurValue.Value = 1;
            this.slideBlurValue.DataChanged += new System.EventHandler(this.slideBlurValue_ValueChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.slideBlurValue);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.spinBlurValue);
            this.Controls.Add(this.lblBlur);
            this.Name = "UCBlurSettings";
            ((System.ComponentModel.ISupportInitialize)(this.spinBlurValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBlur;
        private System.Windows.Forms.NumericUpDown spinBlurValue;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private minoTec.Utility.CustomSlider slideBlurValue;

        #endregion Component Designer generated code
    }
}
