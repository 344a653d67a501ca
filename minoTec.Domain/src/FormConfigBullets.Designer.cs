namespace minoTec.Domain
{
    partial class FormConfigBullets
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigBullets));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._tabList = new System.Windows.Forms.TabControl();
            this._tabPageBullets = new System.Windows.Forms.TabPage();
            this._ucConfigBulletedLists = new minoTec.Domain.UCConfigBulletedLists();
            this._tabPageNumbers = new System.Windows.Forms.TabPage();
            this._ucConfigNumberedLists = new minoTec.Domain.UCConfigNumberedLists();
            this._panelBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._tabList.SuspendLayout();
            this._tabPageBullets.SuspendLayout();
            this._tabPageNumbers.SuspendLayout();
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
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._tabList);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _tabList
            // 
            resources.ApplyResources(this._tabList, "_tabList");
            this._tabList.Controls.Add(this._tabPageBullets);
            this._tabList.Controls.Add(this._tabPageNumbers);
            this._tabList.Name = "_tabList";
            this._tabList.SelectedIndex = 0;
            // 
            // _tabPageBullets
            // 
            resources.ApplyResources(this._tabPageBullets, "_tabPageBullets");
            this._tabPageBullets.Controls.Add(this._ucConfigBulletedLists);
            this._tabPageBullets.Name = "_tabPageBullets";
            this._tabPageBullets.UseVisualStyleBackColor = true;
            // 
            // _ucConfigBulletedLists
            // 
            resources.ApplyResources(this._ucConfigBulletedLists, "_ucConfigBulletedLists");
            this._ucConfigBulletedLists.Name = "_ucConfigBulletedLists";
            // 
            // _tabPageNumbers
            // 
            resources.ApplyResources(this._tabPageNumbers, "_tabPageNumbers");
            this._tabPageNumbers.Controls.Add(this._ucConfigNumberedLists);
            this._tabPageNumbers.Name = "_tabPageNumbers";
            this._tabPageNumbers.UseVisualStyleBackColor = true;
            // 
            // _ucConfigNumberedLists
            // 
            resources.ApplyResources(this._ucConfigNumberedLists, "_ucConfigNumberedLists");
            this._ucConfigNumberedLists.Name = "_ucConfigNumberedLists";
            // 
            // FormConfigBullets
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigBullets";
            this.Load += new System.EventHandler(this.FormConfigBullets_Load);
            this._panelBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._tabList.ResumeLayout(false);
            this._tabPageBullets.ResumeLayout(false);
            this._tabPageNumbers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.TabControl _tabList;
        private System.Windows.Forms.TabPage _tabPageBullets;
        private System.Windows.Forms.TabPage _tabPageNumbers;
        private UCConfigNumberedLists _ucConfigNumberedLists;
        private UCConfigBulletedLists _ucConfigBulletedLists;
    }
}
