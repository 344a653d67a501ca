namespace minoTec.Controls
{
    partial class UCConfigStyleItems
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel _panelLayersButton;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.DataGridView _gridItems;
        private System.Windows.Forms.ToolStripButton _btnClone;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfigStyleItems));
            this._panelLayersButton = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnClone = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._gridItems = new System.Windows.Forms.DataGridView();
            this._panelLayersButton.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridItems)).BeginInit();
            this.SuspendLayout();
            // 
            // _panelLayersButton
            // 
            resources.ApplyResources(this._panelLayersButton, "_panelLayersButton");
            this._panelLayersButton.Controls.Add(this._toolStrip);
            this._panelLayersButton.Name = "_panelLayersButton";
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAdd,
            this._btnDelete,
            this._btnClone,
            this._btnMoveUp,
            this._btnMoveDown});
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnAdd
            // 
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = global::minoTec.Controls.Properties.Resources.add;
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = global::minoTec.Controls.Properties.Resources.delete;
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnClone
            // 
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = global::minoTec.Controls.Properties.Resources.copy;
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new System.EventHandler(this._btnClone_Click);
            // 
            // _btnMoveUp
            // 
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Controls.Properties.Resources.arrow_up_green;
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Controls.Properties.Resources.arrow_down_green;
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._gridItems);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gridItems
            // 
            resources.ApplyResources(this._gridItems, "_gridItems");
            this._gridItems.AllowUserToAddRows = false;
            this._gridItems.AllowUserToDeleteRows = false;
            this._gridItems.AllowUserToOrderColumns = true;
            this._gridItems.AllowUserToResizeColumns = false;
            this._gridItems.AllowUserToResizeRows = false;
            this._gridItems.BackgroundColor = System.Drawing.Color.White;
            this._gridItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridItems.GridColor = System.Drawing.SystemColors.Control;
            this._gridItems.MultiSelect = false;
            this._gridItems.Name = "_gridItems";
            this._gridItems.RowHeadersVisible = false;
            this._gridItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._gridItems.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._gridItems_CellPainting);
            this._gridItems.SelectionChanged += new System.EventHandler(this._gridItems_SelectionChanged);
            this._gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridItems_KeyDown);
            // 
            // UCConfigStyleItems
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._panelLayersButton);
            this.Name = "UCConfigStyleItems";
            this.Load += new System.EventHandler(this.UCConfigStyleItems_Load);
            this.Resize += new System.EventHandler(this.UCConfigStyleItems_Resize);
            this._panelLayersButton.ResumeLayout(false);
            this._panelLayersButton.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
