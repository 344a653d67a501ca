/*
 * Edits one external program entry (name, program file and parameters) stored as the first item of
 * an ExternalAppSettings. SetData copies the caller's settings into a private copy and loads its
 * first item into a working ExternalApp. The Load handler fills the text boxes from that item, and
 * each edit flows back through OnDataChanged, which raises DataChanged. GetData writes the working
 * item back as the first item and copies the whole set out. The _changedByCode flag silences
 * TextChanged while code itself writes the boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public class ExternalAppSettingsControl : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Private settings copy; callers' objects are never stored, their content moves in and out
        /// through CopyFrom.
        /// </summary>
        private ExternalAppSettings _data;
        /// <summary>
        /// Working item the text boxes edit; GetData commits it as the first item of _data.
        /// </summary>
        private ExternalApp _externalApp;
        /// <summary>
        /// True while UpdateUI writes the boxes, so the TextChanged events those writes raise do
        /// not reach CollectDataFromUI or DataChanged.
        /// </summary>
        private bool _changedByCode = false;

        private System.ComponentModel.IContainer components;
        private Label _lblName;
        private Button _btnFile;
        private TextBox _txtProgramFile;
        private Label lblFolder;
        private Label label1;
        private TextBox _txtParameters;
        private Panel _pnlScreenCaptureNote;
        private Label _lblScreenCaptureNote;
        private TextBox _txtName;
        private ToolTip _toolTip;
        private OpenFileDialog _openFileDialog;

        #endregion

        #region Construction

        public ExternalAppSettingsControl()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            _data = new ExternalAppSettings();
            _externalApp = new ExternalApp();

            UtilDialog.InitFileOpenDialog(_openFileDialog,
                UtilFile.ExecutableFileTypes, // filter
                true);
        }

        #endregion

        #region Public Methdos

        /// <summary>
        /// With empty settings the working item keeps its earlier values. The boxes are not
        /// refreshed here, so data set after Load appears only at the next UpdateUI call.
        /// </summary>
        public void SetData(ExternalAppSettings data)
        {
            _data.CopyFrom(data);

            if (_data.HasItems)
            {
                _externalApp.CopyFrom(_data[0]);
            }
        }

        /// <summary>
        /// The working item is committed first, so a null argument still saves the edits into the
        /// private copy.
        /// </summary>
        public void GetData(ExternalAppSettings data)
        {
            _data.SetFirstItemValue(_externalApp);

            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// The previous flag value is restored rather than cleared, so a call nested inside
        /// OnDataChanged leaves the outer state intact; the finally block restores it even when a
        /// write throws.
        /// </summary>
        private void UpdateUI()
        {
            bool temp = _changedByCode;
            _changedByCode = true; // disable update notification
            try
            {
                _txtName.Text = _externalApp.Name;
                _txtProgramFile.Text = _externalApp.File;

                // Empty parameters are replaced by the defaults before display, so the parameter
                // box is never left empty after this runs.
                if (string.IsNullOrEmpty(_externalApp.Parameters))
                {
                    _externalApp.SetDefaultParameters();
                }
                _txtParameters.Text = _externalApp.Parameters;
            }
            finally
            {
                _changedByCode = temp;
            }
        }

        /// <summary>
        /// All three values are trimmed; an emptied parameter field becomes the defaults in the
        /// model, while the box stays empty until UpdateUI runs.
        /// </summary>
        private void CollectDataFromUI()
        {
            _externalApp.Name = _txtName.Text.Trim();
            _externalApp.File = _txtProgramFile.Text.Trim();
            _externalApp.Parameters = _txtParameters.Text.Trim();

            if (string.IsNullOrEmpty(_externalApp.Parameters))
            {
                _externalApp.SetDefaultParameters();
            }
        }

        #endregion

        #region Event

        public event EventHandler DataChanged;

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        #endregion

        #region Event handler

        private void ExternalAppSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The box is refreshed and DataChanged is raised even when the dialog is cancelled and the
        /// file is unchanged.
        /// </summary>
        private void _btnFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (_openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _externalApp.File = _openFileDialog.FileName.Trim();
                }

                UpdateUI();

                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Shared TextChanged handler for the name, program file and parameter boxes; errors are
        /// shown, not thrown.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                if (_changedByCode)
                {
                    return;
                }

                try
                {
                    CollectDataFromUI();
                    // Only an emptied parameter field is written back, filled with the defaults.
                    // The flag set inside UpdateUI keeps this from recursing.
                    if (string.IsNullOrEmpty(_txtParameters.Text.Trim()))
                    {
                        UpdateUI();
                    }

                    FireEvent_DataChanged();
                }
                catch (Exception ex)
                {
                    LogHelper.ShowError(ex);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Component Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAppSettingsControl));
            this._lblName = new Label();
            this._btnFile = new Button();
            this._txtProgramFile = new TextBox();
            this.lblFolder = new Label();
            this.label1 = new Label();
            this._txtParameters = new TextBox();
            this._pnlScreenCaptureNote = new Panel();
            this._lblScreenCaptureNote = new Label();
            this._txtName = new TextBox();
            this._toolTip = new ToolTip(this.components);
            this._openFileDialog = new OpenFileDialog();
            this._pnlScreenCaptureNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblName
            // 
            resources.ApplyResources(this._lblName, "_lblName");
            this._lblName.Name = "_lblName";
            this._toolTip.SetToolTip(this._lblName, resources.GetString("_lblName.ToolTip"));
            // 
            // _btnFile
            // 
            resources.ApplyResources(this._btnFile, "_btnFile");
            this._btnFile.Image = Resources.folder;
            this._btnFile.Name = "_btnFile";
            this._toolTip.SetToolTip(this._btnFile, resources.GetString("_btnFile.ToolTip"));
            this._btnFile.UseVisualStyleBackColor = true;
            this._btnFile.Click += new EventHandler(this._btnFile_Click);
            // 
            // _txtProgramFile
            // 
            resources.ApplyResources(this._txtProgramFile, "_txtProgramFile");
            this._txtProgramFile.Name = "_txtProgramFile";
            this._toolTip.SetToolTip(this._txtProgramFile, resources.GetString("_txtProgramFile.ToolTip"));
            this._txtProgramFile.TextChanged += new EventHandler(this.OnDataChanged);
            // 
            // lblFolder
            // 
            resources.ApplyResources(this.lblFolder, "lblFolder");
            this.lblFolder.Name = "lblFolder";
            this._toolTip.SetToolTip(this.lblFolder, resources.GetString("lblFolder.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // _txtParameters
            // 
            resources.ApplyResources(this._txtParameters, "_txtParameters");
            this._txtParameters.Name = "_txtParameters";
            this._toolTip.SetToolTip(this._txtParameters, resources.GetString("_txtParameters.ToolTip"));
            this._txtParameters.TextChanged += new EventHandler(this.OnDataChanged);
            // 
            // _pnlScreenCaptureNote
            // 
            resources.ApplyResources(this._pnlScreenCaptureNote, "_pnlScreenCaptureNote");
            this._pnlScreenCaptureNote.Controls.Add(this._lblScreenCaptureNote);
            this._pnlScreenCaptureNote.Name = "_pnlScreenCaptureNote";
            this._toolTip.SetToolTip(this._pnlScreenCaptureNote, resources.GetString("_pnlScreenCaptureNote.ToolTip"));
            // 
            // _lblScreenCaptureNote
            // 
            resources.ApplyResources(this._lblScreenCaptureNote, "_lblScreenCaptureNote");
            this._lblScreenCaptureNote.ForeColor = SystemColors.WindowFrame;
            this._lblScreenCaptureNote.Name = "_lblScreenCaptureNote";
            this._toolTip.SetToolTip(this._lblScreenCaptureNote, resources.GetString("_lblScreenCaptureNote.ToolTip"));
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._toolTip.SetToolTip(this._txtName, resources.GetString("_txtName.ToolTip"));
            this._txtName.TextChanged += new EventHandler(this.OnDataChanged);
            // 
            // _openFileDialog
            // 
            resources.ApplyResources(this._openFileDialog, "_openFileDialog");
            // 
            // ExternalAppSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._txtName);
            this.Controls.Add(this._pnlScreenCaptureNote);
            this.Controls.Add(this._txtParameters);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this._lblName);
            this.Controls.Add(this._btnFile);
            this.Controls.Add(this._txtProgramFile);
            this.Name = "ExternalAppSettingsControl";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new EventHandler(this.ExternalAppSettingsControl_Load);
            this._pnlScreenCaptureNote.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
