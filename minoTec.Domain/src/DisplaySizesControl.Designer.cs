namespace minoTec.Domain
{
    partial class DisplaySizesControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplaySizesControl));
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._gridSizes = new System.Windows.Forms.DataGridView();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnReset = new System.Windows.Forms.Button();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._pnlControl = new System.Windows.Forms.Panel();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Width = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Height = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridSizes)).BeginInit();
            this._pnlMain.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            this._pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridSizes
            // 
            this._gridSizes.AllowUserToAddRows = false;
            this._gridSizes.AutoGenerateColumns = false;
            this._gridSizes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridSizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.Width,
            this.Height});
            this._gridSizes.DataSource = this._bindingSource;
            resources.ApplyResources(this._gridSizes, "_gridSizes");
            this._gridSizes.MultiSelect = false;
            this._gridSizes.Name = "_gridSizes";
            this._gridSizes.RowHeadersVisible = false;
            this._gridSizes.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._gridSizes_CellValidating);
            this._gridSizes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._gridSizes_CellValueChanged);
            this._gridSizes.SelectionChanged += new System.EventHandler(this._gridSizes_SelectionChanged);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gridSizes);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _btnMoveDown
            // 
            this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // _btnMoveUp
            // 
            this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnAdd
            // 
            this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = global::minoTec.Domain.Properties.Resources.add;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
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
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.Name = "_btnReset";
            this._btnReset.UseVisualStyleBackColor = true;
            this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._toolStrip);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _pnlTop
            // 
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _pnlControl
            // 
            this._pnlControl.Controls.Add(this._btnReset);
            this._pnlControl.Controls.Add(this._pnlButtons);
            resources.ApplyResources(this._pnlControl, "_pnlControl");
            this._pnlControl.Name = "_pnlControl";
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(minoTec.Domain.DisplaySizeItem);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // Width
            // 
            this.Width.DataPropertyName = "Width";
            resources.ApplyResources(this.Width, "Width");
            this.Width.Name = "Width";
            // 
            // Height
            // 
            this.Height.DataPropertyName = "Height";
            resources.ApplyResources(this.Height, "Height");
            this.Height.Name = "Height";
            // 
            // DisplaySizesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlControl);
            this.Name = "DisplaySizesControl";
            this.Load += new System.EventHandler(this.DisplaySizesControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._gridSizes)).EndInit();
            this._pnlMain.ResumeLayout(false);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._pnlControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.DataGridView _gridSizes;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.Button _btnReset;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private new System.Windows.Forms.DataGridViewTextBoxColumn Width;
        private new System.Windows.Forms.DataGridViewTextBoxColumn Height;
    }
}
