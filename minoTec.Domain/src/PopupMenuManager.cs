/*
 * Fills a shared context menu with the sub-buttons of a toolbar button's category and shows it at
 * the cursor. Menus open only for categories with more than one sub-button. For a button the
 * ToolButtonInfoManager knows, items come from the matching ToolButtonCategory, so
 * SetButtonCategories must be called before such a menu is built. For other buttons, items come
 * from the provider set with SetExtendedButtonsProvider, using the ExtendedButtonCategoryInfo in
 * the button's Tag. GetActionItem maps a clicked item back to an action by its position in the
 * menu.
 */
namespace minoTec.Domain
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using minoTec.Interface;

    internal class PopupMenuManager
    {
        private ContextMenuStrip _menu; // Will be set by caller of class ctor.
        private ToolButtonInfoManager _btnInfoManager; // Will be set by caller of class ctor.
        /// <summary>
        /// Set through SetButtonCategories and searched when building a menu for a built-in button.
        /// </summary>
        private ToolButtonCategories _categories;
        private IExtendedButtonsProvider _extendedButtons;
        private ExtendedButtonsController _extendedButtonsController; // Will be set by caller of class ctor.

        public PopupMenuManager(
            ContextMenuStrip menu, 
            ToolButtonInfoManager btnInfoManager, 
            ExtendedButtonsController extendedButtonsController)
        {
            _menu = menu;
            _btnInfoManager = btnInfoManager;
            _extendedButtonsController = extendedButtonsController;
        }

        public void SetButtonCategories(ToolButtonCategories categories)
        {
            _categories = categories;
        }

        /// <summary>
        /// The cursor position is read before the menu is rebuilt, so the menu opens where the user
        /// clicked. A null button counts 0 sub-buttons and gets no menu.
        /// </summary>
        public void ShowPopupMenu(ToolStripButton btn)
        {
            if (GetSubButtonNumForCategory(btn) > 1)
            {
                int initX = Cursor.Position.X;
                int initY = Cursor.Position.Y;

                BuildPopupMenu(btn);

                _menu.Show(initX, initY);
            }
        }

        /// <summary>
        /// Menu position equals category order, because BuildPopupMenu adds items in the category's
        /// enumeration order. An item not found in the menu passes -1 on to GetActionByIndex.
        /// </summary>
        public ImageActionType GetActionItem(ToolButtonCategory category, ToolStripItem item)
        {
            int index = GetMenuItemIndex(item);

            return category.GetActionByIndex(index);
        }

        public void SetExtendedButtonsProvider(IExtendedButtonsProvider extendedButtons)
        {
            _extendedButtons = extendedButtons;
        }

        /// <summary>
        /// Matches by reference and returns the zero-based position, or -1 when the item is not in
        /// the menu.
        /// </summary>
        private int GetMenuItemIndex(ToolStripItem toolStripItem)
        {
            int itemIndex = 0;
            foreach (ToolStripItem item in _menu.Items)
            {
                if (item == toolStripItem)
                {
                    return itemIndex;
                }
                itemIndex++;
            }

            return -1;
        }

        /// <summary>
        /// The menu is cleared first so items from the previous button do not remain. With no
        /// provider set, a button the info manager does not know leaves the menu empty.
        /// </summary>
        private void BuildPopupMenu(ToolStripButton btn)
        {
            _menu.Items.Clear();

            if (_btnInfoManager.ContainButton(btn))
            {
                // This is a built-in button 
                ButtonCategoryType categoryType = _btnInfoManager.GetButtonCategoryType(btn);
                ToolButtonCategory category = _categories.SearchCategory(categoryType);
                BuildPopupMenu(category);
            }
            else if (_extendedButtons != null)
            {
                // This is potentially an extended button

                ExtendedButtonCategoryInfo info = btn.Tag as ExtendedButtonCategoryInfo;
                BuildPopupMenu(info);
            }
        }
        
        /// <summary>
        /// The category's default item is selected so it appears highlighted when the menu opens.
        /// </summary>
        private void BuildPopupMenu(ToolButtonCategory category)
        {
            foreach (ToolButtonItem item in category)
            {
                ToolStripItem stripItem = _menu.Items.Add(item.DisplayName, item.Image);
                if (category.DefaultItem == item)
                {
                    stripItem.Select();
                }
            }
        }

        /// <summary>
        /// A button whose Tag is not ExtendedButtonCategoryInfo yields null and an empty menu. Each
        /// item keeps its ExtendedButtonInfo in Tag, and the default is matched by Guid.
        /// </summary>
        private void BuildPopupMenu(ExtendedButtonCategoryInfo info)
        {
            if (info == null)
            {
                return;
            }

            Guid defaultButtonId = _extendedButtons.GetDefaultButton(info.ID);

            System.Collections.Generic.List<ExtendedButtonInfo> buttons = _extendedButtons.GetButtonsForCategory(info.ID);
            foreach (ExtendedButtonInfo button in buttons)
            {
                System.Drawing.Image img = _extendedButtons.GetImageForButton(button.ID);
                ToolStripItem stripItem = _menu.Items.Add(button.Name, img);
                stripItem.Tag = button;
                
                if (defaultButtonId.Equals(button.ID))
                {
                    stripItem.Select();
                }
            }
        }
        
        /// <summary>
        /// Built-in buttons are counted by the info manager; all other buttons are counted by the
        /// extended buttons controller.
        /// </summary>
        private int GetSubButtonNumForCategory(ToolStripButton btn)
        {
            int	subButtonNum = 0;

            if (btn == null)
            {
                return 0;
            }

            if (_btnInfoManager.ContainButton(btn))
            {
                subButtonNum = _btnInfoManager.GetSubButtonNumbers(btn);
            }
            else
            {
                subButtonNum = _extendedButtonsController.GetButtonNumForCategory(btn);
            }

            return subButtonNum;
        }
    }
}
