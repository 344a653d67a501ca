namespace minoTec.Domain {
    partial class UCConfigColorSwatches {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfigColorSwatches));
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gridSwatches = new System.Windows.Forms.DataGridView();
            this._pnlControls = new System.Windows.Forms.Panel();
            this._txtGroupName = new System.Windows.Forms.TextBox();
            this._lblGroupName = new System.Windows.Forms.Label();
            this._lblRGBValue = new System.Windows.Forms.Label();
            this._txtSwatchName = new System.Windows.Forms.TextBox();
            this._lblName = new System.Windows.Forms.Label();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnPickColor = new System.Windows.Forms.ToolStripButton();
            this._btnSetColor = new System.Windows.Forms.ToolStripButton();
            this._btnClone = new System.Windows.Forms.ToolStripButton();
            this._btnGroup = new System.Windows.Forms.ToolStripSplitButton();
            this._btnNewGroup = new System.Windows.Forms.ToolStripMenuItem();
            this._btnDeleteGroup = new System.Windows.Forms.ToolStripMenuItem();
            this._btnCloneGroup = new System.Windows.Forms.ToolStripMenuItem();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridSwatches)).BeginInit();
            this._pnlControls.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gridSwatches);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gridSwatches
            // 
            this._gridSwatches.AllowUserToAddRows = false;
            this._gridSwatches.AllowUserToDeleteRows = false;
            this._gridSwatches.AllowUserToResizeColumns = false;
            this._gridSwatches.AllowUserToResizeRows = false;
            this._gridSwatches.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this._gridSwatches.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridSwatches.ColumnHeadersVisible = false;
            resources.ApplyResources(this._gridSwatches, "_gridSwatches");
            this._gridSwatches.MultiSelect = false;
            this._gridSwatches.Name = "_gridSwatches";
            this._gridSwatches.ReadOnly = true;
            this._gridSwatches.RowHeadersVisible = false;
            this._gridSwatches.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridSwatches_CellMouseEnter);
            this._gridSwatches.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._gridSwatches_CellPainting);
            this._gridSwatches.SelectionChanged += new System.EventHandler(this._gridSwatches_SelectionChanged);
            this._gridSwatches.MouseLeave += new System.EventHandler(this._gridSwatches_MouseLeave);
            this._gridSwatches.Resize += new System.EventHandler(this._gridSwatches_Resize);
            // 
            // _pnlControls
            // 
            this._pnlControls.Controls.Add(this._txtGroupName);
            this._pnlControls.Controls.Add(this._lblGroupName);
            this._pnlControls.Controls.Add(this._lblRGBValue);
            this._pnlControls.Controls.Add(this._txtSwatchName);
            this._pnlControls.Controls.Add(this._lblName);
            this._pnlControls.Controls.Add(this._pnlButtons);
            resources.ApplyResources(this._pnlControls, "_pnlControls");
            this._pnlControls.Name = "_pnlControls";
            // 
            // _txtGroupName
            // 
            resources.ApplyResources(this._txtGroupName, "_txtGroupName");
            this._txtGroupName.Name = "_txtGroupName";
            this._txtGroupName.TextChanged += new System.EventHandler(this._txtGroupName_TextChanged);
            // 
            // _lblGroupName
            // 
            resources.ApplyResources(this._lblGroupName, "_lblGroupName");
            this._lblGroupName.Name = "_lblGroupName";
            // 
            // _lblRGBValue
            // 
            resources.ApplyResources(this._lblRGBValue, "_lblRGBValue");
            this._lblRGBValue.Name = "_lblRGBValue";
            // 
            // _txtSwatchName
            // 
            resources.ApplyResources(this._txtSwatchName, "_txtSwatchName");
            this._txtSwatchName.Name = "_txtSwatchName";
            this._txtSwatchName.TextChanged += new System.EventHandler(this._txtSwatchName_TextChanged);
            // 
            // _lblName
            // 
            resources.ApplyResources(this._lblName, "_lblName");
            this._lblName.Name = "_lblName";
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
            this._btnPickColor,
            this._btnSetColor,
            this._btnClone,
            this._btnGroup});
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
            // _btnPickColor
            // 
            this._btnPickColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnPickColor.Image = global::minoTec.Domain.Properties.Resources.color_picker16;
            resources.ApplyResources(this._btnPickColor, "_btnPickColor");
            this._btnPickColor.Name = "_btnPickColor";
            this._btnPickColor.Click += new System.EventHandler(this._btnPickColor_Click);
            // 
            // _btnSetColor
            // 
            this._btnSetColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnSetColor.Image = global::minoTec.Domain.Properties.Resources.color_wheel;
            resources.ApplyResources(this._btnSetColor, "_btnSetColor");
            this._btnSetColor.Name = "_btnSetColor";
            this._btnSetColor.Click += new System.EventHandler(this._btnSetColor_Click);
            // 
            // _btnClone
            // 
            this._btnClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = global::minoTec.Domain.Properties.Resources.copy;
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new System.EventHandler(this._btnClone_Click);
            // 
            // _btnGroup
            // 
            this._btnGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnNewGroup,
            this._btnDeleteGroup,
            this._btnCloneGroup});
            this._btnGroup.Image = global::minoTec.Domain.Properties.Resources.th;
            resources.ApplyResources(this._btnGroup, "_btnGroup");
            this._btnGroup.Name = "_btnGroup";
            // 
            // _btnNewGroup
            // 
            this._btnNewGroup.Image = global::minoTec.Domain.Properties.Resources.add;
            this._btnNewGroup.Name = "_btnNewGroup";
            resources.ApplyResources(this._btnNewGroup, "_btnNewGroup");
            this._btnNewGroup.Click += new System.EventHandler(this._btnNewGroup_Click);
            // 
            // _btnDeleteGroup
            // 
            this._btnDeleteGroup.Image = global::minoTec.Domain.Properties.Resources.delete;
            this._btnDeleteGroup.Name = "_btnDeleteGroup";
            resources.ApplyResources(this._btnDeleteGroup, "_btnDeleteGroup");
            this._btnDeleteGroup.Click += new System.EventHandler(this._btnDeleteGroup_Click);
            // 
            // _btnCloneGroup
            // 
            this._btnCloneGroup.Image = global::minoTec.Domain.Properties.Resources.copy;
            this._btnCloneGroup.Name = "_btnCloneGroup";
            resources.ApplyResources(this._btnCloneGroup, "_btnCloneGroup");
            this._btnCloneGroup.Click += new System.EventHandler(this._btnCloneGroup_Click);
            // 
            // UCConfigColorSwatches
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlControls);
            this.Name = "UCConfigColorSwatches";
            this.Load += new System.EventHandler(this.UCConfigColorSwatches_Load);
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridSwatches)).EndInit();
            this._pnlControls.ResumeLayout(false);
            this._pnlControls.PerformLayout();
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Panel _pnlControls;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnPickColor;
        private System.Windows.Forms.ToolStripButton _btnSetColor;
        private System.Windows.Forms.ToolStripButton _btnClone;
        private System.Windows.Forms.TextBox _txtSwatchName;
        private System.Windows.Forms.Label _lblName;
        private System.Windows.Forms.Label _lblRGBValue;
        private System.Windows.Forms.DataGridView _gridSwatches;
        private System.Windows.Forms.ToolStripSplitButton _btnGroup;
        private System.Windows.Forms.ToolStripMenuItem _btnNewGroup;
        private System.Windows.Forms.ToolStripMenuItem _btnDeleteGroup;
        private System.Windows.Forms.ToolStripMenuItem _btnCloneGroup;
        private System.Windows.Forms.TextBox _txtGroupName;
        private System.Windows.Forms.Label _lblGroupName;
    }
}
