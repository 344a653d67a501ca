namespace minoTec.Controls
{
    partial class FormEditBulletedList
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditBulletedList));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAddToList = new System.Windows.Forms.ToolStripButton();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._cboxBulletType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucEditSymbolBullet = new UCEditSymbolBullet();
            this._ucEditImageBullet = new UCEditImageBullet();
            this._pnlBottom.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._pnlButtons);
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._toolStrip);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _toolStrip
            // 
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAddToList});
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnAddToList
            // 
            this._btnAddToList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAddToList.Image = global::minoTec.Controls.Properties.Resources.floppy_disk_add;
            resources.ApplyResources(this._btnAddToList, "_btnAddToList");
            this._btnAddToList.Name = "_btnAddToList";
            this._btnAddToList.Click += new System.EventHandler(this._btnAddToList_Click);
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
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._cboxBulletType);
            this._pnlTop.Controls.Add(this.label6);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _cboxBulletType
            // 
            this._cboxBulletType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxBulletType.FormattingEnabled = true;
            resources.ApplyResources(this._cboxBulletType, "_cboxBulletType");
            this._cboxBulletType.Name = "_cboxBulletType";
            this._cboxBulletType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _pnlMain
            // 
            this._pnlMain.BackColor = System.Drawing.SystemColors.Control;
            this._pnlMain.Controls.Add(this._ucEditSymbolBullet);
            this._pnlMain.Controls.Add(this._ucEditImageBullet);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _ucEditSymbolBullet
            // 
            this._ucEditSymbolBullet.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ucEditSymbolBullet, "_ucEditSymbolBullet");
            this._ucEditSymbolBullet.Name = "_ucEditSymbolBullet";
            this._ucEditSymbolBullet.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._ucEditSymbolBullet.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._ucEditSymbolBullet.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _ucEditImageBullet
            // 
            resources.ApplyResources(this._ucEditImageBullet, "_ucEditImageBullet");
            this._ucEditImageBullet.Name = "_ucEditImageBullet";
            this._ucEditImageBullet.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._ucEditImageBullet.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._ucEditImageBullet.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // FormEditBulletedList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditBulletedList";
            this.Load += new System.EventHandler(this.FormEditBulletedList_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlTop.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAddToList;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlMain;
        private UCEditSymbolBullet _ucEditSymbolBullet;
        private UCEditImageBullet _ucEditImageBullet;
        private System.Windows.Forms.ComboBox _cboxBulletType;
        private System.Windows.Forms.Label label6;
    }
}
