/*
 * Dialog that gathers a name and description for a new snapshot into a SnapshotInfo, which the
 * caller reads through the SnapshotInfo property after the dialog closes. The constructor seeds a
 * default name from resources. Load copies that name into the text boxes and selects it so it can
 * be typed over. OK copies the trimmed text back, stamps the creation time, and closes with
 * DialogResult.OK only when the name check passes. Cancel is wired in the designer to close with
 * DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;
using System.Drawing;

namespace minoTec.Domain
{
    public class FormCreateSnapshot : Form
    {
        private SnapshotInfo _data;
        public SnapshotInfo SnapshotInfo => _data;
        private IContainer components;
        private Panel _pnlBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Label label1;
        private Label label7;
        private Label label5;
        private TextBox _txtName;
        private TextBox _txtDesc;
        private Label _lblNotes;
        private Panel _pnlNotes;

        public FormCreateSnapshot()
        {
            this.InitializeComponent();
            this.InitMembers();
        }

        private void InitMembers()
        {
            // The object is created here so UpdateUI in Load has something to read, and its
            // default name becomes the preselected text in the name box.
            _data = new SnapshotInfo();
            _data.Name = Resources.FormCreateSnapshot_NewName;
        }

        private void CollectDataFromUI()
        {
            _data.Name = _txtName.Text.Trim();
            _data.Description = _txtDesc.Text.Trim();
            // Local time is taken on each OK click, so a failed check followed by a retry stamps
            // the later click.
            _data.CreateTime = DateTime.Now;
        }

        private void UpdateUI()
        {
            _txtName.Text = _data.Name;
            _txtDesc.Text = _data.Description;
        }

        private void FormCreateSnapshot_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = SystemEnv.GetInstance().ApplicationIcon;

                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);

                this.UpdateUI();

                // Focus followed by SelectAll lets the user replace the default name just by
                // typing.
                _txtName.Focus();
                _txtName.SelectAll();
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
                // Data is collected before validation, so _data already holds the edited values
                // even when the check fails and the dialog stays open.
                this.CollectDataFromUI();

                if (UtilValidation.ValidateNonEmptyTextInput(
                    _txtName, Resources.FormCreateSnapshot_ErrNameEmpty))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreateSnapshot));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._txtName = new System.Windows.Forms.TextBox();
            this._txtDesc = new System.Windows.Forms.TextBox();
            this._lblNotes = new System.Windows.Forms.Label();
            this._pnlNotes = new System.Windows.Forms.Panel();
            this._pnlBottom.SuspendLayout();
            this._pnlNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            // 
            // _txtDesc
            // 
            resources.ApplyResources(this._txtDesc, "_txtDesc");
            this._txtDesc.Name = "_txtDesc";
            // 
            // _lblNotes
            // 
            resources.ApplyResources(this._lblNotes, "_lblNotes");
            this._lblNotes.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this._lblNotes.Name = "_lblNotes";
            // 
            // _pnlNotes
            // 
            this._pnlNotes.Controls.Add(this._lblNotes);
            resources.ApplyResources(this._pnlNotes, "_pnlNotes");
            this._pnlNotes.Name = "_pnlNotes";
            // 
            // FormCreateSnapshot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlNotes);
            this.Controls.Add(this._txtDesc);
            this.Controls.Add(this._txtName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateSnapshot";
            this.Load += new System.EventHandler(this.FormCreateSnapshot_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlNotes.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
