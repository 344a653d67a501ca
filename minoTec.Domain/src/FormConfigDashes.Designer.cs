namespace minoTec.Domain
{
    partial class FormConfigDashes
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel _panelBottom;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Panel _panelList;
        private System.Windows.Forms.Panel _panelEdit;
        private minoTec.Controls.LineDashEditor _dashEditor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox _gboxConfiguration;
        private System.Windows.Forms.Panel _panelListBody;
        private System.Windows.Forms.Panel _panelListButtons;
        private System.Windows.Forms.Panel _panelListTitle;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.ListBox _listBoxDashes;
        private System.Windows.Forms.Panel _panelNotes;
        private System.Windows.Forms.Label _lblNotes;
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigDashes));
            this._panelBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._panelList = new System.Windows.Forms.Panel();
            this._panelListBody = new System.Windows.Forms.Panel();
            this._listBoxDashes = new System.Windows.Forms.ListBox();
            this._panelListButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._panelListTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this._panelEdit = new System.Windows.Forms.Panel();
            this._gboxConfiguration = new System.Windows.Forms.GroupBox();
            this._panelNotes = new System.Windows.Forms.Panel();
            this._lblNotes = new System.Windows.Forms.Label();
            this._dashEditor = new minoTec.Controls.LineDashEditor();
            this._panelBottom.SuspendLayout();
            this._panelList.SuspendLayout();
            this._panelListBody.SuspendLayout();
            this._panelListButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this._panelListTitle.SuspendLayout();
            this._panelEdit.SuspendLayout();
            this._gboxConfiguration.SuspendLayout();
            this._panelNotes.SuspendLayout();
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
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            //
            // _panelList
            //
            this._panelList.Controls.Add(this._panelListBody);
            this._panelList.Controls.Add(this._panelListButtons);
            this._panelList.Controls.Add(this._panelListTitle);
            resources.ApplyResources(this._panelList, "_panelList");
            this._panelList.Name = "_panelList";
            //
            // _panelListBody
            //
            this._panelListBody.Controls.Add(this._listBoxDashes);
            resources.ApplyResources(this._panelListBody, "_panelListBody");
            this._panelListBody.Name = "_panelListBody";
            //
            // _listBoxDashes
            //
            resources.ApplyResources(this._listBoxDashes, "_listBoxDashes");
            this._listBoxDashes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._listBoxDashes.FormattingEnabled = true;
            this._listBoxDashes.Name = "_listBoxDashes";
            this._listBoxDashes.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._listBoxDashes_DrawItem);
            this._listBoxDashes.SelectedIndexChanged += new System.EventHandler(this._listBoxDashes_SelectedIndexChanged);
            //
            // _panelListButtons
            //
            this._panelListButtons.Controls.Add(this._toolStrip);
            resources.ApplyResources(this._panelListButtons, "_panelListButtons");
            this._panelListButtons.Name = "_panelListButtons";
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
            // _panelListTitle
            //
            this._panelListTitle.Controls.Add(this.label1);
            resources.ApplyResources(this._panelListTitle, "_panelListTitle");
            this._panelListTitle.Name = "_panelListTitle";
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // _panelEdit
            //
            this._panelEdit.Controls.Add(this._gboxConfiguration);
            resources.ApplyResources(this._panelEdit, "_panelEdit");
            this._panelEdit.Name = "_panelEdit";
            //
            // _gboxConfiguration
            //
            this._gboxConfiguration.Controls.Add(this._panelNotes);
            this._gboxConfiguration.Controls.Add(this._dashEditor);
            resources.ApplyResources(this._gboxConfiguration, "_gboxConfiguration");
            this._gboxConfiguration.Name = "_gboxConfiguration";
            this._gboxConfiguration.TabStop = false;
            //
            // _panelNotes
            //
            this._panelNotes.Controls.Add(this._lblNotes);
            resources.ApplyResources(this._panelNotes, "_panelNotes");
            this._panelNotes.Name = "_panelNotes";
            //
            // _lblNotes
            //
            resources.ApplyResources(this._lblNotes, "_lblNotes");
            this._lblNotes.ForeColor = System.Drawing.Color.DimGray;
            this._lblNotes.Name = "_lblNotes";
            //
            // _dashEditor
            //
            this._dashEditor.DashOffset = 0D;
            this._dashEditor.DashPatterns = "";
            resources.ApplyResources(this._dashEditor, "_dashEditor");
            this._dashEditor.Name = "_dashEditor";
            this._dashEditor.DataChanged += new System.EventHandler(this._dashEditor_DataChanged);
            //
            // FormConfigDashes
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._panelEdit);
            this.Controls.Add(this._panelList);
            this.Controls.Add(this._panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigDashes";
            this.Load += new System.EventHandler(this.FormConfigDashes_Load);
            this._panelBottom.ResumeLayout(false);
            this._panelList.ResumeLayout(false);
            this._panelListBody.ResumeLayout(false);
            this._panelListButtons.ResumeLayout(false);
            this._panelListButtons.PerformLayout();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this._panelListTitle.ResumeLayout(false);
            this._panelListTitle.PerformLayout();
            this._panelEdit.ResumeLayout(false);
            this._gboxConfiguration.ResumeLayout(false);
            this._panelNotes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
