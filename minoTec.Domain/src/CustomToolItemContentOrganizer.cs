/*
 * Switches the item editor area between three docked panels: an overview of all groups, a single
 * group, and a single tool item. The panel shown depends on the exact runtime type of the selected
 * object, and for an item the image or shape editor is picked by its ItemType and filled with its
 * data. CollectItemData later reads that editor back into the item, so it should be called with
 * the same item that was last shown.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal class CustomToolItemContentOrganizer
    {
        public CustomToolItemContentOrganizer(Panel panelGroups, Panel panelGroup, Panel panelItem, UCCustomToolImageItem ucImageItem, UCCustomToolShapeItem ucShapeItem)
        {
            _panelGroups = panelGroups;
            _panelGroup = panelGroup;
            _panelItem = panelItem;
            // All panels and both editors fill their parent, so they share one area and only
            // visibility decides which one is seen.
            _panelGroups.Dock = DockStyle.Fill;
            _panelGroup.Dock = DockStyle.Fill;
            _panelItem.Dock = DockStyle.Fill;
            _ucShapeItem = ucShapeItem;
            _ucShapeItem.Dock = DockStyle.Fill;
            // Both editors start hidden until ShowItem picks one of them.
            _ucShapeItem.Visible = false;
            _ucImageItem = ucImageItem;
            _ucImageItem.Dock = DockStyle.Fill;
            _ucImageItem.Visible = false;
        }

        public void OrganizeContent(object obj)
        {
            if (obj == null)
            {
                ShowGroups();
            }
            else
            {
                var type = obj.GetType();
                // Only an exact type match counts, so an object of a class derived from
                // CustomToolItem or CustomToolItemCategory falls through to the groups view.
                if (type == typeof(CustomToolItem))
                {
                    ShowItem(obj as CustomToolItem);
                }
                else if (type == typeof(CustomToolItemCategory))
                {
                    // A category only switches the panel here; no data is passed to the group
                    // panel.
                    ShowGroup();
                }
                else
                {
                    ShowGroups();
                }
            }
        }

        public void Clear()
        {
            _panelGroup.Visible = false;
            _panelItem.Visible = false;
            _panelGroups.Visible = false;
        }

        public void CollectItemData(CustomToolItem item)
        {
            if (item != null)
            {
                // Only image and shape items have an editor; items of any other type are left
                // unchanged.
                switch (item.ItemType)
                {
                    case ExtendedToolboxItemType.Image:
                        _ucImageItem.GetData(item);
                        break;
                    case ExtendedToolboxItemType.Shape:
                        _ucShapeItem.GetData(item);
                        break;
                    default:
                        break;
                }
            }
        }

        #region Private Functions

        private void ShowGroups()
        {
            _panelGroup.Visible = false;
            _panelItem.Visible = false;
            _panelGroups.Visible = true;
        }

        private void ShowGroup()
        {
            _panelGroups.Visible = false;
            _panelItem.Visible = false;
            _panelGroup.Visible = true;
        }

        /// <summary>
        /// Panel visibility is switched before the editors, so the item panel is visible when the
        /// chosen editor is filled.
        /// </summary>
        private void ShowItem(CustomToolItem data)
        {
            _panelGroups.Visible = false;
            _panelGroup.Visible = false;
            _panelItem.Visible = true;
            switch (data.ItemType)
            {
                case ExtendedToolboxItemType.Image:
                    _ucShapeItem.Visible = false;
                    _ucImageItem.Visible = true;
                    _ucImageItem.SetData(data);
                    break;
                case ExtendedToolboxItemType.Shape:
                    _ucImageItem.Visible = false;
                    _ucShapeItem.Visible = true;
                    _ucShapeItem.SetData(data);
                    break;
                // For any other item type the item panel is shown, but both editors keep whatever
                // visibility they had before.
                default:
                    break;
            }
        }

        #endregion

        private Panel _panelGroups;
        private Panel _panelGroup;
        private Panel _panelItem;
        private UCCustomToolShapeItem _ucShapeItem;
        private UCCustomToolImageItem _ucImageItem;
    }
}
