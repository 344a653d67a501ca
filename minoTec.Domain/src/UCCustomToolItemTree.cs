/*
 * Shows custom tool items as a tree of one root, categories and items, and lets the user add,
 * delete, reorder and drag them between categories. Init must run before the control loads,
 * because the Load handler fills the tree from the data passed to Init. The tree controller does
 * the node work. This class decides which actions are enabled, raises events to the host and marks
 * itself dirty. Adding a category asks for a name through a shared input form, while adding an
 * item is handed to the host through AskForAddItem. Each event handler catches exceptions and
 * shows them through LogHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal partial class UCCustomToolItemTree : UserControl
    {
        /// <summary>
        /// Passed to Init and read only in SetupUI to fill the tree; CollectData reads the tree,
        /// not this object, so edits are never written back here.
        /// </summary>
        private CustomToolItemCategories _data;
        /// <summary>
        /// Created in Init; most members call into it, so using them before Init throws a
        /// NullReferenceException.
        /// </summary>
        private CustomToolItemTreeController _treeviewController;
        private CustomToolItemCategoryNameInputer _inputCategory;
        private CustomToolItemNameInputer _inputDrawItem;
        /// <summary>
        /// Created once in the constructor and shared by both name inputers.
        /// </summary>
        private FormInputSimpleText _frmInput;

        /// <summary>
        /// Set to true by FireEvent_DataChanged and never cleared anywhere in this class.
        /// </summary>
        private bool _isDirty;

        public bool IsDirty => _isDirty;

        /// <summary>
        /// Node being dragged, set in ItemDrag only when the controller allows the drag; DragEnter
        /// and DragDrop use it to tell a drag from this tree apart from any other.
        /// </summary>
        private TreeNode _nodeDragSource;

        /// <summary>
        /// Raised after each edit that changed the tree: add category, delete, move, or a drop onto
        /// a category.
        /// </summary>
        public event EventHandler DataChanged;
        public event EventHandler CurrentTreeNodeChanged;
        /// <summary>
        /// Receives the TreeView's own cancel args, so a subscriber that sets Cancel stops the
        /// selection change.
        /// </summary>
        public event TreeViewCancelEventHandler BeforeCurrentTreeNodeChanged;
        /// <summary>
        /// Raised when Add is used on a category node; this control creates no item itself.
        /// </summary>
        public event EventHandler AskForAddItem;

        public CustItemTreeNodeType CurrentTreeNodeType
            => _treeviewController.GetCurrentTreeNodeType();

        /// <summary>
        /// Tag of the selected node, or null when nothing is selected.
        /// </summary>
        public object CurrentDataObject
        {
            get
            {
                object result = null;

                var node = _treeview.SelectedNode;
                if ( node != null )
                {
                    result = node.Tag;
                }

                return result;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, since InitMembers sets the renderer on _toolStrip.
        /// </summary>
        public UCCustomToolItemTree()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            _frmInput = new FormInputSimpleText( LogHelper.GetLogger() );
        }

        /// <summary>
        /// Builds the controller and both inputers around _treeview; the tree itself is only filled
        /// later by the Load handler.
        /// </summary>
        public void Init( CustomToolItemCategories data )
        {
            _data = data;

            _treeviewController = new CustomToolItemTreeController( _treeview );
            _inputCategory = new CustomToolItemCategoryNameInputer( _frmInput,
                                                                    _treeviewController,
                                                                    this );
            _inputDrawItem = new CustomToolItemNameInputer( _frmInput, this );
        }

        /// <summary>
        /// Renames through the controller only; it neither raises DataChanged nor sets the dirty
        /// flag.
        /// </summary>
        public void UpdateCurrentNode()
        {
            _treeviewController.UpdateCurrentNodeName();
        }

        /// <summary>
        /// Built from the current tree nodes, so it reflects reordering and drags done since
        /// loading.
        /// </summary>
        public List<CustomToolItemCategory> CollectData()
        {
            return _treeviewController.CollectDataFromTree();
        }

        /// <summary>
        /// Returns the controller's result; unlike the other edits it does not raise DataChanged or
        /// refresh the buttons.
        /// </summary>
        public bool AddNewItem( CustomToolItem item )
        {
            return _treeviewController.AddNewItem( item );
        }

        /// <summary>
        /// BeginUpdate stops a redraw for each added node; the finally block makes sure EndUpdate
        /// still runs if populating throws.
        /// </summary>
        private void SetupUI()
        {
            _treeview.BeginUpdate();
            try
            {
                _treeviewController.PopluateTree( _data.Data );
                _treeview.ExpandAll();
                _treeview.Focus();
            }
            finally
            {
                _treeview.EndUpdate();
            }

            if ( _treeview.Nodes.Count > 0 )
            {
                // Setting the selection fires BeforeSelect and AfterSelect, so the host gets the
                // selection events during loading.
                _treeview.SelectedNode = _treeview.Nodes[0];
            }

            // Needed for an empty tree, where no AfterSelect runs to set the buttons.
            SetButtonStatus();
        }

        /// <summary>
        /// Example: a first category that has a sibling after it gets Add and Delete enabled, Move
        /// Up disabled (index 0) and Move Down enabled; the root enables only Add.
        /// </summary>
        private void SetButtonStatus()
        {
            var nodeType = _treeviewController.GetCurrentTreeNodeType();
            var node = _treeview.SelectedNode;

            _btnAdd.Enabled = ( nodeType == CustItemTreeNodeType.Categories ||
                                nodeType == CustItemTreeNodeType.Category );
            _btnDelete.Enabled = ( nodeType == CustItemTreeNodeType.Category ||
                                   nodeType == CustItemTreeNodeType.Item );
            _btnMoveDown.Enabled = CanMoveDown( node );
            _btnMoveUp.Enabled = CanMoveUp( node );
        }

        /// <summary>
        /// Only categories and items move; Index counts among siblings, so the first child of its
        /// parent cannot move up.
        /// </summary>
        private bool CanMoveUp( TreeNode node )
        {
            bool result = false;

            if ( node == null )
            {
                return false;
            }

            var nodeType = _treeviewController.GetTreeNodeType( node );
            if ( nodeType == CustItemTreeNodeType.Category ||
                 nodeType == CustItemTreeNodeType.Item ) 
            {
                result = node.Index > 0;
            }

            return result;
        }

        /// <summary>
        /// NextNode is null for the last sibling, which therefore cannot move down.
        /// </summary>
        private bool CanMoveDown( TreeNode node )
        {
            bool result = false;

            if ( node == null )
            {
                return false;
            }

            var nodeType = _treeviewController.GetTreeNodeType( node );
            if ( nodeType == CustItemTreeNodeType.Category ||
                 nodeType == CustItemTreeNodeType.Item ) 
            {
                result = ( node.NextNode != null );
            }

            return result;
        }

        /// <summary>
        /// Used by the Delete key, which has no button state to rely on.
        /// </summary>
        private bool CanDeleteCurrentTreeNode()
        {
            var type = _treeviewController.GetCurrentTreeNodeType();

            return ( type == CustItemTreeNodeType.Category || 
                     type == CustItemTreeNodeType.Item );
        }

        #region Event raising methods

        /// <summary>
        /// The flag is set before notifying, so subscribers already see IsDirty as true.
        /// </summary>
        private void FireEvent_DataChanged()
        {
            _isDirty = true;

            if ( DataChanged != null )
            {
                DataChanged( this, new EventArgs() );
            }
        }

        private void FireEvent_CurrentTreeNodeChanged()
        {
            if ( CurrentTreeNodeChanged != null )
            {
                CurrentTreeNodeChanged( this, new EventArgs() );
            }
        }

        private void FireEvent_BeforeCurrentTreeNodeChanged( TreeViewCancelEventArgs e )
        {
            if ( BeforeCurrentTreeNodeChanged != null )
            {
                BeforeCurrentTreeNodeChanged( this, e );
            }
        }

        private void FireEvent_AskForAddItem()
        {
            if ( this.AskForAddItem != null )
            {
                AskForAddItem( this, new EventArgs() );
            }
        }

        #endregion Event raising methods

        /// <summary>
        /// Returns false when the inputer returns false, and then nothing is added or marked dirty.
        /// </summary>
        private bool AddNewCategory()
        {
            bool result = false;

            string categoryName;
            if ( _inputCategory.InputNewCategoryName( out categoryName ) )
            {
                _treeviewController.AddNewCategory( categoryName );
                FireEvent_DataChanged();
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Item nodes and any other types do nothing, matching the disabled Add button for them.
        /// </summary>
        private void AddData()
        {
            var type = _treeviewController.GetCurrentTreeNodeType();

            switch ( type )
            {
            case CustItemTreeNodeType.Categories:
                AddNewCategory();
                break;

            case CustItemTreeNodeType.Category:
                FireEvent_AskForAddItem();
                break;
            }
        }

        #region Event handlers

        private void _btnAdd_Click( object sender, EventArgs e )
        {
            try
            {
                AddData();
                SetButtonStatus();
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        /// <summary>
        /// DataChanged is raised only when the controller reports a removal.
        /// </summary>
        private void _btnDelete_Click( object sender, EventArgs e )
        {
            try
            {
                if ( _treeviewController.RemoveCurrentNode() )
                {
                    FireEvent_DataChanged();

                    SetButtonStatus();
                }
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        /// <summary>
        /// DataChanged is raised whatever the controller does; the button state keeps this to nodes
        /// that can move.
        /// </summary>
        private void _btnMoveUp_Click( object sender, EventArgs e )
        {
            try
            {
                _treeviewController.MoveUpCurrentNode();

                FireEvent_DataChanged();

                SetButtonStatus();
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        private void _btnMoveDown_Click( object sender, EventArgs e )
        {
            try
            {
                _treeviewController.MoveDownCurrentNode();

                FireEvent_DataChanged();

                SetButtonStatus();
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        /// <summary>
        /// Select after SetupUI gives the tree keyboard focus.
        /// </summary>
        private void UCCustomToolItemTree_Load( object sender, EventArgs e )
        {
            try
            {
                SetupUI();
                _treeview.Select();
            }
            catch ( System.Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        #region TreeView event handlers

        private void _treeview_BeforeSelect( object sender, TreeViewCancelEventArgs e )
        {
            try
            {
                FireEvent_BeforeCurrentTreeNodeChanged( e );
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        private void _treeview_AfterSelect( object sender, TreeViewEventArgs e )
        {
            try
            {
                FireEvent_CurrentTreeNodeChanged();
                SetButtonStatus();
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        /// <summary>
        /// KeyData includes modifiers, so only Delete with no modifier key held removes the node.
        /// </summary>
        private void _treeview_KeyDown( object sender, KeyEventArgs e )
        {
            try
            {
                var key = e.KeyData;
                if ( key == Keys.Delete )
                {
                    if ( CanDeleteCurrentTreeNode() )
                    {
                        if ( _treeviewController.RemoveCurrentNode() )
                        {
                            FireEvent_DataChanged();

                            SetButtonStatus();
                        }
                    }
                }
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        #region Tree view context menu event handlers

        /// <summary>
        /// Both entries are hidden first, so with no selected node or any other type both stay
        /// hidden, and the menu still opens.
        /// </summary>
        private void _contextMenuStrip_Opening( object sender, CancelEventArgs e )
        {
            try
            {
                _menuItemAdd.Visible = false;
                _menuItemDelete.Visible = false;

                var nodeType = this.CurrentTreeNodeType;

                switch ( nodeType )
                {
                // Text is set on each opening because the same entries serve different node types.
                case CustItemTreeNodeType.Category:
                    _menuItemAdd.Visible = true;
                    _menuItemAdd.Text = Properties.Resources.UCCustomToolItemTree_AddItem;
                    _menuItemDelete.Visible = true;
                    _menuItemDelete.Text = Properties.Resources.UCCustomToolItemTree_DelCategory;
                    break;

                case CustItemTreeNodeType.Item:
                    _menuItemDelete.Visible = true;
                    _menuItemDelete.Text = Properties.Resources.UCCustomToolItemTree_DelItem;
                    break;

                case CustItemTreeNodeType.Categories:
                    _menuItemAdd.Visible = true;
                    _menuItemAdd.Text = Properties.Resources.UCCustomToolItemTree_AddCategory;
                    break;
                }
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        private void _menuItemAdd_Click( object sender, EventArgs e )
        {
            try
            {
                AddData();
                SetButtonStatus();
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        private void _menuItemDelete_Click( object sender, EventArgs e )
        {
            try
            {
                if ( _treeviewController.RemoveCurrentNode() )
                {
                    FireEvent_DataChanged();

                    SetButtonStatus();
                }
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        #endregion Tree view context menu event handelrs

        /// <summary>
        /// A refused node still starts a drag, with DragDropEffects.None, and clears
        /// _nodeDragSource so DragEnter leaves the effect unset.
        /// </summary>
        private void _treeview_ItemDrag( object sender, ItemDragEventArgs e )
        {
            try
            {
                if ( _treeviewController.CanDragNode( (TreeNode)e.Item ) )
                {
                    _nodeDragSource = (TreeNode)e.Item;
                    this.DoDragDrop( e.Item, DragDropEffects.Move );
                }
                else
                {
                    _nodeDragSource = null;
                    this.DoDragDrop( e.Item, DragDropEffects.None );
                }
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        /// <summary>
        /// The Move effect is set only for drags that started in this tree from an allowed node.
        /// </summary>
        private void _treeview_DragEnter( object sender, DragEventArgs e )
        {
            try
            {
                if ( _nodeDragSource != null )
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            catch ( Exception exp )
            {
                LogHelper.ShowError( exp );
            }
        }

        /// <summary>
        /// Example: dropping on an item moves the source into that item's parent category, and
        /// dropping on a category moves it into that category. Dropping anywhere else passes a null
        /// parent to the controller and raises no DataChanged.
        /// </summary>
        private void _treeview_DragDrop( object sender, DragEventArgs e )
        {
            try
            {
                if ( _nodeDragSource != null )
                {
                    var sourceNode = _nodeDragSource;
                    // Cleared before moving, so a failed move does not leave a stale source for
                    // the next drop.
                    _nodeDragSource = null;

                    // Drag event coordinates are in screen space and must be converted before hit
                    // testing.
                    Point pt = _treeview.PointToClient( new Point( e.X, e.Y ) );

                    TreeNode targetParentNode = null;
                    // GetNodeAt returns null over empty space; that null is passed on to
                    // GetTreeNodeType unchanged.
                    TreeNode nodeDragTarget = _treeview.GetNodeAt( pt );

                    var targetType = _treeviewController.GetTreeNodeType( nodeDragTarget );
                    switch ( targetType )
                    {
                    case CustItemTreeNodeType.Item:
                        targetParentNode = nodeDragTarget.Parent;
                        break;

                    case CustItemTreeNodeType.Category:
                        targetParentNode = nodeDragTarget;
                        break;
                    }

                    _treeviewController.MoveItemToCategory( sourceNode, targetParentNode );
                    if ( targetParentNode != null )
                    {
                        FireEvent_DataChanged();
                    }
                    SetButtonStatus();
                }
            }
            catch ( Exception exp)
            {
                LogHelper.ShowError( exp );
            }
        }

        #endregion TreeView event handlers

        #endregion Event handlers
    }
}
