/*
 * Keeps the custom tool item editor's TreeView and its data in step. A single root node holds one
 * node per category, each category node holds one node per item, and each category or item node
 * carries its object in Tag. PopluateTree builds the tree from a list, and the editing methods
 * add, remove, rename, reorder and move nodes. CollectDataFromTree then reads categories and items
 * back in the order the tree shows them. A node's kind is decided by its depth alone, most methods
 * act on the current selection, and methods that reach the root expect PopluateTree to have run.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain.Properties;
using minoTec.Interface;

namespace minoTec.Domain {
    internal class CustomToolItemTreeController : ICustomToolItemSearcher {
        #region constants
        /// <summary>
        /// Indexes into the tree's image list for the root, category and item nodes.
        /// </summary>
        private const int CategoriesIconIndex = 0;
        private const int CategoryIconIndex = 1;
        private const int ItemIconIndex = 2;
        #endregion

        private TreeView _tree;
        public CustomToolItemTreeController(TreeView tree) {
            _tree = tree;
        }
        /// <summary>
        /// BeginUpdate/EndUpdate sit in try/finally, so redraw is suspended while the tree is
        /// rebuilt and is restored even if a step throws. A null list leaves only the root, and
        /// null categories in the list are skipped by AddCategoryNode. The root is selected at the
        /// end.
        /// </summary>
        public void PopluateTree(List<CustomToolItemCategory> lst) {
            _tree.BeginUpdate();
            try {
                _tree.Nodes.Clear();
                //root node
                TreeNode nodeRoot = _tree.Nodes.Add(Resources.CustomToolItemTreeController_Collections);
                nodeRoot.ImageIndex = CategoriesIconIndex;
                nodeRoot.SelectedImageIndex = CategoriesIconIndex;

                if (lst != null) {
                    foreach (CustomToolItemCategory cat in lst) {
                        AddCategoryNode(cat);
                    }
                }
                _tree.SelectedNode = nodeRoot;
            } finally {
                _tree.EndUpdate();
            }
        }
        /// <summary>
        /// Returns the Tag objects themselves, not copies. Each category is cleared and refilled
        /// from its child nodes, so the order, moves and deletions made in the tree become the
        /// data. Nodes whose Tag is not a category or item are ignored.
        /// </summary>
        public List<CustomToolItemCategory> CollectDataFromTree() {
            var rtn = new List<CustomToolItemCategory>();
            foreach (TreeNode node in GetRootNode().Nodes) {
                CustomToolItemCategory cat = node.Tag as CustomToolItemCategory;
                if (cat != null) {
                    CollectItemFromCategoryNode(node, cat);
                    rtn.Add(cat);
                }
            }
            return rtn;
        }
        #region others
        public minoTec.Controls.CustItemTreeNodeType GetCurrentTreeNodeType() {
            TreeNode node = _tree.SelectedNode;
            return GetTreeNodeType(node);
        }
        /// <summary>
        /// Depth decides the kind: a node with no parent is the root (Categories), a child of the
        /// root is a Category, and anything deeper is an Item. For example, a node two levels below
        /// the root is an Item, and null gives Unknown.
        /// </summary>
        public CustItemTreeNodeType GetTreeNodeType(TreeNode node) {
            if (node == null) {
                return CustItemTreeNodeType.Unknown;
            } else if (node.Parent == null) {
                return CustItemTreeNodeType.Categories;
            } else if (node.Parent != null && node.Parent.Parent == null) {
                return CustItemTreeNodeType.Category;
            }
            return CustItemTreeNodeType.Item;
        }
        /// <summary>
        /// Only items can be dragged, so the root and the categories stay where they are.
        /// </summary>
        public bool CanDragNode(TreeNode node) {
            return GetTreeNodeType(node) == CustItemTreeNodeType.Item;
        }
        /// <summary>
        /// There is no duplicate-name check here; callers can use ContainsCategory for that. The
        /// new category starts empty and becomes the selection.
        /// </summary>
        public void AddNewCategory(string name) {
            TreeNode nodeRoot = GetRootNode();
            var cat = new CustomToolItemCategory {Name = name};
            var nodeCat = new TreeNode(name) {
                ImageIndex = CategoryIconIndex,
                SelectedImageIndex = CategoryIconIndex,
            };
            nodeRoot.Nodes.Add(nodeCat);
            nodeCat.Tag = cat;
            _tree.SelectedNode = nodeCat;
        }
        /// <summary>
        /// Succeeds only when a category node is selected. The new node is added last in that
        /// category and then selected, so a second AddNewItem call fails until a category is
        /// selected again.
        /// </summary>
        public bool AddNewItem(CustomToolItem item) {
            if (item == null) {
                return false;
            }
            TreeNode nodeCurrent = _tree.SelectedNode;
            if (GetTreeNodeType(nodeCurrent) != CustItemTreeNodeType.Category) {
                return false;
            }
            var nodeItem = nodeCurrent.Nodes.Add(item.Name);
            nodeItem.ImageIndex = ItemIconIndex;
            nodeItem.SelectedImageIndex = ItemIconIndex;
            nodeItem.Tag = item;
            _tree.SelectedNode = nodeItem;
            return true;
        }
        /// <summary>
        /// Removes the selected node together with all its children, whatever its kind. The data
        /// follows only when CollectDataFromTree next rebuilds the categories.
        /// </summary>
        public bool RemoveCurrentNode() {
            bool bRtn = false;
            TreeNode nodeCurrent = _tree.SelectedNode;
            if (nodeCurrent != null) {
                nodeCurrent.Remove();
                bRtn = true;
            }
            return bRtn;
        }
        /// <summary>
        /// Copies the Name of the selected node's Tag object into the node's text, for use after
        /// that object was renamed. Nodes with any other Tag keep their text.
        /// </summary>
        public void UpdateCurrentNodeName() {
            TreeNode nodeCurrent = _tree.SelectedNode;
            if (nodeCurrent != null) {
                object obj = nodeCurrent.Tag;
                if (obj is CustomToolItem) {
                    nodeCurrent.Text = ((CustomToolItem) obj).Name;
                } else if (obj is CustomToolItemCategory) {
                    nodeCurrent.Text = ((CustomToolItemCategory) obj).Name;
                }
            }
        }
        /// <summary>
        /// The root and a first child have nothing to move past, so they return early. Example: the
        /// selected node is at index 2 and the previous one at 1; it is removed and reinserted at
        /// 1, so the two swap. Selection and focus are set again after the reinsert.
        /// </summary>
        public void MoveUpCurrentNode() {
            TreeNode nodeCurrent = _tree.SelectedNode;
            if (nodeCurrent == null) {
                return;
            }
            TreeNode nodePrev = nodeCurrent.PrevNode;
            if (nodePrev == null) {
                return;
            }
            TreeNode nodeParent = nodeCurrent.Parent;
            if (nodeParent == null) {
                return;
            }
            CustItemTreeNodeType type = GetTreeNodeType(nodeCurrent);
            if (type == CustItemTreeNodeType.Category || type == CustItemTreeNodeType.Item) {
                int nPrevIndex = nodePrev.Index;

                nodeParent.Nodes.Remove(nodeCurrent);
                nodeParent.Nodes.Insert(nPrevIndex, nodeCurrent);
                _tree.SelectedNode = nodeCurrent;
                _tree.Focus();
            }
        }
        public void MoveDownCurrentNode() {
            TreeNode nodeCurrent = _tree.SelectedNode;
            if (nodeCurrent == null) {
                return;
            }
            TreeNode nodeNext = nodeCurrent.NextNode;
            if (nodeNext == null) {
                return;
            }
            TreeNode nodeParent = nodeCurrent.Parent;
            if (nodeParent == null) {
                return;
            }
            CustItemTreeNodeType type = GetTreeNodeType(nodeCurrent);
            if (type == CustItemTreeNodeType.Category || type == CustItemTreeNodeType.Item) {
                // Example: current at 1, next at 2. Next is removed and put at 1, which leaves
                // current at 2; the selected node itself is never detached.
                int nCurrentIndex = nodeCurrent.Index;
                            //current node will be replaced with next node.
                nodeParent.Nodes.Remove(nodeNext);
                            //next node insert before current
                nodeParent.Nodes.Insert(nCurrentIndex, nodeNext);
                _tree.SelectedNode = nodeCurrent;
                _tree.Focus();
            }
        }
        /// <summary>
        /// Both nodes must be of the right kind, and dropping onto the item's own category is
        /// ignored. The item is appended at the end of the target category.
        /// </summary>
        public void MoveItemToCategory(TreeNode nodeItem, TreeNode nodeCategory) {
            TreeNode nodeParent = null;
            if (nodeItem == null || nodeCategory == null
                || GetTreeNodeType(nodeItem) != CustItemTreeNodeType.Item
                || GetTreeNodeType(nodeCategory) != CustItemTreeNodeType.Category) {
                return;
            }
            nodeParent = nodeItem.Parent;
            if (nodeParent == null || nodeParent == nodeCategory) {
                return;
            }

            nodeParent.Nodes.Remove(nodeItem);
            nodeCategory.Nodes.Add(nodeItem);
            _tree.SelectedNode = nodeItem;
        }
        #endregion

        #region private
        /// <summary>
        /// Throws if the tree has no nodes, so PopluateTree must have run first.
        /// </summary>
        private TreeNode GetRootNode() {
            return _tree.Nodes[0];
        }
        /// <summary>
        /// The root is looked up before the null check, so even a null category needs the root to
        /// exist.
        /// </summary>
        private void AddCategoryNode(CustomToolItemCategory category) {
            TreeNode nodeRoot = GetRootNode();
            if (category == null) {
                return;
            }
            TreeNode nodeCat = nodeRoot.Nodes.Add(category.Name);
            nodeCat.ImageIndex = CategoryIconIndex;
            nodeCat.SelectedImageIndex = CategoryIconIndex;
            nodeCat.Tag = category;

            foreach (CustomToolItem item in category) {
                AddItemNode(nodeCat, item);
            }
        }
        private void AddItemNode(TreeNode nodeCategory, CustomToolItem item) {
            if (nodeCategory == null) {
                return;
            }
            if (item == null) {
                return;
            }
            TreeNode nodeItem = nodeCategory.Nodes.Add(item.Name);
            nodeItem.ImageIndex = ItemIconIndex;
            nodeItem.SelectedImageIndex = ItemIconIndex;
            nodeItem.Tag = item;
        }
        /// <summary>
        /// The category is emptied first, so its item list ends up matching the child nodes exactly
        /// and in their order.
        /// </summary>
        private void CollectItemFromCategoryNode(TreeNode nodeCategory, CustomToolItemCategory category) {
            if (nodeCategory == null) {
                return;
            }
            if (category == null) {
                return;
            }
            category.Clear();
            foreach (TreeNode node in nodeCategory.Nodes) {
                CustomToolItem item = node.Tag as CustomToolItem;
                if (item != null) {
                    category.AddItem(item);
                }
            }
        }
        /// <summary>
        /// Both sides are trimmed but the comparison is case-sensitive, so " Tools " matches
        /// "Tools" while "tools" does not. name must not be null.
        /// </summary>
        public bool ContainsCategory(string name) {
            name = name.Trim();
            foreach (TreeNode node in GetRootNode().Nodes) {
                CustomToolItemCategory cat = node.Tag as CustomToolItemCategory;
                if (cat != null) {
                    if (cat.Name.Trim().Equals(name)) {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
