namespace minoTec.Utility
{
    partial class FormChooseSpecialCharSymbol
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

            if (disposing && _displayer != null)
            {
                _displayer.Dispose();
                _displayer = null;
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseSpecialCharSymbol));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._pnlSubset = new System.Windows.Forms.Panel();
            this.lblSubset = new System.Windows.Forms.Label();
            this._cboxSubset = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucGalleryItemList = new UCGalleryItemList();
            this._pnlBottom.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._pnlSubset.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._txtCode);
            this._pnlBottom.Controls.Add(this.label2);
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _txtCode
            // 
            resources.ApplyResources(this._txtCode, "_txtCode");
            this._txtCode.Name = "_txtCode";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._pnlSubset);
            this._pnlTop.Controls.Add(this.label1);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _pnlSubset
            // 
            this._pnlSubset.Controls.Add(this.lblSubset);
            this._pnlSubset.Controls.Add(this._cboxSubset);
            resources.ApplyResources(this._pnlSubset, "_pnlSubset");
            this._pnlSubset.Name = "_pnlSubset";
            // 
            // lblSubset
            // 
            resources.ApplyResources(this.lblSubset, "lblSubset");
            this.lblSubset.Name = "lblSubset";
            // 
            // _cboxSubset
            // 
            this._cboxSubset.FormattingEnabled = true;
            resources.ApplyResources(this._cboxSubset, "_cboxSubset");
            this._cboxSubset.Name = "_cboxSubset";
            this._cboxSubset.SelectedIndexChanged += new System.EventHandler(this._cboxSubset_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._ucGalleryItemList);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _ucGalleryItemList
            // 
            this._ucGalleryItemList.BackColor = System.Drawing.Color.White;
            this._ucGalleryItemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucGalleryItemList.CurrentItemIndex = -1;
            resources.ApplyResources(this._ucGalleryItemList, "_ucGalleryItemList");
            this._ucGalleryItemList.HasGridLines = true;
            this._ucGalleryItemList.ItemGap = 2;
            this._ucGalleryItemList.ItemHeight = 45;
            this._ucGalleryItemList.ItemWidth = 45;
            this._ucGalleryItemList.Name = "_ucGalleryItemList";
            this._ucGalleryItemList.CurrentItemChanged += new System.EventHandler(this._ucGalleryItemList_CurrentItemChanged);
            this._ucGalleryItemList.KeyDown += new System.Windows.Forms.KeyEventHandler(this._ucGalleryItemList_KeyDown);
            this._ucGalleryItemList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._ucGalleryItemList_MouseDoubleClick);
            // 
            // FormChooseSpecialCharSymbol
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseSpecialCharSymbol";
            this.Load += new System.EventHandler(this.FormChooseSpecialCharSymbol_Load);
            this.Resize += new System.EventHandler(this.FormChooseSpecialCharSymbol_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlBottom.PerformLayout();
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlSubset.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlMain;
        private UCGalleryItemList _ucGalleryItemList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel _pnlSubset;
        private System.Windows.Forms.Label lblSubset;
        private System.Windows.Forms.ComboBox _cboxSubset;
        private System.Windows.Forms.TextBox _txtCode;
        private System.Windows.Forms.Label label2;
    }
}
