namespace minoTec.Editor
{
    partial class FormShapeMeasurement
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShapeMeasurement));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this._cboxKeepShape = new System.Windows.Forms.CheckBox();
            this._lblTotalLength = new System.Windows.Forms.Label();
            this._lblSegments = new System.Windows.Forms.Label();
            this._gridSegments = new System.Windows.Forms.DataGridView();
            this.indexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.segmentLengthInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pnlLengthTop = new System.Windows.Forms.Panel();
            this._pnlLengthMain = new System.Windows.Forms.Panel();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._tabMeasurement = new System.Windows.Forms.TabControl();
            this._tabPageLength = new System.Windows.Forms.TabPage();
            this._pnlLengthBottom = new System.Windows.Forms.Panel();
            this._tabPageArea = new System.Windows.Forms.TabPage();
            this._lblAreaUnit = new System.Windows.Forms.Label();
            this._txtArea = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._pnlOptions = new System.Windows.Forms.Panel();
            this._pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridSegments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentLengthInfoBindingSource)).BeginInit();
            this._pnlLengthTop.SuspendLayout();
            this._pnlLengthMain.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._tabMeasurement.SuspendLayout();
            this._tabPageLength.SuspendLayout();
            this._pnlLengthBottom.SuspendLayout();
            this._tabPageArea.SuspendLayout();
            this._pnlOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this.btnClose);
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // _cboxKeepShape
            // 
            resources.ApplyResources(this._cboxKeepShape, "_cboxKeepShape");
            this._cboxKeepShape.Name = "_cboxKeepShape";
            this._cboxKeepShape.UseVisualStyleBackColor = true;
            // 
            // _lblTotalLength
            // 
            resources.ApplyResources(this._lblTotalLength, "_lblTotalLength");
            this._lblTotalLength.Name = "_lblTotalLength";
            // 
            // _lblSegments
            // 
            resources.ApplyResources(this._lblSegments, "_lblSegments");
            this._lblSegments.Name = "_lblSegments";
            // 
            // _gridSegments
            // 
            resources.ApplyResources(this._gridSegments, "_gridSegments");
            this._gridSegments.AllowUserToAddRows = false;
            this._gridSegments.AllowUserToDeleteRows = false;
            this._gridSegments.AllowUserToOrderColumns = true;
            this._gridSegments.AllowUserToResizeRows = false;
            this._gridSegments.AutoGenerateColumns = false;
            this._gridSegments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridSegments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.indexDataGridViewTextBoxColumn,
            this.lengthDataGridViewTextBoxColumn,
            this.unitDataGridViewTextBoxColumn});
            this._gridSegments.DataSource = this.segmentLengthInfoBindingSource;
            this._gridSegments.MultiSelect = false;
            this._gridSegments.Name = "_gridSegments";
            this._gridSegments.ReadOnly = true;
            this._gridSegments.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this._gridSegments.RowHeadersVisible = false;
            // 
            // indexDataGridViewTextBoxColumn
            // 
            this.indexDataGridViewTextBoxColumn.DataPropertyName = "Index";
            resources.ApplyResources(this.indexDataGridViewTextBoxColumn, "indexDataGridViewTextBoxColumn");
            this.indexDataGridViewTextBoxColumn.Name = "indexDataGridViewTextBoxColumn";
            this.indexDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lengthDataGridViewTextBoxColumn
            // 
            this.lengthDataGridViewTextBoxColumn.DataPropertyName = "Length";
            dataGridViewCellStyle1.Format = "N3";
            dataGridViewCellStyle1.NullValue = null;
            this.lengthDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.lengthDataGridViewTextBoxColumn, "lengthDataGridViewTextBoxColumn");
            this.lengthDataGridViewTextBoxColumn.Name = "lengthDataGridViewTextBoxColumn";
            this.lengthDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // unitDataGridViewTextBoxColumn
            // 
            this.unitDataGridViewTextBoxColumn.DataPropertyName = "Unit";
            resources.ApplyResources(this.unitDataGridViewTextBoxColumn, "unitDataGridViewTextBoxColumn");
            this.unitDataGridViewTextBoxColumn.Name = "unitDataGridViewTextBoxColumn";
            this.unitDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // segmentLengthInfoBindingSource
            // 
            this.segmentLengthInfoBindingSource.DataSource = typeof(SegmentLengthInfo);
            // 
            // _pnlLengthTop
            // 
            resources.ApplyResources(this._pnlLengthTop, "_pnlLengthTop");
            this._pnlLengthTop.Controls.Add(this._lblSegments);
            this._pnlLengthTop.Name = "_pnlLengthTop";
            // 
            // _pnlLengthMain
            // 
            resources.ApplyResources(this._pnlLengthMain, "_pnlLengthMain");
            this._pnlLengthMain.Controls.Add(this._gridSegments);
            this._pnlLengthMain.Name = "_pnlLengthMain";
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._tabMeasurement);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _tabMeasurement
            // 
            resources.ApplyResources(this._tabMeasurement, "_tabMeasurement");
            this._tabMeasurement.Controls.Add(this._tabPageLength);
            this._tabMeasurement.Controls.Add(this._tabPageArea);
            this._tabMeasurement.Name = "_tabMeasurement";
            this._tabMeasurement.SelectedIndex = 0;
            // 
            // _tabPageLength
            // 
            resources.ApplyResources(this._tabPageLength, "_tabPageLength");
            this._tabPageLength.Controls.Add(this._pnlLengthMain);
            this._tabPageLength.Controls.Add(this._pnlLengthTop);
            this._tabPageLength.Controls.Add(this._pnlLengthBottom);
            this._tabPageLength.Name = "_tabPageLength";
            this._tabPageLength.UseVisualStyleBackColor = true;
            // 
            // _pnlLengthBottom
            // 
            resources.ApplyResources(this._pnlLengthBottom, "_pnlLengthBottom");
            this._pnlLengthBottom.Controls.Add(this._lblTotalLength);
            this._pnlLengthBottom.Name = "_pnlLengthBottom";
            // 
            // _tabPageArea
            // 
            resources.ApplyResources(this._tabPageArea, "_tabPageArea");
            this._tabPageArea.Controls.Add(this._lblAreaUnit);
            this._tabPageArea.Controls.Add(this._txtArea);
            this._tabPageArea.Controls.Add(this.label1);
            this._tabPageArea.Name = "_tabPageArea";
            this._tabPageArea.UseVisualStyleBackColor = true;
            // 
            // _lblAreaUnit
            // 
            resources.ApplyResources(this._lblAreaUnit, "_lblAreaUnit");
            this._lblAreaUnit.Name = "_lblAreaUnit";
            // 
            // _txtArea
            // 
            resources.ApplyResources(this._txtArea, "_txtArea");
            this._txtArea.Name = "_txtArea";
            this._txtArea.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _pnlOptions
            // 
            resources.ApplyResources(this._pnlOptions, "_pnlOptions");
            this._pnlOptions.Controls.Add(this._cboxKeepShape);
            this._pnlOptions.Name = "_pnlOptions";
            // 
            // FormShapeMeasurement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlOptions);
            this.Controls.Add(this._pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShapeMeasurement";
            this.Load += new System.EventHandler(this.FormShapeLengthInfo_Load);
            this.Resize += new System.EventHandler(this.FormShapeLengthInfo_Resize);
            this._pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridSegments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentLengthInfoBindingSource)).EndInit();
            this._pnlLengthTop.ResumeLayout(false);
            this._pnlLengthTop.PerformLayout();
            this._pnlLengthMain.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._tabMeasurement.ResumeLayout(false);
            this._tabPageLength.ResumeLayout(false);
            this._pnlLengthBottom.ResumeLayout(false);
            this._pnlLengthBottom.PerformLayout();
            this._tabPageArea.ResumeLayout(false);
            this._tabPageArea.PerformLayout();
            this._pnlOptions.ResumeLayout(false);
            this._pnlOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label _lblSegments;
        private System.Windows.Forms.DataGridView _gridSegments;
        private System.Windows.Forms.Label _lblTotalLength;
        private System.Windows.Forms.Panel _pnlLengthTop;
        private System.Windows.Forms.Panel _pnlLengthMain;
        private System.Windows.Forms.BindingSource segmentLengthInfoBindingSource;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.TabControl _tabMeasurement;
        private System.Windows.Forms.TabPage _tabPageLength;
        private System.Windows.Forms.TabPage _tabPageArea;
        private System.Windows.Forms.Panel _pnlLengthBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lengthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label _lblAreaUnit;
        private System.Windows.Forms.TextBox _txtArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox _cboxKeepShape;
        private System.Windows.Forms.Panel _pnlOptions;
    }
}
