/*
 * Sets the visible, enabled and checked states of context menu items, addressed by integer menu
 * and item identifiers, and shows a context menu on a control.
 */
using System.Windows.Forms;

namespace minoTec.Interface
{
    public interface IUIResourceManager
    {
        void SetMenuItemVisible(int idContextMenu, int idMenuItem, bool isVisible);
        void SetMenuItemEnabled(int idContextMenu, int idMenuItem, bool isEnabled);
        void SetMenuItemChecked(int idContextMenu, int idMenuItem, bool isChecked);

        void ShowContextMenu(Control control, int idContextMenu, int x, int y);
    }
}
