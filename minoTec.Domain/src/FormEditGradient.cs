/*
 * Dialog that renames and edits one GradientGalleryItem, working on a private copy of it. SetData
 * copies the item in, hands its Data to the gradient color control, and fills the name box. OK
 * reads the trimmed name and the control's colors back into the copy, then closes with
 * DialogResult.OK unless the name is empty. After that, GetData copies the result out to the
 * caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class FormEditGradient : Form
    {
        private GradientGalleryItem _data;

        public FormEditGradient()
        {
            this.InitializeComponent();

            _data = new GradientGalleryItem();
        }

        /// <summary>
        /// The item must not be null, since data.Data is read directly. This method also refreshes
        /// the name box, so the form needs no UpdateUI call in Load.
        /// </summary>
        public void SetData(GradientGalleryItem data)
        {
            _data.CopyFrom(data);

            _ucGradientColor.SetData(data.Data);

            this.UpdateUI();
        }

        public void GetData(GradientGalleryItem data)
        {
            // Because of the null-conditional call, a null target does nothing.
            data?.CopyFrom(_data);
        }

        private void UpdateUI()
        {
            _txtName.Text = _data.Name;
        }

        private void CollectDataFromUI()
        {
            _data.Name = _txtName.Text.Trim();
            // The control writes its current colors into the copy's Data, so the gradient and the
            // name reach the caller together through GetData.
            _ucGradientColor.GetData(_data.Data);
        }

        private void FormEditGradient_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(13, _panelBottom, _btnOK, _btnCancel);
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

                // The name is checked after Trim, so a name of only spaces is also rejected. The
                // error keeps the dialog open with the name selected for retyping.
                if (string.IsNullOrEmpty(_data.Name))
                {
                    UtilMsgBox.ShowErrorMsg(Resources.FormEditGradients_ErrEmptyName);
                    _txtName.Focus();
                    _txtName.SelectAll();
                }
                else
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

        #region UI Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _txtName;
        private global::minoTec.Controls.UCGradientColor _ucGradientColor;
        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditGradient));
            this.label1 = new System.Windows.Forms.Label();
            this._txtName = new System.Windows.Forms.TextBox();
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._ucGradientColor = new global::minoTec.Controls.UCGradientColor();
            this._panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            // 
            // _panelBottom
            // 
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnOK);
            this._panelBottom.Name = "_panelBottom";
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // _ucGradientColor
            // 
            resources.ApplyResources(this._ucGradientColor, "_ucGradientColor");
            this._ucGradientColor.AllowChooseGradients = false;
            this._ucGradientColor.Name = "_ucGradientColor";
            // 
            // FormEditGradient
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelBottom);
            this.Controls.Add(this._ucGradientColor);
            this.Controls.Add(this._txtName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditGradient";
            this.Load += new System.EventHandler(this.FormEditGradient_Load);
            this._panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
