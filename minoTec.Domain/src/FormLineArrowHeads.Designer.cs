using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    partial class FormLineArrowHeads
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLineArrowHeads));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._pnlList = new System.Windows.Forms.Panel();
            this._gboxLineArrowHeads = new System.Windows.Forms.GroupBox();
            this._ucConfigStyleItems = new minoTec.Controls.UCConfigStyleItems();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucConfigLineArrow = new minoTec.Controls.UCConfigLineArrowHead();
            this._panelBottom.SuspendLayout();
            this._pnlList.SuspendLayout();
            this._gboxLineArrowHeads.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._btnCancel);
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
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlTop
            // 
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _pnlList
            // 
            this._pnlList.Controls.Add(this._gboxLineArrowHeads);
            resources.ApplyResources(this._pnlList, "_pnlList");
            this._pnlList.Name = "_pnlList";
            // 
            // _gboxLineArrowHeads
            // 
            this._gboxLineArrowHeads.Controls.Add(this._ucConfigStyleItems);
            resources.ApplyResources(this._gboxLineArrowHeads, "_gboxLineArrowHeads");
            this._gboxLineArrowHeads.Name = "_gboxLineArrowHeads";
            this._gboxLineArrowHeads.TabStop = false;
            // 
            // _ucConfigStyleItems
            // 
            this._ucConfigStyleItems.CurrentItemIndex = -1;
            this._ucConfigStyleItems.DisplayPadding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this._ucConfigStyleItems, "_ucConfigStyleItems");
            this._ucConfigStyleItems.ItemHeight = 40;
            this._ucConfigStyleItems.Name = "_ucConfigStyleItems";
            this._ucConfigStyleItems.NameColumnReadOnly = false;
            this._ucConfigStyleItems.ShowHeader = true;
            this._ucConfigStyleItems.ShowName = true;
            this._ucConfigStyleItems.CurrentItemChanged += new System.EventHandler(this._ucConfigStyleItems_CurrentItemChanged);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._ucConfigLineArrow);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _ucConfigLineArrow
            // 
            resources.ApplyResources(this._ucConfigLineArrow, "_ucConfigLineArrow");
            this._ucConfigLineArrow.Name = "_ucConfigLineArrow";
            this._ucConfigLineArrow.DataChanged += new System.EventHandler(this._ucConfigLineArrow_DataChanged);
            // 
            // FormLineArrowHeads
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlList);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLineArrowHeads";
            this.Load += new System.EventHandler(this.FormLineArrows_Load);
            this.Resize += new System.EventHandler(this.FormLineArrows_Resize);
            this._panelBottom.ResumeLayout(false);
            this._pnlList.ResumeLayout(false);
            this._gboxLineArrowHeads.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlList;
        private System.Windows.Forms.GroupBox _gboxLineArrowHeads;
        private System.Windows.Forms.Panel _pnlMain;
        private Controls.UCConfigStyleItems _ucConfigStyleItems;
        private Controls.UCConfigLineArrowHead _ucConfigLineArrow;
    }
}
