namespace minoTec.Domain
{
    partial class UnitSettingsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitSettingsControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this._gridUnits = new System.Windows.Forms.DataGridView();
            this._lengthUnitItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._lblDefaultUnitType = new System.Windows.Forms.Label();
            this._cboxUnitType = new System.Windows.Forms.ComboBox();
            this._pnlButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._pnlChoose = new System.Windows.Forms.Panel();
            this._pnlUnits = new System.Windows.Forms.Panel();
            this._pnlLegend = new System.Windows.Forms.Panel();
            this._lblSystemUnit = new System.Windows.Forms.Label();
            this._pnlColor = new System.Windows.Forms.Panel();
            this._txtMultiplier = new System.Windows.Forms.TextBox();
            this._txtAreaSymbol = new System.Windows.Forms.TextBox();
            this._txtSymbol = new System.Windows.Forms.TextBox();
            this._txtPlura = new System.Windows.Forms.TextBox();
            this._txtFullName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._pnlControl = new System.Windows.Forms.Panel();
            this._btnReset = new System.Windows.Forms.Button();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.isDefaultDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._gridUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lengthUnitItemBindingSource)).BeginInit();
            this._pnlButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._pnlChoose.SuspendLayout();
            this._pnlUnits.SuspendLayout();
            this._pnlLegend.SuspendLayout();
            this._pnlControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _gridUnits
            // 
            resources.ApplyResources(this._gridUnits, "_gridUnits");
            this._gridUnits.AllowUserToAddRows = false;
            this._gridUnits.AllowUserToDeleteRows = false;
            this._gridUnits.AllowUserToResizeColumns = false;
            this._gridUnits.AllowUserToResizeRows = false;
            this._gridUnits.AutoGenerateColumns = false;
            this._gridUnits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._gridUnits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isDefaultDataGridViewCheckBoxColumn,
            this.ID});
            this._gridUnits.DataSource = this._lengthUnitItemBindingSource;
            this._errorProvider.SetError(this._gridUnits, resources.GetString("_gridUnits.Error"));
            this._errorProvider.SetIconAlignment(this._gridUnits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_gridUnits.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._gridUnits, ((int)(resources.GetObject("_gridUnits.IconPadding"))));
            this._gridUnits.MultiSelect = false;
            this._gridUnits.Name = "_gridUnits";
            this._gridUnits.ReadOnly = true;
            this._gridUnits.RowHeadersVisible = false;
            this._gridUnits.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._gridUnits.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this._gridUnits_CellFormatting);
            this._gridUnits.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._gridUnits_CellMouseClick);
            this._gridUnits.SelectionChanged += new System.EventHandler(this.OnSelectedItemChanged);
            this._gridUnits.MouseLeave += new System.EventHandler(this._gridUnits_MouseLeave);
            this._gridUnits.MouseMove += new System.Windows.Forms.MouseEventHandler(this._gridUnits_MouseMove);
            // 
            // _lengthUnitItemBindingSource
            // 
            this._lengthUnitItemBindingSource.DataSource = typeof(LengthUnitItem);
            // 
            // _lblDefaultUnitType
            // 
            resources.ApplyResources(this._lblDefaultUnitType, "_lblDefaultUnitType");
            this._errorProvider.SetError(this._lblDefaultUnitType, resources.GetString("_lblDefaultUnitType.Error"));
            this._errorProvider.SetIconAlignment(this._lblDefaultUnitType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblDefaultUnitType.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._lblDefaultUnitType, ((int)(resources.GetObject("_lblDefaultUnitType.IconPadding"))));
            this._lblDefaultUnitType.Name = "_lblDefaultUnitType";
            // 
            // _cboxUnitType
            // 
            resources.ApplyResources(this._cboxUnitType, "_cboxUnitType");
            this._cboxUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._errorProvider.SetError(this._cboxUnitType, resources.GetString("_cboxUnitType.Error"));
            this._cboxUnitType.FormattingEnabled = true;
            this._errorProvider.SetIconAlignment(this._cboxUnitType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_cboxUnitType.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._cboxUnitType, ((int)(resources.GetObject("_cboxUnitType.IconPadding"))));
            this._cboxUnitType.Name = "_cboxUnitType";
            this._cboxUnitType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlButtons
            // 
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Controls.Add(this._toolStrip);
            this._errorProvider.SetError(this._pnlButtons, resources.GetString("_pnlButtons.Error"));
            this._errorProvider.SetIconAlignment(this._pnlButtons, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlButtons.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._pnlButtons, ((int)(resources.GetObject("_pnlButtons.IconPadding"))));
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _toolStrip
            // 
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._errorProvider.SetError(this._toolStrip, resources.GetString("_toolStrip.Error"));
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._errorProvider.SetIconAlignment(this._toolStrip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_toolStrip.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._toolStrip, ((int)(resources.GetObject("_toolStrip.IconPadding"))));
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btnAdd,
            this._btnDelete,
            this._btnMoveUp,
            this._btnMoveDown});
            this._toolStrip.Name = "_toolStrip";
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
            // _pnlChoose
            // 
            resources.ApplyResources(this._pnlChoose, "_pnlChoose");
            this._pnlChoose.Controls.Add(this._cboxUnitType);
            this._pnlChoose.Controls.Add(this._lblDefaultUnitType);
            this._errorProvider.SetError(this._pnlChoose, resources.GetString("_pnlChoose.Error"));
            this._errorProvider.SetIconAlignment(this._pnlChoose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlChoose.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._pnlChoose, ((int)(resources.GetObject("_pnlChoose.IconPadding"))));
            this._pnlChoose.Name = "_pnlChoose";
            // 
            // _pnlUnits
            // 
            resources.ApplyResources(this._pnlUnits, "_pnlUnits");
            this._pnlUnits.Controls.Add(this._pnlLegend);
            this._pnlUnits.Controls.Add(this._txtMultiplier);
            this._pnlUnits.Controls.Add(this._txtAreaSymbol);
            this._pnlUnits.Controls.Add(this._txtSymbol);
            this._pnlUnits.Controls.Add(this._txtPlura);
            this._pnlUnits.Controls.Add(this._txtFullName);
            this._pnlUnits.Controls.Add(this.label6);
            this._pnlUnits.Controls.Add(this.label5);
            this._pnlUnits.Controls.Add(this.label4);
            this._pnlUnits.Controls.Add(this.label3);
            this._pnlUnits.Controls.Add(this.label2);
            this._pnlUnits.Controls.Add(this._gridUnits);
            this._errorProvider.SetError(this._pnlUnits, resources.GetString("_pnlUnits.Error"));
            this._errorProvider.SetIconAlignment(this._pnlUnits, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlUnits.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._pnlUnits, ((int)(resources.GetObject("_pnlUnits.IconPadding"))));
            this._pnlUnits.Name = "_pnlUnits";
            // 
            // _pnlLegend
            // 
            resources.ApplyResources(this._pnlLegend, "_pnlLegend");
            this._pnlLegend.Controls.Add(this._lblSystemUnit);
            this._pnlLegend.Controls.Add(this._pnlColor);
            this._errorProvider.SetError(this._pnlLegend, resources.GetString("_pnlLegend.Error"));
            this._errorProvider.SetIconAlignment(this._pnlLegend, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlLegend.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._pnlLegend, ((int)(resources.GetObject("_pnlLegend.IconPadding"))));
            this._pnlLegend.Name = "_pnlLegend";
            // 
            // _lblSystemUnit
            // 
            resources.ApplyResources(this._lblSystemUnit, "_lblSystemUnit");
            this._errorProvider.SetError(this._lblSystemUnit, resources.GetString("_lblSystemUnit.Error"));
            this._errorProvider.SetIconAlignment(this._lblSystemUnit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_lblSystemUnit.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._lblSystemUnit, ((int)(resources.GetObject("_lblSystemUnit.IconPadding"))));
            this._lblSystemUnit.Name = "_lblSystemUnit";
            // 
            // _pnlColor
            // 
            resources.ApplyResources(this._pnlColor, "_pnlColor");
            this._pnlColor.BackColor = System.Drawing.Color.LightYellow;
            this._pnlColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._errorProvider.SetError(this._pnlColor, resources.GetString("_pnlColor.Error"));
            this._errorProvider.SetIconAlignment(this._pnlColor, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlColor.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._pnlColor, ((int)(resources.GetObject("_pnlColor.IconPadding"))));
            this._pnlColor.Name = "_pnlColor";
            // 
            // _txtMultiplier
            // 
            resources.ApplyResources(this._txtMultiplier, "_txtMultiplier");
            this._errorProvider.SetError(this._txtMultiplier, resources.GetString("_txtMultiplier.Error"));
            this._errorProvider.SetIconAlignment(this._txtMultiplier, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtMultiplier.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._txtMultiplier, ((int)(resources.GetObject("_txtMultiplier.IconPadding"))));
            this._txtMultiplier.Name = "_txtMultiplier";
            this._txtMultiplier.TextChanged += new System.EventHandler(this.OnDataChanged);
            this._txtMultiplier.Leave += new System.EventHandler(this.OnTextBoxLeave);
            this._txtMultiplier.Validating += new System.ComponentModel.CancelEventHandler(this._txtMultiplier_Validating);
            // 
            // _txtAreaSymbol
            // 
            resources.ApplyResources(this._txtAreaSymbol, "_txtAreaSymbol");
            this._errorProvider.SetError(this._txtAreaSymbol, resources.GetString("_txtAreaSymbol.Error"));
            this._errorProvider.SetIconAlignment(this._txtAreaSymbol, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtAreaSymbol.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._txtAreaSymbol, ((int)(resources.GetObject("_txtAreaSymbol.IconPadding"))));
            this._txtAreaSymbol.Name = "_txtAreaSymbol";
            this._txtAreaSymbol.TextChanged += new System.EventHandler(this.OnDataChanged);
            this._txtAreaSymbol.Leave += new System.EventHandler(this.OnTextBoxLeave);
            // 
            // _txtSymbol
            // 
            resources.ApplyResources(this._txtSymbol, "_txtSymbol");
            this._errorProvider.SetError(this._txtSymbol, resources.GetString("_txtSymbol.Error"));
            this._errorProvider.SetIconAlignment(this._txtSymbol, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtSymbol.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._txtSymbol, ((int)(resources.GetObject("_txtSymbol.IconPadding"))));
            this._txtSymbol.Name = "_txtSymbol";
            this._txtSymbol.TextChanged += new System.EventHandler(this.OnDataChanged);
            this._txtSymbol.Leave += new System.EventHandler(this.OnTextBoxLeave);
            // 
            // _txtPlura
            // 
            resources.ApplyResources(this._txtPlura, "_txtPlura");
            this._errorProvider.SetError(this._txtPlura, resources.GetString("_txtPlura.Error"));
            this._errorProvider.SetIconAlignment(this._txtPlura, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtPlura.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._txtPlura, ((int)(resources.GetObject("_txtPlura.IconPadding"))));
            this._txtPlura.Name = "_txtPlura";
            this._txtPlura.TextChanged += new System.EventHandler(this.OnDataChanged);
            this._txtPlura.Leave += new System.EventHandler(this.OnTextBoxLeave);
            // 
            // _txtFullName
            // 
            resources.ApplyResources(this._txtFullName, "_txtFullName");
            this._errorProvider.SetError(this._txtFullName, resources.GetString("_txtFullName.Error"));
            this._errorProvider.SetIconAlignment(this._txtFullName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_txtFullName.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._txtFullName, ((int)(resources.GetObject("_txtFullName.IconPadding"))));
            this._txtFullName.Name = "_txtFullName";
            this._txtFullName.TextChanged += new System.EventHandler(this.OnDataChanged);
            this._txtFullName.Leave += new System.EventHandler(this.OnTextBoxLeave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this._errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
            this._errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this._errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
            this._errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this._errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
            this._errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this._errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
            this._errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this._errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
            this._errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this._errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // _pnlControl
            // 
            resources.ApplyResources(this._pnlControl, "_pnlControl");
            this._pnlControl.Controls.Add(this._btnReset);
            this._pnlControl.Controls.Add(this._pnlButtons);
            this._errorProvider.SetError(this._pnlControl, resources.GetString("_pnlControl.Error"));
            this._errorProvider.SetIconAlignment(this._pnlControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_pnlControl.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._pnlControl, ((int)(resources.GetObject("_pnlControl.IconPadding"))));
            this._pnlControl.Name = "_pnlControl";
            // 
            // _btnReset
            // 
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._errorProvider.SetError(this._btnReset, resources.GetString("_btnReset.Error"));
            this._errorProvider.SetIconAlignment(this._btnReset, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("_btnReset.IconAlignment"))));
            this._errorProvider.SetIconPadding(this._btnReset, ((int)(resources.GetObject("_btnReset.IconPadding"))));
            this._btnReset.Name = "_btnReset";
            this._btnReset.UseVisualStyleBackColor = true;
            this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            resources.ApplyResources(this._errorProvider, "_errorProvider");
            // 
            // isDefaultDataGridViewCheckBoxColumn
            // 
            this.isDefaultDataGridViewCheckBoxColumn.DataPropertyName = "IsDefault";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.isDefaultDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.isDefaultDataGridViewCheckBoxColumn, "isDefaultDataGridViewCheckBoxColumn");
            this.isDefaultDataGridViewCheckBoxColumn.Name = "isDefaultDataGridViewCheckBoxColumn";
            this.isDefaultDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isDefaultDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // UnitSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlUnits);
            this.Controls.Add(this._pnlControl);
            this.Controls.Add(this._pnlChoose);
            this._errorProvider.SetError(this, resources.GetString("$this.Error"));
            this._errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this._errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "UnitSettingsControl";
            this.Load += new System.EventHandler(this.UnitSettingsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this._gridUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lengthUnitItemBindingSource)).EndInit();
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._pnlChoose.ResumeLayout(false);
            this._pnlChoose.PerformLayout();
            this._pnlUnits.ResumeLayout(false);
            this._pnlUnits.PerformLayout();
            this._pnlLegend.ResumeLayout(false);
            this._pnlLegend.PerformLayout();
            this._pnlControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView _gridUnits;
        private System.Windows.Forms.Label _lblDefaultUnitType;
        private System.Windows.Forms.ComboBox _cboxUnitType;
        private System.Windows.Forms.Panel _pnlButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.Panel _pnlChoose;
        private System.Windows.Forms.Panel _pnlUnits;
        private System.Windows.Forms.Panel _pnlControl;
        private System.Windows.Forms.TextBox _txtMultiplier;
        private System.Windows.Forms.TextBox _txtAreaSymbol;
        private System.Windows.Forms.TextBox _txtSymbol;
        private System.Windows.Forms.TextBox _txtPlura;
        private System.Windows.Forms.TextBox _txtFullName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button _btnReset;
        private System.Windows.Forms.BindingSource _lengthUnitItemBindingSource;
        private System.Windows.Forms.Label _lblSystemUnit;
        private System.Windows.Forms.Panel _pnlColor;
        private System.Windows.Forms.Panel _pnlLegend;
        private System.Windows.Forms.ErrorProvider _errorProvider;
        private System.Windows.Forms.DataGridViewImageColumn isDefaultDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
    }
}
