namespace minoTec.Domain
{
    partial class EditSettingsControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _pnlMain;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.PropertyGrid _propertyGrid;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSettingsControl));
            this._pnlMain = new System.Windows.Forms.Panel();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._propertyGrid = new System.Windows.Forms.PropertyGrid();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._propertyGrid);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _propertyGrid
            // 
            resources.ApplyResources(this._propertyGrid, "_propertyGrid");
            this._propertyGrid.Name = "_propertyGrid";
            this._propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this._propertyGrid_PropertyValueChanged);
            // 
            // EditSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Name = "EditSettingsControl";
            this.Load += new System.EventHandler(this.EditSettingsControl_Load);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
