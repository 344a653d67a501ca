namespace minoTec.Domain
{
    partial class FormColorPalettes
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormColorPalettes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnReset = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlSwatches = new System.Windows.Forms.Panel();
            this._ucSwatches = new minoTec.Domain.UCConfigColorSwatches();
            this._pnlPalettes = new System.Windows.Forms.Panel();
            this._pnlPalettesMain = new System.Windows.Forms.Panel();
            this._gridPalettes = new System.Windows.Forms.DataGridView();
            this.isDefaultDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._bsColorPalettes = new System.Windows.Forms.BindingSource(this.components);
            this._pnlPalettesControls = new System.Windows.Forms.Panel();
            this._cboxShowColorName = new System.Windows.Forms.CheckBox();
            this._lblSystemPalette = new System.Windows.Forms.Label();
            this._pnlColor = new System.Windows.Forms.Panel();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._btnClone = new System.Windows.Forms.ToolStripButton();
            this._btnImport = new System.Windows.Forms.ToolStripButton();
            this._btnExport = new System.Windows.Forms.ToolStripButton();
            this._pnlPalettesTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._panelBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlSwatches.SuspendLayout();
            this._pnlPalettes.SuspendLayout();
            this._pnlPalettesMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridPalettes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsColorPalettes)).BeginInit();
            this._pnlPalettesControls.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlPalettesTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnReset);
            this._panelBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Name = "_panelBottom";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.Name = "_btnReset";
            this._btnReset.UseVisualStyleBackColor = true;
            this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._pnlSwatches);
            this._pnlMain.Controls.Add(this._pnlPalettes);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlSwatches
            // 
            this._pnlSwatches.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._pnlSwatches.Controls.Add(this._ucSwatches);
            resources.ApplyResources(this._pnlSwatches, "_pnlSwatches");
            this._pnlSwatches.Name = "_pnlSwatches";
            // 
            // _ucSwatches
            // 
            resources.ApplyResources(this._ucSwatches, "_ucSwatches");
            this._ucSwatches.Name = "_ucSwatches";
            this._ucSwatches.DataChanged += new System.EventHandler(this._ucSwatches_DataChanged);
            // 
            // _pnlPalettes
            // 
            this._pnlPalettes.Controls.Add(this._pnlPalettesMain);
            this._pnlPalettes.Controls.Add(this._pnlPalettesControls);
            this._pnlPalettes.Controls.Add(this._pnlPalettesTitle);
            resources.ApplyResources(this._pnlPalettes, "_pnlPalettes");
            this._pnlPalettes.Name = "_pnlPalettes";
            // 
            // _pnlPalettesMain
            // 
            this._pnlPalettesMain.Controls.Add(this._gridPalettes);
            resources.ApplyResources(this._pnlPalettesMain, "_pnlPalettesMain");
            this._pnlPalettesMain.Name = "_pnlPalettesMain";
            // 
            // _gridPalettes
            // 
            this._gridPalettes.AllowUserToAddRows = false;
            this._gridPalettes.AllowUserToDeleteRows = false;
            this._gridPalettes.AllowUserToResizeColumns = false;
            this._gridPalettes.AllowUserToResizeRows = false;
            this._gridPalettes.AutoGenerateColumns = false;
            this._gridPalettes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridPalettes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isDefaultDataGridViewCheckBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this._gridPalettes.DataSource = this._bsColorPalettes;
            resources.ApplyResources(this._gridPalettes, "_gridPalettes");
            this._gridPalettes.MultiSelect = false;
            this._gridPalettes.Name = "_gridPalettes";
            this._gridPalettes.RowHeadersVisible = false;
            this._gridPalettes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._gridPalettes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this._gridPalettes_CellBeginEdit);
            this._gridPalettes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this._gridPalettes_CellFormatting);
            this._gridPalettes.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._gridPalettes_CellMouseClick);
            this._gridPalettes.SelectionChanged += new System.EventHandler(this._gridPalettes_SelectionChanged);
            this._gridPalettes.MouseLeave += new System.EventHandler(this._gridPalettes_MouseLeave);
            this._gridPalettes.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gridPalettes_MouseMove);
            // 
            // isDefaultDataGridViewCheckBoxColumn
            // 
            this.isDefaultDataGridViewCheckBoxColumn.DataPropertyName = "IsDefault";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.isDefaultDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.isDefaultDataGridViewCheckBoxColumn, "isDefaultDataGridViewCheckBoxColumn");
            this.isDefaultDataGridViewCheckBoxColumn.Name = "isDefaultDataGridViewCheckBoxColumn";
            this.isDefaultDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isDefaultDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // _bsColorPalettes
            // 
            this._bsColorPalettes.DataSource = typeof(minoTec.Domain.ColorPaletteItem);
            // 
            // _pnlPalettesControls
            // 
            this._pnlPalettesControls.Controls.Add(this._cboxShowColorName);
            this._pnlPalettesControls.Controls.Add(this._lblSystemPalette);
            this._pnlPalettesControls.Controls.Add(this._pnlColor);
            this._pnlPalettesControls.Controls.Add(this._pnlButtons);
            resources.ApplyResources(this._pnlPalettesControls, "_pnlPalettesControls");
            this._pnlPalettesControls.Name = "_pnlPalettesControls";
            // 
            // _cboxShowColorName
            // 
            resources.ApplyResources(this._cboxShowColorName, "_cboxShowColorName");
            this._cboxShowColorName.Name = "_cboxShowColorName";
            this._cboxShowColorName.UseVisualStyleBackColor = true;
            this._cboxShowColorName.CheckedChanged += new System.EventHandler(this._cboxShowColorName_CheckedChanged);
            // 
            // _lblSystemPalette
            // 
            resources.ApplyResources(this._lblSystemPalette, "_lblSystemPalette");
            this._lblSystemPalette.Name = "_lblSystemPalette";
            // 
            // _pnlColor
            // 
            this._pnlColor.BackColor = System.Drawing.Color.LightYellow;
            this._pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._pnlColor, "_pnlColor");
            this._pnlColor.Name = "_pnlColor";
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
            this._btnMoveDown,
            this._btnClone,
            this._btnImport,
            this._btnExport});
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
            // _btnClone
            // 
            this._btnClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = global::minoTec.Domain.Properties.Resources.copy;
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new System.EventHandler(this._btnClone_Click);
            // 
            // _btnImport
            // 
            this._btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnImport.Image = global::minoTec.Domain.Properties.Resources.document_into;
            resources.ApplyResources(this._btnImport, "_btnImport");
            this._btnImport.Name = "_btnImport";
            this._btnImport.Click += new System.EventHandler(this._btnImport_Click);
            // 
            // _btnExport
            // 
            this._btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnExport.Image = global::minoTec.Domain.Properties.Resources.document_out;
            resources.ApplyResources(this._btnExport, "_btnExport");
            this._btnExport.Name = "_btnExport";
            this._btnExport.Click += new System.EventHandler(this._btnExport_Click);
            // 
            // _pnlPalettesTitle
            // 
            this._pnlPalettesTitle.Controls.Add(this.label1);
            resources.ApplyResources(this._pnlPalettesTitle, "_pnlPalettesTitle");
            this._pnlPalettesTitle.Name = "_pnlPalettesTitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // FormColorPalettes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColorPalettes";
            this.Load += new System.EventHandler(this.FormColorPalettes_Load);
            this.Resize += new System.EventHandler(this.FormColorPalettes_Resize);
            this._panelBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlSwatches.ResumeLayout(false);
            this._pnlPalettes.ResumeLayout(false);
            this._pnlPalettesMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridPalettes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsColorPalettes)).EndInit();
            this._pnlPalettesControls.ResumeLayout(false);
            this._pnlPalettesControls.PerformLayout();
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlPalettesTitle.ResumeLayout(false);
            this._pnlPalettesTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.Panel _pnlPalettes;
        private System.Windows.Forms.Panel _pnlPalettesTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView _gridPalettes;
        private System.Windows.Forms.Panel _pnlPalettesControls;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.Label _lblSystemPalette;
        private System.Windows.Forms.Panel _pnlColor;
        private System.Windows.Forms.ToolStripButton _btnClone;
        private System.Windows.Forms.BindingSource _bsColorPalettes;
        private System.Windows.Forms.Panel _pnlPalettesMain;
        private System.Windows.Forms.Button _btnReset;
        private System.Windows.Forms.Panel _pnlSwatches;
        private UCConfigColorSwatches _ucSwatches;
        private System.Windows.Forms.ToolStripButton _btnImport;
        private System.Windows.Forms.ToolStripButton _btnExport;
        private System.Windows.Forms.DataGridViewImageColumn isDefaultDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.CheckBox _cboxShowColorName;
    }
}
