namespace minoTec.Domain
{
    partial class FormExtendedToolboxItems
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExtendedToolboxItems));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._panelDetails = new System.Windows.Forms.Panel();
            this._panelItem = new System.Windows.Forms.Panel();
            this._gboxItemDetails = new System.Windows.Forms.GroupBox();
            this._ucShapeItem = new UCCustomToolShapeItem();
            this._ucImageItem = new UCCustomToolImageItem();
            this._panelCategory = new System.Windows.Forms.Panel();
            this._ucCategory = new UCItemCategory();
            this._panelCategories = new System.Windows.Forms.Panel();
            this._textInfo = new System.Windows.Forms.TextBox();
            this._panelTree = new System.Windows.Forms.Panel();
            this._ucTree = new UCCustomToolItemTree();
            this._panelBottom.SuspendLayout();
            this._panelDetails.SuspendLayout();
            this._panelItem.SuspendLayout();
            this._gboxItemDetails.SuspendLayout();
            this._panelCategory.SuspendLayout();
            this._panelCategories.SuspendLayout();
            this._panelTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            resources.ApplyResources(this._panelBottom, "_panelBottom");
            this._panelBottom.Controls.Add(this._btnCancel);
            this._panelBottom.Controls.Add(this._btnOK);
            this._panelBottom.Name = "_panelBottom";
            this._toolTip.SetToolTip(this._panelBottom, resources.GetString("_panelBottom.ToolTip"));
            // 
            // _btnCancel
            // 
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Name = "_btnCancel";
            this._toolTip.SetToolTip(this._btnCancel, resources.GetString("_btnCancel.ToolTip"));
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._toolTip.SetToolTip(this._btnOK, resources.GetString("_btnOK.ToolTip"));
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _panelDetails
            // 
            resources.ApplyResources(this._panelDetails, "_panelDetails");
            this._panelDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._panelDetails.Controls.Add(this._panelItem);
            this._panelDetails.Controls.Add(this._panelCategory);
            this._panelDetails.Controls.Add(this._panelCategories);
            this._panelDetails.Name = "_panelDetails";
            this._toolTip.SetToolTip(this._panelDetails, resources.GetString("_panelDetails.ToolTip"));
            // 
            // _panelItem
            // 
            resources.ApplyResources(this._panelItem, "_panelItem");
            this._panelItem.Controls.Add(this._gboxItemDetails);
            this._panelItem.Name = "_panelItem";
            this._toolTip.SetToolTip(this._panelItem, resources.GetString("_panelItem.ToolTip"));
            // 
            // _gboxItemDetails
            // 
            resources.ApplyResources(this._gboxItemDetails, "_gboxItemDetails");
            this._gboxItemDetails.Controls.Add(this._ucShapeItem);
            this._gboxItemDetails.Controls.Add(this._ucImageItem);
            this._gboxItemDetails.Name = "_gboxItemDetails";
            this._gboxItemDetails.TabStop = false;
            this._toolTip.SetToolTip(this._gboxItemDetails, resources.GetString("_gboxItemDetails.ToolTip"));
            // 
            // _ucShapeItem
            // 
            resources.ApplyResources(this._ucShapeItem, "_ucShapeItem");
            this._ucShapeItem.Name = "_ucShapeItem";
            this._toolTip.SetToolTip(this._ucShapeItem, resources.GetString("_ucShapeItem.ToolTip"));
            // 
            // _ucImageItem
            // 
            resources.ApplyResources(this._ucImageItem, "_ucImageItem");
            this._ucImageItem.Name = "_ucImageItem";
            this._toolTip.SetToolTip(this._ucImageItem, resources.GetString("_ucImageItem.ToolTip"));
            // 
            // _panelCategory
            // 
            resources.ApplyResources(this._panelCategory, "_panelCategory");
            this._panelCategory.Controls.Add(this._ucCategory);
            this._panelCategory.Name = "_panelCategory";
            this._toolTip.SetToolTip(this._panelCategory, resources.GetString("_panelCategory.ToolTip"));
            // 
            // _ucCategory
            // 
            resources.ApplyResources(this._ucCategory, "_ucCategory");
            this._ucCategory.Name = "_ucCategory";
            this._toolTip.SetToolTip(this._ucCategory, resources.GetString("_ucCategory.ToolTip"));
            this._ucCategory.DataChanged += new System.EventHandler(this._ucCategory_DataChanged);
            this._ucCategory.AskToUpdateItemName += new System.EventHandler(this._ucCategory_AskToUpdateItemName);
            // 
            // _panelCategories
            // 
            resources.ApplyResources(this._panelCategories, "_panelCategories");
            this._panelCategories.Controls.Add(this._textInfo);
            this._panelCategories.Name = "_panelCategories";
            this._toolTip.SetToolTip(this._panelCategories, resources.GetString("_panelCategories.ToolTip"));
            // 
            // _textInfo
            // 
            resources.ApplyResources(this._textInfo, "_textInfo");
            this._textInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._textInfo.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this._textInfo.Name = "_textInfo";
            this._toolTip.SetToolTip(this._textInfo, resources.GetString("_textInfo.ToolTip"));
            // 
            // _panelTree
            // 
            resources.ApplyResources(this._panelTree, "_panelTree");
            this._panelTree.Controls.Add(this._ucTree);
            this._panelTree.Name = "_panelTree";
            this._toolTip.SetToolTip(this._panelTree, resources.GetString("_panelTree.ToolTip"));
            // 
            // _ucTree
            // 
            resources.ApplyResources(this._ucTree, "_ucTree");
            this._ucTree.Name = "_ucTree";
            this._toolTip.SetToolTip(this._ucTree, resources.GetString("_ucTree.ToolTip"));
            this._ucTree.DataChanged += new System.EventHandler(this._ucTree_DataChanged);
            this._ucTree.CurrentTreeNodeChanged += new System.EventHandler(this._ucTree_CurrentTreeNodeChanged);
            this._ucTree.BeforeCurrentTreeNodeChanged += new System.Windows.Forms.TreeViewCancelEventHandler(this._ucTree_BeforeCurrentTreeNodeChanged);
            this._ucTree.AskForAddItem += new System.EventHandler(this._ucTree_AskForAddItem);
            // 
            // FormExtendedToolboxItems
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelDetails);
            this.Controls.Add(this._panelTree);
            this.Controls.Add(this._panelBottom);
            this.MinimizeBox = false;
            this.Name = "FormExtendedToolboxItems";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPredefinedItems_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCustomToolItems_FormClosed);
            this.Load += new System.EventHandler(this.OnForm_Load);
            this.Resize += new System.EventHandler(this.OnForm_Resize);
            this._panelBottom.ResumeLayout(false);
            this._panelDetails.ResumeLayout(false);
            this._panelItem.ResumeLayout(false);
            this._gboxItemDetails.ResumeLayout(false);
            this._panelCategory.ResumeLayout(false);
            this._panelCategories.ResumeLayout(false);
            this._panelCategories.PerformLayout();
            this._panelTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.Panel _panelDetails;
        private System.Windows.Forms.GroupBox _gboxItemDetails;
        private UCCustomToolImageItem _ucImageItem;
        private System.Windows.Forms.Panel _panelTree;
        private UCCustomToolItemTree _ucTree;
        private System.Windows.Forms.Panel _panelItem;
        private System.Windows.Forms.Panel _panelCategory;
        private System.Windows.Forms.Panel _panelCategories;
        private UCItemCategory _ucCategory;
        private System.Windows.Forms.TextBox _textInfo;
        private UCCustomToolShapeItem _ucShapeItem;
    }
}
