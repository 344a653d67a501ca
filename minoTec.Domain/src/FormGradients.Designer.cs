namespace minoTec.Domain
{
    partial class FormGradients
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGradients));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._panelControls = new System.Windows.Forms.Panel();
            this._txtName = new System.Windows.Forms.TextBox();
            this._lblGradientName = new System.Windows.Forms.Label();
            this._panelButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnEdit = new System.Windows.Forms.ToolStripButton();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnClone = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._panelMain = new System.Windows.Forms.Panel();
            this._ucGradientGallery = new minoTec.Controls.UCGradientGallery();
            this._panelBottom.SuspendLayout();
            this._panelControls.SuspendLayout();
            this._panelButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._panelTop.SuspendLayout();
            this._panelMain.SuspendLayout();
            this.SuspendLayout();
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
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _panelControls
            // 
            resources.ApplyResources(this._panelControls, "_panelControls");
            this._panelControls.Controls.Add(this._txtName);
            this._panelControls.Controls.Add(this._lblGradientName);
            this._panelControls.Controls.Add(this._panelButtons);
            this._panelControls.Name = "_panelControls";
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._txtName.ReadOnly = true;
            // 
            // _lblGradientName
            // 
            resources.ApplyResources(this._lblGradientName, "_lblGradientName");
            this._lblGradientName.Name = "_lblGradientName";
            // 
            // _panelButtons
            // 
            resources.ApplyResources(this._panelButtons, "_panelButtons");
            this._panelButtons.Controls.Add(this._toolStrip);
            this._panelButtons.Name = "_panelButtons";
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnEdit,
            this._btnAdd,
            this._btnDelete,
            this._btnClone,
            this._btnMoveUp,
            this._btnMoveDown});
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnEdit
            // 
            resources.ApplyResources(this._btnEdit, "_btnEdit");
            this._btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnEdit.Image = global::minoTec.Domain.Properties.Resources.edit;
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Click += new System.EventHandler(this._btnEdit_Click);
            // 
            // _btnAdd
            // 
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = global::minoTec.Domain.Properties.Resources.add;
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnClone
            // 
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = global::minoTec.Domain.Properties.Resources.copy;
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new System.EventHandler(this._btnClone_Click);
            // 
            // _btnMoveUp
            // 
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // _panelTop
            // 
            resources.ApplyResources(this._panelTop, "_panelTop");
            this._panelTop.Controls.Add(this.label1);
            this._panelTop.Name = "_panelTop";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _panelMain
            // 
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Controls.Add(this._ucGradientGallery);
            this._panelMain.Name = "_panelMain";
            // 
            // _ucGradientGallery
            // 
            resources.ApplyResources(this._ucGradientGallery, "_ucGradientGallery");
            this._ucGradientGallery.BackColor = System.Drawing.Color.White;
            this._ucGradientGallery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucGradientGallery.CurrentItemIndex = -1;
            this._ucGradientGallery.Name = "_ucGradientGallery";
            this._ucGradientGallery.CurrentItemChanged += new System.EventHandler(this._ucGradientGallery_CurrentItemChanged);
            this._ucGradientGallery.AskToDeleteCurrentItem += new System.EventHandler(this._ucGradientGallery_AskToDeleteCurrentItem);
            this._ucGradientGallery.AskToEditCurrentItem += new System.EventHandler(this._ucGradientGallery_AskToEditCurrentItem);
            // 
            // FormGradients
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelTop);
            this.Controls.Add(this._panelControls);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGradients";
            this.Load += new System.EventHandler(this.FormPresetGradient_Load);
            this._panelBottom.ResumeLayout(false);
            this._panelControls.ResumeLayout(false);
            this._panelControls.PerformLayout();
            this._panelButtons.ResumeLayout(false);
            this._panelButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._panelTop.ResumeLayout(false);
            this._panelTop.PerformLayout();
            this._panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _panelControls;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.Label label1;
        private minoTec.Controls.UCGradientGallery _ucGradientGallery;
        private System.Windows.Forms.Panel _panelButtons;
        private System.Windows.Forms.ToolStripButton _btnEdit;
        private System.Windows.Forms.Label _lblGradientName;
        private System.Windows.Forms.ToolStripButton _btnClone;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.TextBox _txtName;
    }
}
