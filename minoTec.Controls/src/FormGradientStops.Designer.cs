using minoTec.Utility;

namespace minoTec.Controls
{
    partial class FormGradientStops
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGradientStops));
            this._panelButtons = new System.Windows.Forms.Panel();
            this._panelToolbuttons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._btnSort = new System.Windows.Forms.ToolStripButton();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._panelMainCenter = new System.Windows.Forms.Panel();
            this._gboxGradientStops = new System.Windows.Forms.GroupBox();
            this._gridStops = new System.Windows.Forms.DataGridView();
            this._colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._colColor = new System.Windows.Forms.DataGridViewImageColumn();
            this._gboxEditStops = new System.Windows.Forms.GroupBox();
            this._spinPosition = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this._btnColor = new minoTec.Utility.SelectColorButton();
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._panelMain = new System.Windows.Forms.Panel();
            this._panelMainRight = new System.Windows.Forms.Panel();
            this._panelTop = new System.Windows.Forms.Panel();
            this._panelButtons.SuspendLayout();
            this._panelToolbuttons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._panelMainCenter.SuspendLayout();
            this._gboxGradientStops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridStops)).BeginInit();
            this._gboxEditStops.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinPosition)).BeginInit();
            this._panelMain.SuspendLayout();
            this._panelMainRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelButtons
            // 
            resources.ApplyResources(this._panelButtons, "_panelButtons");
            this._panelButtons.Controls.Add(this._panelToolbuttons);
            this._panelButtons.Controls.Add(this._btnCancel);
            this._panelButtons.Controls.Add(this._btnOK);
            this._panelButtons.Name = "_panelButtons";
            // 
            // _panelToolbuttons
            // 
            resources.ApplyResources(this._panelToolbuttons, "_panelToolbuttons");
            this._panelToolbuttons.Controls.Add(this._toolStrip);
            this._panelToolbuttons.Name = "_panelToolbuttons";
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAdd,
            this._btnDelete,
            this._btnMoveUp,
            this._btnMoveDown,
            this._btnSort});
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
            // _btnSort
            // 
            resources.ApplyResources(this._btnSort, "_btnSort");
            this._btnSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnSort.Image = global::minoTec.Controls.Properties.Resources.sort_ascending;
            this._btnSort.Name = "_btnSort";
            this._btnSort.Click += new System.EventHandler(this._btnSort_Click);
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
            // _panelMainCenter
            // 
            resources.ApplyResources(this._panelMainCenter, "_panelMainCenter");
            this._panelMainCenter.Controls.Add(this._gboxGradientStops);
            this._panelMainCenter.Name = "_panelMainCenter";
            // 
            // _gboxGradientStops
            // 
            resources.ApplyResources(this._gboxGradientStops, "_gboxGradientStops");
            this._gboxGradientStops.Controls.Add(this._gridStops);
            this._gboxGradientStops.Name = "_gboxGradientStops";
            this._gboxGradientStops.TabStop = false;
            // 
            // _gridStops
            // 
            resources.ApplyResources(this._gridStops, "_gridStops");
            this._gridStops.AllowUserToAddRows = false;
            this._gridStops.AllowUserToDeleteRows = false;
            this._gridStops.AllowUserToResizeColumns = false;
            this._gridStops.AllowUserToResizeRows = false;
            this._gridStops.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this._gridStops.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridStops.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colOrder,
            this._colPosition,
            this._colColor});
            this._gridStops.MultiSelect = false;
            this._gridStops.Name = "_gridStops";
            this._gridStops.ReadOnly = true;
            this._gridStops.RowHeadersVisible = false;
            this._gridStops.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._gridStops.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._gridStops_CellPainting);
            this._gridStops.CurrentCellChanged += new System.EventHandler(this._gridStops_CurrentCellChanged);
            // 
            // _colOrder
            // 
            resources.ApplyResources(this._colOrder, "_colOrder");
            this._colOrder.Name = "_colOrder";
            this._colOrder.ReadOnly = true;
            // 
            // _colPosition
            // 
            resources.ApplyResources(this._colPosition, "_colPosition");
            this._colPosition.Name = "_colPosition";
            this._colPosition.ReadOnly = true;
            // 
            // _colColor
            // 
            resources.ApplyResources(this._colColor, "_colColor");
            this._colColor.Name = "_colColor";
            this._colColor.ReadOnly = true;
            // 
            // _gboxEditStops
            // 
            resources.ApplyResources(this._gboxEditStops, "_gboxEditStops");
            this._gboxEditStops.Controls.Add(this._spinPosition);
            this._gboxEditStops.Controls.Add(this.label3);
            this._gboxEditStops.Controls.Add(this.label2);
            this._gboxEditStops.Controls.Add(this.label1);
            this._gboxEditStops.Controls.Add(this._btnColor);
            this._gboxEditStops.Controls.Add(this._btnAlpha);
            this._gboxEditStops.Name = "_gboxEditStops";
            this._gboxEditStops.TabStop = false;
            // 
            // _spinPosition
            // 
            resources.ApplyResources(this._spinPosition, "_spinPosition");
            this._spinPosition.DecimalPlaces = 2;
            this._spinPosition.Name = "_spinPosition";
            this._spinPosition.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _btnColor
            // 
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnColor.BackColor = System.Drawing.Color.Transparent;
            this._btnColor.ColorBarHeight = 13;
            this._btnColor.ColorBarLeft = 4;
            this._btnColor.ColorBarTop = 4;
            this._btnColor.ColorBarWidth = 15;
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -1;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._btnColor.UseVisualStyleBackColor = true;
            this._btnColor.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Left;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._btnAlpha.UseVisualStyleBackColor = true;
            this._btnAlpha.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _panelMain
            // 
            resources.ApplyResources(this._panelMain, "_panelMain");
            this._panelMain.Controls.Add(this._panelMainCenter);
            this._panelMain.Controls.Add(this._panelMainRight);
            this._panelMain.Name = "_panelMain";
            // 
            // _panelMainRight
            // 
            resources.ApplyResources(this._panelMainRight, "_panelMainRight");
            this._panelMainRight.Controls.Add(this._gboxEditStops);
            this._panelMainRight.Name = "_panelMainRight";
            // 
            // _panelTop
            // 
            resources.ApplyResources(this._panelTop, "_panelTop");
            this._panelTop.Name = "_panelTop";
            // 
            // FormGradientStops
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelButtons);
            this.Controls.Add(this._panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGradientStops";
            this.Load += new System.EventHandler(this.FormGradientStops_Load);
            this.Resize += new System.EventHandler(this.FormGradientStops_Resize);
            this._panelButtons.ResumeLayout(false);
            this._panelToolbuttons.ResumeLayout(false);
            this._panelToolbuttons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._panelMainCenter.ResumeLayout(false);
            this._gboxGradientStops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridStops)).EndInit();
            this._gboxEditStops.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinPosition)).EndInit();
            this._panelMain.ResumeLayout(false);
            this._panelMainRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _panelButtons;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _panelMainCenter;
        private System.Windows.Forms.Panel _panelToolbuttons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.DataGridView _gridStops;
        private System.Windows.Forms.GroupBox _gboxEditStops;
        private minoTec.Utility.SelectColorButton _btnColor;
        private minoTec.Utility.SelectAlphaButton _btnAlpha;
        private System.Windows.Forms.GroupBox _gboxGradientStops;
        private System.Windows.Forms.NumericUpDown _spinPosition;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.Panel _panelMainRight;
        private System.Windows.Forms.Panel _panelTop;
        private System.Windows.Forms.ToolStripButton _btnSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn _colPosition;
        private System.Windows.Forms.DataGridViewImageColumn _colColor;
    }
}
