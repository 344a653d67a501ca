namespace minoTec.Domain
{
    partial class SpecialCharSymbolControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _displayer != null)
            {
                _displayer.Dispose();
                _displayer = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecialCharSymbolControl));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._txtName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._cboxShowName = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucGalleryItemList = new minoTec.Utility.UCGalleryItemList();
            this._pnlBottom.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._txtCode);
            this._pnlBottom.Controls.Add(this.label2);
            this._pnlBottom.Controls.Add(this._txtName);
            this._pnlBottom.Controls.Add(this.label1);
            this._pnlBottom.Controls.Add(this._pnlButtons);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _txtCode
            // 
            resources.ApplyResources(this._txtCode, "_txtCode");
            this._txtCode.Name = "_txtCode";
            this._txtCode.Validated += new System.EventHandler(this.InputValidated);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _txtName
            // 
            resources.ApplyResources(this._txtName, "_txtName");
            this._txtName.Name = "_txtName";
            this._txtName.Validated += new System.EventHandler(this.InputValidated);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            this._btnAdd,
            this._btnDelete,
            this._btnMoveUp,
            this._btnMoveDown});
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnAdd
            // 
            this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = global::minoTec.Domain.Properties.Resources.add;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnMoveUp
            // 
            this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._cboxShowName);
            this._pnlTop.Controls.Add(this.label3);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _cboxShowName
            // 
            resources.ApplyResources(this._cboxShowName, "_cboxShowName");
            this._cboxShowName.Name = "_cboxShowName";
            this._cboxShowName.UseVisualStyleBackColor = true;
            this._cboxShowName.CheckedChanged += new System.EventHandler(this._cboxShowName_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._ucGalleryItemList);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _ucGalleryItemList
            // 
            this._ucGalleryItemList.BackColor = System.Drawing.Color.White;
            this._ucGalleryItemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucGalleryItemList.CurrentItemIndex = -1;
            resources.ApplyResources(this._ucGalleryItemList, "_ucGalleryItemList");
            this._ucGalleryItemList.ItemGap = 2;
            this._ucGalleryItemList.ItemHeight = 45;
            this._ucGalleryItemList.ItemWidth = 45;
            this._ucGalleryItemList.Name = "_ucGalleryItemList";
            this._ucGalleryItemList.CurrentItemChanged += new System.EventHandler(this._ucGalleryItemList_CurrentItemChanged);
            this._ucGalleryItemList.AskToDeleteCurrentItem += new System.EventHandler(this._ucGalleryItemList_AskToDeleteCurrentItem);
            // 
            // SpecialCharSymbolControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.Name = "SpecialCharSymbolControl";
            this.Load += new System.EventHandler(this.SpecialCharSymbolControl_Load);
            this._pnlBottom.ResumeLayout(false);
            this._pnlBottom.PerformLayout();
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.TextBox _txtCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox _txtName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _cboxShowName;
        private System.Windows.Forms.Label label3;
        private minoTec.Utility.UCGalleryItemList _ucGalleryItemList;
    }
}
