namespace minoTec.Domain
{
    internal partial class UCCustomToolItemTree
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UCCustomToolItemTree ) );
            this._panelMain = new System.Windows.Forms.Panel();
            this._panelTree = new System.Windows.Forms.Panel();
            this._treeview = new System.Windows.Forms.TreeView();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip( this.components );
            this._menuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this._menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._imageList = new System.Windows.Forms.ImageList( this.components );
            this._panelTitle = new System.Windows.Forms.Panel();
            this._lblTitle = new System.Windows.Forms.Label();
            this._panelButtons = new System.Windows.Forms.Panel();
            this._toolStrip = new System.Windows.Forms.ToolStrip();
            this._btnAdd = new System.Windows.Forms.ToolStripButton();
            this._btnDelete = new System.Windows.Forms.ToolStripButton();
            this._btnMoveUp = new System.Windows.Forms.ToolStripButton();
            this._btnMoveDown = new System.Windows.Forms.ToolStripButton();
            this._panelMain.SuspendLayout();
            this._panelTree.SuspendLayout();
            this._contextMenuStrip.SuspendLayout();
            this._panelTitle.SuspendLayout();
            this._panelButtons.SuspendLayout();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelMain
            // 
            resources.ApplyResources( this._panelMain, "_panelMain" );
            this._panelMain.Controls.Add( this._panelTree );
            this._panelMain.Controls.Add( this._panelTitle );
            this._panelMain.Controls.Add( this._panelButtons );
            this._panelMain.Name = "_panelMain";
            // 
            // _panelTree
            // 
            resources.ApplyResources( this._panelTree, "_panelTree" );
            this._panelTree.Controls.Add( this._treeview );
            this._panelTree.Name = "_panelTree";
            // 
            // _treeview
            // 
            resources.ApplyResources( this._treeview, "_treeview" );
            this._treeview.AllowDrop = true;
            this._treeview.ContextMenuStrip = this._contextMenuStrip;
            this._treeview.ImageList = this._imageList;
            this._treeview.Name = "_treeview";
            this._treeview.ItemDrag += new System.Windows.Forms.ItemDragEventHandler( this._treeview_ItemDrag );
            this._treeview.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler( this._treeview_BeforeSelect );
            this._treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler( this._treeview_AfterSelect );
            this._treeview.DragDrop += new System.Windows.Forms.DragEventHandler( this._treeview_DragDrop );
            this._treeview.DragEnter += new System.Windows.Forms.DragEventHandler( this._treeview_DragEnter );
            this._treeview.KeyDown += new System.Windows.Forms.KeyEventHandler( this._treeview_KeyDown );
            // 
            // _contextMenuStrip
            // 
            resources.ApplyResources( this._contextMenuStrip, "_contextMenuStrip" );
            this._contextMenuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this._menuItemAdd,
                this._menuItemDelete } );
            this._contextMenuStrip.Name = "_contextMenuStrip";
            this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler( this._contextMenuStrip_Opening );
            // 
            // _menuItemAdd
            // 
            resources.ApplyResources( this._menuItemAdd, "_menuItemAdd" );
            this._menuItemAdd.Image = global::minoTec.Domain.Properties.Resources.add;
            this._menuItemAdd.Name = "_menuItemAdd";
            this._menuItemAdd.Click += new System.EventHandler( this._menuItemAdd_Click );
            // 
            // _menuItemDelete
            // 
            resources.ApplyResources( this._menuItemDelete, "_menuItemDelete" );
            this._menuItemDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
            this._menuItemDelete.Name = "_menuItemDelete";
            this._menuItemDelete.Click += new System.EventHandler( this._menuItemDelete_Click );
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "_imageList.ImageStream" ) ) );
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName( 0, "folders.png" );
            this._imageList.Images.SetKeyName( 1, "folder.png" );
            this._imageList.Images.SetKeyName( 2, "document_image.png" );
            // 
            // _panelTitle
            // 
            resources.ApplyResources( this._panelTitle, "_panelTitle" );
            this._panelTitle.Controls.Add( this._lblTitle );
            this._panelTitle.Name = "_panelTitle";
            // 
            // _lblTitle
            // 
            resources.ApplyResources( this._lblTitle, "_lblTitle" );
            this._lblTitle.Name = "_lblTitle";
            // 
            // _panelButtons
            // 
            resources.ApplyResources( this._panelButtons, "_panelButtons" );
            this._panelButtons.Controls.Add( this._toolStrip );
            this._panelButtons.Name = "_panelButtons";
            // 
            // _toolStrip
            // 
            resources.ApplyResources( this._toolStrip, "_toolStrip" );
            this._toolStrip.BackColor = System.Drawing.Color.Transparent;
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this._btnAdd,
                this._btnDelete,
                this._btnMoveUp,
                this._btnMoveDown } );
            this._toolStrip.Name = "_toolStrip";
            // 
            // _btnAdd
            // 
            resources.ApplyResources( this._btnAdd, "_btnAdd" );
            this._btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnAdd.Image = global::minoTec.Domain.Properties.Resources.add;
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Click += new System.EventHandler( this._btnAdd_Click );
            // 
            // _btnDelete
            // 
            resources.ApplyResources( this._btnDelete, "_btnDelete" );
            this._btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnDelete.Image = global::minoTec.Domain.Properties.Resources.delete;
            this._btnDelete.Name = "_btnDelete";
            this._btnDelete.Click += new System.EventHandler( this._btnDelete_Click );
            // 
            // _btnMoveUp
            // 
            resources.ApplyResources( this._btnMoveUp, "_btnMoveUp" );
            this._btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveUp.Image = global::minoTec.Domain.Properties.Resources.arrow_up_green;
            this._btnMoveUp.Name = "_btnMoveUp";
            this._btnMoveUp.Click += new System.EventHandler( this._btnMoveUp_Click );
            // 
            // _btnMoveDown
            // 
            resources.ApplyResources( this._btnMoveDown, "_btnMoveDown" );
            this._btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._btnMoveDown.Image = global::minoTec.Domain.Properties.Resources.arrow_down_green;
            this._btnMoveDown.Name = "_btnMoveDown";
            this._btnMoveDown.Click += new System.EventHandler( this._btnMoveDown_Click );
            // 
            // UCCustomToolItemTree
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._panelMain );
            this.Name = "UCCustomToolItemTree";
            this.Load += new System.EventHandler( this.UCCustomToolItemTree_Load );
            this._panelMain.ResumeLayout( false );
            this._panelTree.ResumeLayout( false );
            this._contextMenuStrip.ResumeLayout( false );
            this._panelTitle.ResumeLayout( false );
            this._panelTitle.PerformLayout();
            this._panelButtons.ResumeLayout( false );
            this._panelButtons.PerformLayout();
            this._toolStrip.ResumeLayout( false );
            this._toolStrip.PerformLayout();
            this.ResumeLayout( false );
        }

        #endregion

        private System.Windows.Forms.Panel _panelMain;
        private System.Windows.Forms.Panel _panelTree;
        private System.Windows.Forms.TreeView _treeview;
        private System.Windows.Forms.Panel _panelTitle;
        private System.Windows.Forms.Label _lblTitle;
        private System.Windows.Forms.Panel _panelButtons;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripButton _btnAdd;
        private System.Windows.Forms.ToolStripButton _btnDelete;
        private System.Windows.Forms.ToolStripButton _btnMoveUp;
        private System.Windows.Forms.ToolStripButton _btnMoveDown;
        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem _menuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem _menuItemDelete;
    }
}
