/*
 * Edits categories of custom toolbox items. The caller loads a copy with SetData, shows the form
 * and, on DialogResult.OK, reads the edited result with GetData. A tree control holds the
 * categories and items, while category and item editors show the selected node, and the content
 * organizer switches which panel is visible. Editor contents are written back to the tree's
 * current object when the selection moves, on item DataChanged events and before saving. OK, or
 * answering Yes when closing with unsaved changes, collects the view, rebuilds _data from the tree
 * and validates category names before accepting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal partial class FormExtendedToolboxItems : Form, ISupportLayoutPersist
    {
        private IFileService _fileService;
        private DialogFactory _dialogFactory;
        private AppEnvironment _env;
        /// <summary>
        /// Working copy passed to the tree at construction. It is only filled through CopyFrom or
        /// rebuilt, never reassigned, so the tree keeps the same instance.
        /// </summary>
        private CustomToolItemCategories _data;
        private CustomToolItemContentOrganizer _contentOragnizer;
        private IPicDocument _picDoc;
        private IImageProjectManager _projectManager;
        private NewToolBoxItemController _newItemController;

        /// <summary>
        /// Set by any tree, category or item change and by adding an item. It is cleared only after
        /// a successful validation, so FormClosing stops asking to save.
        /// </summary>
        private bool _isDirty;
        
        public FormExtendedToolboxItems(AppEnvironment env, IFileService fileService,
            DialogFactory dialogFactory, IImageProjectManager projectManager, IPicDocument picDoc)
        {
            _env = env;
            _fileService = fileService;
            _dialogFactory = dialogFactory;
            _projectManager = projectManager;
            _picDoc = picDoc;
            InitializeComponent();
            // Must follow InitializeComponent, because it subscribes to and initializes the
            // designer-created controls.
            InitMembers();
        }

        private void InitMembers()
        {
            _data = new CustomToolItemCategories();
           
            #region register events
            //image item
            _ucImageItem.AskToUpdateItemName += new EventHandler(OnItem_AskToUpdateItemName);
            _ucImageItem.DataChanged += new EventHandler(OnItem_DataChanged);

            //shape item
            _ucShapeItem.AskToUpdateItemName += new EventHandler(OnItem_AskToUpdateItemName);
            _ucShapeItem.DataChanged += new EventHandler(OnItem_DataChanged);
            #endregion

            _ucTree.Init(_data);
            _ucImageItem.Init(_fileService);
            _ucShapeItem.Init(_env, _fileService, _dialogFactory, _projectManager, _picDoc);
            _contentOragnizer = new CustomToolItemContentOrganizer(_panelCategories, _panelCategory, _panelItem, _ucImageItem, _ucShapeItem);
            _newItemController = new NewToolBoxItemController(_fileService, _picDoc, _dialogFactory, _projectManager, this);
        }


        public void SetData(CustomToolItemCategories data)
        {
            // Copies into the existing _data instead of storing the caller's object, so edits stay
            // inside this form until GetData.
            _data.CopyFrom(data);
        }

        public void GetData(CustomToolItemCategories data)
        {
            data.CopyFrom(_data);
        }

        private void CollectDataFromTree()
        {
            List<CustomToolItemCategory> items = _ucTree.CollectData();
            // _data is cleared before refilling, so a null result from the tree leaves it empty
            // rather than unchanged.
            _data.Clear();
            if (items == null)
                return;
            foreach(CustomToolItemCategory cat in items)
            {
                _data.AddCategory(cat);
            }
        }

        /// <summary>
        /// Writes the editor contents into the tree's current data object, using the category
        /// editor or the item panels depending on the node type; other node types write nothing.
        /// </summary>
        private void CollectDataFromView()
        {
            switch(_ucTree.CurrentTreeNodeType)
            {
                case CustItemTreeNodeType.Category:
                    {
                        CustomToolItemCategory cat = _ucTree.CurrentDataObject as CustomToolItemCategory;
                        if (cat != null)
                            _ucCategory.GetData(cat);
                    }
                    break;
                case CustItemTreeNodeType.Item:
                    {
                        CustomToolItem item = _ucTree.CurrentDataObject as CustomToolItem;
                        _contentOragnizer.CollectItemData(item);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks only category names: each must be non-empty after trimming and unique. The
        /// dictionary serves as a set with case-sensitive keys, so "Tools" and "tools" both pass,
        /// while "A " and "A" collide. Null entries are skipped. The first failure shows a message,
        /// focuses the tree and returns false.
        /// </summary>
        private bool ValidateData()
        {
            Dictionary<string, string> itemNames = new Dictionary<string, string>();
            foreach (CustomToolItemCategory cat in _data)
            {
                if (cat == null)
                    continue;
                string name = cat.Name.Trim();
                if (string.IsNullOrEmpty(name))
                {
                    UtilMsgBox.ShowErrorMsg(string.Format(Resources.FormCustomToolItems_ErrEmptyName));
                    _ucTree.Focus();
                    return false;
                }
                if (itemNames.ContainsKey(name))
                {
                    UtilMsgBox.ShowErrorMsg(string.Format(Resources.FormCustomToolItems_ErrNameDuplicated, name));
                    _ucTree.Focus();
                    return false;
                }
                else
                    itemNames.Add(name, name);
            }
            return true;
        }

        #region event handlers
        private void OnForm_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(this, _btnOK, _btnCancel);
                _ucTree.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void OnForm_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(this, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormPredefinedItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_isDirty)
                {
                    // Any answer but Yes lets the form close and discards the edits. Yes saves the
                    // same way OK does, and a validation failure cancels the close so the user can
                    // fix the name.
                    if (UtilMsgBox.ShowConfirmMsg2(Resources.FormCustomToolItems_ConfirmSave) == DialogResult.Yes)
                    {
                        CollectDataFromView();
                        CollectDataFromTree();
                        if (ValidateData())
                        {
                            _isDirty = false;
                            // OK tells the caller to read the result through GetData.
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                            e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void FormCustomToolItems_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clears both item editors once the form is gone; exceptions here are only logged.
                _ucImageItem.Clear();
                _ucShapeItem.Clear();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromView();
                CollectDataFromTree();
                if (ValidateData())
                {
                    // Cleared before Close so FormClosing does not ask to save a second time.
                    _isDirty = false;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        #endregion

        #region item ui
        private void OnItem_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // Item edits are copied into the current tree object immediately. Category edits
                // are only marked dirty and are collected when the node changes or on save.
                CollectDataFromView();
                _isDirty = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        private void OnItem_AskToUpdateItemName(object sender, EventArgs e)
        {
            try
            {
                // Acts only when the selected node holds an item; the node is then refreshed so a
                // renamed item shows its new name.
                CustomToolItem item = _ucTree.CurrentDataObject as CustomToolItem;
                if (item != null)
                {
                    _contentOragnizer.CollectItemData(item);
                    _ucTree.UpdateCurrentNode();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region category ui
        private void _ucCategory_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _isDirty = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucCategory_AskToUpdateItemName(object sender, EventArgs e)
        {
            try
            {
                CustomToolItemCategory cat = _ucTree.CurrentDataObject as CustomToolItemCategory;
                if (cat != null)
                    _ucCategory.GetData(cat);
                _ucTree.UpdateCurrentNode();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region tree
        private void _ucTree_DataChanged(object sender, EventArgs e)
        {
            try
            {
                _isDirty = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucTree_BeforeCurrentTreeNodeChanged(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Saves the outgoing node's editor data and refreshes its node before the
                // selection moves; the change is never cancelled here.
                CollectDataFromView();
                _ucTree.UpdateCurrentNode();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucTree_CurrentTreeNodeChanged(object sender, EventArgs e)
        {
            try
            {
                object obj = _ucTree.CurrentDataObject;
                _contentOragnizer.OrganizeContent(obj);
                // Uses an exact type match, so only a CustomToolItemCategory itself, not a derived
                // type, is loaded into the category editor.
                if (obj != null && obj.GetType() == typeof(CustomToolItemCategory))
                    _ucCategory.SetData(obj as CustomToolItemCategory);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucTree_AskForAddItem(object sender, EventArgs e)
        {
            try
            {
                CustomToolItem item = _newItemController.CreateNewItem();
                // A null result adds nothing and leaves the dirty flag as it was.
                if (item != null)
                {
                    _ucTree.AddNewItem(item);
                    _isDirty = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        #endregion
    }
}
