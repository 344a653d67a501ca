using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
	partial class UCConfigBulletedLists
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private IContainer components;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			// Frees the components container, which owns the context menu, before the base class
			// disposes the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UCConfigBulletedLists));
            this._pnlMain = new Panel();
            this._pnlContentContainer = new Panel();
            this._pnlContent = new Panel();
            this._contextMenuStrip = new ContextMenuStrip(this.components);
            this._menuItemSetDefault = new ToolStripMenuItem();
            this._pnlButtons = new Panel();
            this._picBoxSystem = new PictureBox();
            this._picBoxDefault = new PictureBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this._toolStrip = new ToolStrip();
            this._btnEdit = new ToolStripButton();
            this._btnAdd = new ToolStripButton();
            this._btnDelete = new ToolStripButton();
            this._btnClone = new ToolStripButton();
            this._btnSetDefault = new ToolStripButton();
            this._btnMoveUp = new ToolStripButton();
            this._btnMoveDown = new ToolStripButton();
            this._pnlMain.SuspendLayout();
            this._pnlContentContainer.SuspendLayout();
            this._contextMenuStrip.SuspendLayout();
            this._pnlButtons.SuspendLayout();
            ((ISupportInitialize)(this._picBoxSystem)).BeginInit();
            ((ISupportInitialize)(this._picBoxDefault)).BeginInit();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._pnlContentContainer);
            this._pnlMain.Controls.Add(this._pnlButtons);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlContentContainer
            // 
            this._pnlContentContainer.Controls.Add(this._pnlContent);
            resources.ApplyResources(this._pnlContentContainer, "_pnlContentContainer");
            this._pnlContentContainer.Name = "_pnlContentContainer";
            // 
            // _pnlContent
            // 
            this._pnlContent.ContextMenuStrip = this._contextMenuStrip;
            resources.ApplyResources(this._pnlContent, "_pnlContent");
            this._pnlContent.Name = "_pnlContent";
            this._pnlContent.Paint += new PaintEventHandler(this._pnlContent_Paint);
            this._pnlContent.MouseClick += new MouseEventHandler(this._pnlContent_MouseClick);
            this._pnlContent.MouseDoubleClick += new MouseEventHandler(this._pnlContent_MouseDoubleClick);
            this._pnlContent.MouseMove += new MouseEventHandler(this._pnlContent_MouseMove);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this._menuItemSetDefault});
            this._contextMenuStrip.Name = "_contextMenuStrip";
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            // 
            // _menuItemSetDefault
            // 
            resources.ApplyResources(this._menuItemSetDefault, "_menuItemSetDefault");
            this._menuItemSetDefault.Name = "_menuItemSetDefault";
            // 
            // _pnlButtons
            // 
            this._pnlButtons.Controls.Add(this._picBoxSystem);
            this._pnlButtons.Controls.Add(this._picBoxDefault);
            this._pnlButtons.Controls.Add(this.label2);
            this._pnlButtons.Controls.Add(this.label1);
            this._pnlButtons.Controls.Add(this._toolStrip);
            resources.ApplyResources(this._pnlButtons, "_pnlButtons");
            this._pnlButtons.Name = "_pnlButtons";
            // 
            // _picBoxSystem
            // 
            resources.ApplyResources(this._picBoxSystem, "_picBoxSystem");
            this._picBoxSystem.Name = "_picBoxSystem";
            this._picBoxSystem.TabStop = false;
            this._picBoxSystem.Paint += new PaintEventHandler(this._picBoxSystem_Paint);
            // 
            // _picBoxDefault
            // 
            resources.ApplyResources(this._picBoxDefault, "_picBoxDefault");
            this._picBoxDefault.Name = "_picBoxDefault";
            this._picBoxDefault.TabStop = false;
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
            // _toolStrip
            // 
            this._toolStrip.BackColor = Color.Transparent;
            this._toolStrip.Items.AddRange(new ToolStripItem[] {
            this._btnEdit,
            this._btnAdd,
            this._btnDelete,
            this._btnClone,
            this._btnSetDefault,
            this._btnMoveUp,
            this._btnMoveDown});
            resources.ApplyResources(this._toolStrip, "_toolStrip");
            this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnEdit
            // 
            this._btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnEdit.Image = global::minoTec.Domain.Properties.Resources.edit;
            resources.ApplyResources(this._btnEdit, "_btnEdit");
            this._btnEdit.Name = "_btnEdit";
            this._btnEdit.Click += new System.EventHandler(this._btnEdit_Click);
            // 
            // _btnAdd
            // 
            this._btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = global::minoTec.Domain.Properties.Resources.add;
            resources.ApplyResources(this._btnAdd, "_btnAdd");
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnDelete
            // 
            this._btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
            resources.ApplyResources(this._btnDelete, "_btnDelete");
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler(this._btnDelete_Click);
            // 
            // _btnClone
            // 
            this._btnClone.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnClone.Image = global::minoTec.Domain.Properties.Resources.copy;
            resources.ApplyResources(this._btnClone, "_btnClone");
            this._btnClone.Name = "_btnClone";
            this._btnClone.Click += new System.EventHandler(this._btnClone_Click);
            // 
            // _btnSetDefault
            // 
            this._btnSetDefault.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this._btnSetDefault, "_btnSetDefault");
            this._btnSetDefault.Name = "_btnSetDefault";
            this._btnSetDefault.Click += new System.EventHandler(this._btnSetDefault_Click);
            // 
            // _btnMoveUp
            // 
            this._btnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
            resources.ApplyResources(this._btnMoveUp, "_btnMoveUp");
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler(this._btnMoveUp_Click);
            // 
            // _btnMoveDown
            // 
            this._btnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
            resources.ApplyResources(this._btnMoveDown, "_btnMoveDown");
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler(this._btnMoveDown_Click);
            // 
            // UCConfigBulletedLists
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._pnlMain);
            this.Name = "UCConfigBulletedLists";
            this.Load += new System.EventHandler(this.UCConfigBulletedLists_Load);
            this.Resize += new System.EventHandler(this.UCConfigBulletedLists_Resize);
            this._pnlMain.ResumeLayout(false);
            this._pnlContentContainer.ResumeLayout(false);
            this._contextMenuStrip.ResumeLayout(false);
            this._pnlButtons.ResumeLayout(false);
            this._pnlButtons.PerformLayout();
            ((ISupportInitialize)(this._picBoxSystem)).EndInit();
            ((ISupportInitialize)(this._picBoxDefault)).EndInit();
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fields created in InitializeComponent; the event handlers above assume they are not null
        /// once the constructor has run.
        /// </summary>
        private Panel _pnlMain;
		private Panel _pnlContentContainer;
		private Panel _pnlContent;
		private Panel _pnlButtons;
		private PictureBox _picBoxSystem;
		private PictureBox _picBoxDefault;
		private Label label2;
		private Label label1;
		private ToolStrip _toolStrip;
		private ToolStripButton _btnEdit;
		private ToolStripButton _btnAdd;
		private ToolStripButton _btnDelete;
		private ToolStripButton _btnClone;
		private ToolStripButton _btnSetDefault;
		private ToolStripButton _btnMoveUp;
		private ToolStripButton _btnMoveDown;
		private ContextMenuStrip _contextMenuStrip;
		private ToolStripMenuItem _menuItemSetDefault;
	}
}
