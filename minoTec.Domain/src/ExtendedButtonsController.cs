/*
 * Adds extra ToolStripButtons to a toolbar, one for each item enumerated from an
 * IExtendedButtonsProvider, and removes them again. Each button keeps its item in Tag. Where that
 * item is an ExtendedButtonCategoryInfo, the button's image and tooltip come from the provider by
 * category ID. Click wiring goes through IMainToolbox: handlers are hooked after all buttons are
 * added, and revoked before the buttons are removed. SetDefaultButton changes a category's default
 * in the provider and refreshes that button to match.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;

namespace minoTec.Domain
{
    internal class ExtendedButtonsController
    {
        public int Count
        {
            get { return _vButtons.Count; }
        }

        /// <summary>
        /// Indexes the controller's own buttons in creation order, not the whole toolbar.
        /// </summary>
        public ToolStripItem this[int index]
        {
            get { return _vButtons[index]; }
        }

        public ExtendedButtonsController(IMainToolbox mainToolboxControl, ToolStrip toolstrip)
        {
           _vButtons = new List<ToolStripItem>();
           _mainToolboxControl = mainToolboxControl;
           _toolstrip = toolstrip;
        }

        public void Clear()
        {
            // Handlers are revoked while the list still holds the buttons; each button is then
            // taken off the toolbar and disposed, and the list is emptied last.
            RevokeEventForButtons();
            foreach (ToolStripButton btn in _vButtons)
            {
                _toolstrip.Items.Remove(btn);
                btn.Dispose();
            }
            _vButtons.Clear();
            
        }

        public void SetupExtendedButtons(IExtendedButtonsProvider extendedButtons)
        {
            // The provider is stored before Clear and before the early return, so a null or empty
            // provider leaves no buttons and makes the lookups return their defaults.
            _extendedButtons = extendedButtons;

            Clear();

            if (extendedButtons == null || extendedButtons.CategoryCount <= 0)
            {
                return;
            }

            int iSerial = 0;
            foreach (var item in extendedButtons)
            {
                ToolStripButton btn = new ToolStripButton();
                // Names run Extended0, Extended1, … in enumeration order.
                btn.Name = string.Format("Extended{0}", iSerial++);
                btn.Size = new System.Drawing.Size(27, 25);
                btn.AutoSize = false;  // use fixed image size whatever the dpi
                btn.ImageScaling = ToolStripItemImageScaling.None;  // use fixed image size whatever the dpi
                btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                // The Tag is read back as ExtendedButtonCategoryInfo by every lookup below; an
                // item of another type gets no image or tooltip and maps to the defaults.
                btn.Tag = item;
                // Tag must be set first, since the image and tooltip are looked up through it.
                SetImageAndTextForCatButton(btn);

                _toolstrip.Items.Add(btn);
                _vButtons.Add(btn);
            }

            // Handlers are hooked only once every button is on the toolbar and in the list.
            HookupEventForButtons();
        }



        /// <summary>
        /// Gives the provider's button count for the button's category, or 0 when the button is
        /// null, has no category tag or no provider is set.
        /// </summary>
        public int GetButtonNumForCategory(ToolStripItem btn)
        {
            if (btn == null) { return 0; }

            ExtendedButtonCategoryInfo category = btn.Tag as ExtendedButtonCategoryInfo;
            if (category == null || _extendedButtons == null)
            {
                return 0;
            }

            return _extendedButtons.GetButtonNumForCategory(category.ID);
        }

        /// <summary>
        /// Returns Guid.Empty in the same cases where GetButtonNumForCategory returns 0.
        /// </summary>
        public System.Guid GetCategoryIDForButton(ToolStripItem btn)
        {
            if (btn == null) { return System.Guid.Empty; }

            ExtendedButtonCategoryInfo category = btn.Tag as ExtendedButtonCategoryInfo;
            if (category == null || _extendedButtons == null)
            {
                return System.Guid.Empty;
            }

            return category.ID;
        }

        public bool ContainsButton(ToolStripItem btn)
        {
            return _vButtons.Contains(btn);
        }

        /// <summary>
        /// btnCategory must be non-null. bChanged becomes true only when the button has a category
        /// and idItemButton differs from the current default; then the provider is updated and the
        /// button redrawn from it.
        /// </summary>
        public void SetDefaultButton(ToolStripItem btnCategory, System.Guid idItemButton, out bool bChanged)
        {
            bChanged = false;
            System.Guid idCategory = System.Guid.Empty;
            ExtendedButtonCategoryInfo category = btnCategory.Tag as ExtendedButtonCategoryInfo;
            if (category != null)
            {
                idCategory = category.ID;
            }
            if ( category != null &&  !_extendedButtons.GetDefaultButton(idCategory).Equals(idItemButton))
            {
                _extendedButtons.SetDefaultButton(idCategory, idItemButton);
                SetImageAndTextForCatButton(btnCategory);
                bChanged = true;
            }
        }

        private void SetImageAndTextForCatButton(ToolStripItem btn)
        {
            ExtendedButtonCategoryInfo category;
            if (btn != null && (category = btn.Tag as ExtendedButtonCategoryInfo) != null)
            {
                btn.Image = _extendedButtons.GetImageForCategory(category.ID);
                btn.ToolTipText = _extendedButtons.GetDisplayTextForCategory(category.ID);
            }
        }

        private void HookupEventForButtons()
        {
            foreach (ToolStripItem btn in _vButtons)
            {
                _mainToolboxControl.HookupEventForButton(btn);
            }
        }

        private void RevokeEventForButtons()
        {
            foreach (ToolStripItem btn in _vButtons)
            {
                _mainToolboxControl.RemoveEventForButton(btn);
            }
        }

        /// <summary>
        /// Holds only buttons created here, so ContainsButton can tell them apart from other items
        /// on the same toolbar.
        /// </summary>
        List<ToolStripItem> _vButtons;
        ToolStrip _toolstrip;
        IMainToolbox _mainToolboxControl;
        IExtendedButtonsProvider _extendedButtons;
    }
}
