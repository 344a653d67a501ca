/*
 * Lets the user edit line spacing in a dialog: a standard-or-manual choice, a spacing factor, and
 * spacing before and after paragraphs. The form works on its own LineSpacing copy. SetData copies
 * values in and writes them to the controls, and GetData copies them out to the caller's object.
 * Each user edit runs OnDataChanged, which reads all controls back into the copy, enables the
 * factor spinner only for manual spacing and passes the copy to the listener. The _changedByCode
 * flag stays true while code writes the controls, so those writes are not treated as user edits.
 */
using minoTec.Utility;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Controls
{
    internal class FormLineSpacingSettings : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// Working copy owned by the form. GetData callers receive copied values, but the listener
        /// in OnDataChanged receives this instance itself.
        /// </summary>
        LineSpacing _data;
        /// <summary>
        /// Starts true because InitializeComponent wires OnDataChanged before InitMembers creates
        /// _data. While it is true, any handler call raised during setup returns before touching
        /// the still-null _data.
        /// </summary>
        bool _changedByCode = true;
        private IDataEventListener _dataEventListener;

        #endregion //Variables

        #region Constructor

        public FormLineSpacingSettings(IDataEventListener dataEventListener)
        {
            _dataEventListener = dataEventListener;

            InitializeComponent();

            InitMembers();
        }

        #endregion //Construtor

        #region Members

        private void InitMembers()
        {
            _data = new LineSpacing();
            _changedByCode = true;
            // Range setup runs with the guard on, so any Value change it causes is not reported as
            // a user edit. The finally clears the guard even if a call throws.
            try
            {
                UtilUI.SetValueRange(_spinLineSpacingFactor, 0.1, 1000);

                UtilUI.SetMaxUnlimitedRange(_spinSpacingBeforeParagraph, 0);
                UtilUI.SetMaxUnlimitedRange(_spinSpacingAfterParagraph, 0);
            }
            finally
            {
                _changedByCode = false;
            }
        }

        public void SetData(LineSpacing data)
        {
            // Copies rather than stores data, so later edits on the form do not change the
            // caller's object until GetData. A value outside a spinner's Minimum..Maximum makes
            // the Value assignment in UpdateUI throw ArgumentOutOfRangeException, which reaches
            // the caller here.
            _data.CopyFrom(data);

            UpdateUI();
        }

        public void GetData(LineSpacing data)
        {
            // Does nothing when data is null.
            data?.CopyFrom(_data);
        }

        #endregion //Members

        #region Event Handler

        /// <summary>
        /// Reads every control at once, so a change to one control still rewrites all four values.
        /// The decimal spinner values are converted to double.
        /// </summary>
        private void CollectDataFromUI()
        {
            // Only the standard button is read; the manual button is taken as its opposite.
            _data.UseStandardLineSpacing = _rbLineSpacingStandard.Checked;
            _data.LineSpacingFactor = (double)_spinLineSpacingFactor.Value;
            _data.BeforeParagraphSpacing = (double)_spinSpacingBeforeParagraph.Value;
            _data.AfterParagraphSpacing = (double)_spinSpacingAfterParagraph.Value;
        }

        private void UpdateUI()
        {
            // Saves and restores the previous flag instead of clearing it. A call made while the
            // guard is already on therefore leaves it on afterwards.
            var oldStatus = _changedByCode;
            _changedByCode = true;
            try
            {
                _rbLineSpacingStandard.Checked = _data.UseStandardLineSpacing;
                _rbLineSpacingManual.Checked = !_data.UseStandardLineSpacing;

                _spinLineSpacingFactor.Value = (decimal)_data.LineSpacingFactor;

                _spinSpacingBeforeParagraph.Value = (decimal)_data.BeforeParagraphSpacing;
                _spinSpacingAfterParagraph.Value = (decimal)_data.AfterParagraphSpacing;
            }
            finally
            {
                _changedByCode = oldStatus;
            }
        }

        private void SetControlStatus()
        {
            // The factor is editable only for manual spacing. For example, UseStandardLineSpacing
            // true disables the spinner.
            _spinLineSpacingFactor.Enabled = !_data.UseStandardLineSpacing;
        }

        private void SaveSettingsAsDefault()
        {
            // Sends a separate instance, so later assignments to _data's properties do not alter
            // the object handed to the message center.
            var newData = new LineSpacing();
            newData.CopyFrom(_data);

            SystemEnv.GetInstance().MessageCenter.FireEventUpdateSysSettings(SettingsType.LineSpacing, newData, this);
        }

        #endregion //Event Handler

        #region UI Event Handler


        private void FormLineSpacingSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Controls are written before SetControlStatus so the enabled state matches the
                // loaded data.
                UpdateUI();
                SetControlStatus();

                //Hcenter buttons
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The button's DialogResult closes the form. This handler only reads the final
                // control values into _data for GetData.
                CollectDataFromUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Skips changes made by UpdateUI or InitMembers.
            if( _changedByCode == true)
                return;

            try
            {
                // Switching the radio choice raises CheckedChanged on both buttons, so this runs,
                // and notifies the listener, twice for one click.
                CollectDataFromUI();
                SetControlStatus();
                // The listener receives _data itself, not a copy, and the call is skipped when no
                // listener was given.
                _dataEventListener?.OnDataChanged(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the controls first so the saved defaults match what is shown.
                CollectDataFromUI();
                SaveSettingsAsDefault();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion //UI Event Handler

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.GroupBox _gboxLineSpacing;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown _spinSpacingAfterParagraph;
        private System.Windows.Forms.NumericUpDown _spinSpacingBeforeParagraph;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown _spinLineSpacingFactor;
        private System.Windows.Forms.RadioButton _rbLineSpacingManual;
        private System.Windows.Forms.RadioButton _rbLineSpacingStandard;
        private System.Windows.Forms.Button _btnSaveAsDefault;
        private System.Windows.Forms.ToolTip _toolTip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components holds the ToolTip created with it in InitializeComponent, so disposing it
            // releases that tooltip.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLineSpacingSettings));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnSaveAsDefault = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._gboxLineSpacing = new System.Windows.Forms.GroupBox();
            this._spinLineSpacingFactor = new System.Windows.Forms.NumericUpDown();
            this._rbLineSpacingManual = new System.Windows.Forms.RadioButton();
            this._rbLineSpacingStandard = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._spinSpacingAfterParagraph = new System.Windows.Forms.NumericUpDown();
            this._spinSpacingBeforeParagraph = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._panelBottom.SuspendLayout();
            this._gboxLineSpacing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinLineSpacingFactor)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacingAfterParagraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacingBeforeParagraph)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Controls.Add(this._btnSaveAsDefault);
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnOK);
            this._panelBottom.Name = "_panelBottom";
            this._toolTip.SetToolTip(this._panelBottom, resources.GetString("_panelBottom.ToolTip"));
            // 
            // _btnSaveAsDefault
            // 
            resources.ApplyResources(this._btnSaveAsDefault, "_btnSaveAsDefault");
            this._btnSaveAsDefault.Image = global::minoTec.Controls.Properties.Resources.floppy_disk2;
            this._btnSaveAsDefault.Name = "_btnSaveAsDefault";
            this._toolTip.SetToolTip(this._btnSaveAsDefault, resources.GetString("_btnSaveAsDefault.ToolTip"));
            this._btnSaveAsDefault.UseVisualStyleBackColor = true;
            this._btnSaveAsDefault.Click += new System.EventHandler(this._btnSaveAsDefault_Click);
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._toolTip.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._toolTip.SetToolTip(this._btnOK, resources.GetString("_btnOK.ToolTip"));
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _gboxLineSpacing
            // 
            resources.ApplyResources(this._gboxLineSpacing, "_gboxLineSpacing");
            this._gboxLineSpacing.Controls.Add(this._spinLineSpacingFactor);
            this._gboxLineSpacing.Controls.Add(this._rbLineSpacingManual);
            this._gboxLineSpacing.Controls.Add(this._rbLineSpacingStandard);
            this._gboxLineSpacing.Name = "_gboxLineSpacing";
            this._gboxLineSpacing.TabStop = false;
            this._toolTip.SetToolTip(this._gboxLineSpacing, resources.GetString("_gboxLineSpacing.ToolTip"));
            // 
            // _spinLineSpacingFactor
            // 
            resources.ApplyResources(this._spinLineSpacingFactor, "_spinLineSpacingFactor");
            this._spinLineSpacingFactor.DecimalPlaces = 1;
            this._spinLineSpacingFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this._spinLineSpacingFactor.Name = "_spinLineSpacingFactor";
            this._toolTip.SetToolTip(this._spinLineSpacingFactor, resources.GetString("_spinLineSpacingFactor.ToolTip"));
            this._spinLineSpacingFactor.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbLineSpacingManual
            // 
            resources.ApplyResources(this._rbLineSpacingManual, "_rbLineSpacingManual");
            this._rbLineSpacingManual.Name = "_rbLineSpacingManual";
            this._rbLineSpacingManual.TabStop = true;
            this._toolTip.SetToolTip(this._rbLineSpacingManual, resources.GetString("_rbLineSpacingManual.ToolTip"));
            this._rbLineSpacingManual.UseVisualStyleBackColor = true;
            this._rbLineSpacingManual.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _rbLineSpacingStandard
            // 
            resources.ApplyResources(this._rbLineSpacingStandard, "_rbLineSpacingStandard");
            this._rbLineSpacingStandard.Name = "_rbLineSpacingStandard";
            this._rbLineSpacingStandard.TabStop = true;
            this._toolTip.SetToolTip(this._rbLineSpacingStandard, resources.GetString("_rbLineSpacingStandard.ToolTip"));
            this._rbLineSpacingStandard.UseVisualStyleBackColor = true;
            this._rbLineSpacingStandard.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this._spinSpacingAfterParagraph);
            this.groupBox1.Controls.Add(this._spinSpacingBeforeParagraph);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this._toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this._toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // _spinSpacingAfterParagraph
            // 
            resources.ApplyResources(this._spinSpacingAfterParagraph, "_spinSpacingAfterParagraph");
            this._spinSpacingAfterParagraph.DecimalPlaces = 2;
            this._spinSpacingAfterParagraph.Name = "_spinSpacingAfterParagraph";
            this._toolTip.SetToolTip(this._spinSpacingAfterParagraph, resources.GetString("_spinSpacingAfterParagraph.ToolTip"));
            this._spinSpacingAfterParagraph.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinSpacingBeforeParagraph
            // 
            resources.ApplyResources(this._spinSpacingBeforeParagraph, "_spinSpacingBeforeParagraph");
            this._spinSpacingBeforeParagraph.DecimalPlaces = 2;
            this._spinSpacingBeforeParagraph.Name = "_spinSpacingBeforeParagraph";
            this._toolTip.SetToolTip(this._spinSpacingBeforeParagraph, resources.GetString("_spinSpacingBeforeParagraph.ToolTip"));
            this._spinSpacingBeforeParagraph.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // FormLineSpacingSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._gboxLineSpacing);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLineSpacingSettings";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.FormLineSpacingSettings_Load);
            this._panelBottom.ResumeLayout(false);
            this._gboxLineSpacing.ResumeLayout(false);
            this._gboxLineSpacing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinLineSpacingFactor)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacingAfterParagraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacingBeforeParagraph)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
