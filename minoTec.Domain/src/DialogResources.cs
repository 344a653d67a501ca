/*
 * Builds and owns shared UI resources: one instance each of the open, save, folder and print
 * dialogs, a ContextMenuStrip of shape and image operations, and a classic ContextMenu offered for
 * a dropped image. The constructor creates both menus and registers every reachable item in a
 * dictionary keyed by the int value of an enum id. Callers use those ids with a menu type from
 * ImageContextMenuType to change items through the IUIResourceManager setters. Each time the strip
 * opens, its items are refreshed from the domain controller's command table and its vertex-shape
 * state. Strip clicks go straight to IDomainController methods, while drag and drop choices become
 * a DragNDropImageOperation value passed to DragNDropHandler, which must be set before that menu
 * is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    /// <summary>
    /// Holds no state beyond the objects built in the constructor and the two lookup dictionaries.
    /// The controller passed in is the only source of command states and the target of every strip
    /// action. Menu items are created as locals, so after construction the dictionaries, plus the
    /// OwnerItem link for the flip parent, are the only way this class reaches individual items
    /// again.
    /// </summary>
    public class DialogResources : IUIResourceManager
    {
        ///<summary>
        /// Main dialog resources.
        ///</summary>
        private OpenFileDialog _openFileDialog;
        /// <summary>
        /// The open, save and folder dialogs are created once in the constructor and handed out
        /// through getter-only properties, so every caller shares one instance and settings left on
        /// a dialog by one caller are still there for the next.
        /// </summary>
        private SaveFileDialog _saveFileDialog;
        private FolderBrowserDialog _folderBrowserDialog;
        /// <summary>
        /// The print dialog is created with the other dialogs, but its UseEXDialog flag is set only
        /// at the end of the constructor, after both menus are built.
        /// </summary>
        private PrintDialog _printDialog;

        ///<summary>
        /// Domain controller.
        ///</summary>
        private IDomainController _domainController;

        ///<summary>
        /// Action handler for drag and drop.
        ///</summary>
        private IActionHandler _handlerDragNDrop;
        /// <summary>
        /// Target of every choice made in the drag and drop menu. Nothing in the constructor sets
        /// it, so it stays null until a caller assigns it. OnDragNDropMenuItem_Click calls it
        /// without a null test, and while it is unset the resulting exception is caught there and
        /// shown as an error.
        /// </summary>
        public IActionHandler DragNDropHandler
        {
            get { return _handlerDragNDrop; }
            set { _handlerDragNDrop = value; }
        }

        ///<summary>
        /// Dialog resouces.
        ///</summary>
        public OpenFileDialog OpenFileDialog
        {
            // There is no setter, so callers can configure the shared dialog but cannot replace it
            // with another instance.
            get { return _openFileDialog; }
        }
        /// <summary>
        /// Same shared instance for the lifetime of this object; file names and filters set by one
        /// caller remain for the next.
        /// </summary>
        public SaveFileDialog SaveFileDialog
        {
            get { return _saveFileDialog; }
        }
        public FolderBrowserDialog FolderBrowserDialog
        {
            get { return _folderBrowserDialog; }
        }
        /// <summary>
        /// Returns the dialog whose UseEXDialog was set to true in the constructor.
        /// </summary>
        public PrintDialog PrintDialog
        {
            get { return _printDialog; }
        }

        ///<summary>
        /// Context menu for main page.
        ///</summary>
        private ContextMenuStrip _contextMenuImageOperation;
        /// <summary>
        /// Callers attach this strip to a control themselves. Its Opening event is already wired,
        /// so item states need not be prepared before it is shown: they are recalculated on every
        /// opening, or the opening is cancelled.
        /// </summary>
        public ContextMenuStrip ContextMenuImageOperation
        {
            get { return _contextMenuImageOperation; }
        }

        /// <summary>
        /// Maps the int value of each ContextMenuItemIDImageOperation member to its item, including
        /// parent entries and the three top-level separators. Values are typed ToolStripItem so
        /// separators fit, which is why the setters and CheckImageOperationItem test for
        /// ToolStripMenuItem before touching Checked. Filled once in
        /// InitContextMenuForImageOperation and never changed afterwards.
        /// </summary>
        private Dictionary<int, ToolStripItem> _vMenuItemsImageOperation;

        ///<summary>
        /// Context menu for drag drop operation.
        ///</summary>
        private ContextMenu _contextMenuDragDrop;
        /// <summary>
        /// Maps ContextMenuItemIDDragDrop values to the four clickable items of the drag and drop
        /// menu. Its separator has no key, so it cannot be reached through GetMenuItem or the
        /// public setters.
        /// </summary>
        private Dictionary<int, MenuItem> _vMenuItemsDragDrop;

        ///<summary>
        /// Constructor.
        ///</summary>
        public DialogResources(IDomainController domainController)
        {
            // Stored without a null check. The constructor and both Init methods never call it; it
            // is first used when the strip opens or one of its items is clicked.
            _domainController = domainController;

            // All four dialogs are created eagerly here, before any menu, and keep the default
            // settings of their WinForms classes, except for the print dialog flag set below.
            _openFileDialog = new OpenFileDialog();
            _saveFileDialog = new SaveFileDialog();
            _folderBrowserDialog = new FolderBrowserDialog();

            _printDialog = new PrintDialog();
            
            // The two Init methods share no state, so their order does not matter. Both must
            // finish before GetMenuItem, the Opening handler or any public setter runs, because
            // these index the dictionaries the Init methods create.
            InitContextMenuForImageOperation();
            InitContextMenuForDragDrop();

            // UseEXDialog = true makes the print dialog use the newer Windows print dialog style
            // instead of the older one. It does not depend on the menus built just before.
            _printDialog.UseEXDialog = true;
        }

        /// <summary>
        /// Builds the strip in stages. It creates every item, assigns text and images from
        /// Resources, arranges the top-level entries and the nine submenus, binds click handlers,
        /// wires Opening, and registers items in _vMenuItemsImageOperation. Calling it a second
        /// time would create a new strip and then fail on the first Add, because the dictionary is
        /// also recreated only here and each key can be added once.
        /// </summary>
        private void InitContextMenuForImageOperation()
        {
            _contextMenuImageOperation = new ContextMenuStrip();

            // The parent entries for lock, flip, align, sizing, center, spacing, order, grouping
            // and view get no click handler below. They only open their submenus.
            ToolStripMenuItem menuItemProperties = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSaveDefault = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAddToToolbox = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAddAsWatermark = new ToolStripMenuItem();
            ToolStripMenuItem menuItemFillWithCurImage = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSaveAsPicture = new ToolStripMenuItem();
            ToolStripMenuItem menuItemMeasurement = new ToolStripMenuItem();
            ToolStripMenuItem menuItemLock = new ToolStripMenuItem();
            ToolStripMenuItem menuItemLockShape = new ToolStripMenuItem();
            ToolStripMenuItem menuItemLockAll = new ToolStripMenuItem();
            ToolStripMenuItem menuItemUnlock = new ToolStripMenuItem();
            ToolStripMenuItem menuItemFlip = new ToolStripMenuItem();
            ToolStripMenuItem menuItemXFlip = new ToolStripMenuItem();
            ToolStripMenuItem menuItemYFlip = new ToolStripMenuItem();
            ToolStripMenuItem menuItemXYFlip = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlign = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlignLeft = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlignCenter = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlignRight = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlignTop = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlignMiddle = new ToolStripMenuItem();
            ToolStripMenuItem menuItemAlignBottom = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSizing = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSizingSameWidth = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSizingSameHeight = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSizingSameSize = new ToolStripMenuItem();
            ToolStripMenuItem menuItemCenter = new ToolStripMenuItem();
            ToolStripMenuItem menuItemCenterHorizontal = new ToolStripMenuItem();
            ToolStripMenuItem menuItemCenterVertical = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSpacing = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSpacingEqualHorizontal = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSpacingEqualVertical = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSpacingNoHorizontal = new ToolStripMenuItem();
            ToolStripMenuItem menuItemSpacingNoVertical = new ToolStripMenuItem();
            ToolStripMenuItem menuItemOrder = new ToolStripMenuItem();
            ToolStripMenuItem menuItemOrderMoveForward = new ToolStripMenuItem();
            ToolStripMenuItem menuItemOrderMoveBackward = new ToolStripMenuItem();
            ToolStripMenuItem menuItemOrderMoveToFront = new ToolStripMenuItem();
            ToolStripMenuItem menuItemOrderMoveToBack = new ToolStripMenuItem();
            ToolStripMenuItem menuItemGrouping = new ToolStripMenuItem();
            ToolStripMenuItem menuItemGroup = new ToolStripMenuItem();
            ToolStripMenuItem menuItemUngroup = new ToolStripMenuItem();
            ToolStripMenuItem menuItemFinish = new ToolStripMenuItem();
            ToolStripMenuItem menuItemCancel = new ToolStripMenuItem();
            // separator1 to separator3 sit between top-level blocks and are registered so
            // SetContextMenuStatus can hide them with their blocks. separator6 sits inside the
            // View submenu, has no key, and is never hidden.
            ToolStripSeparator separator1 = new ToolStripSeparator();
            ToolStripSeparator separator2 = new ToolStripSeparator();
            ToolStripSeparator separator3 = new ToolStripSeparator();
            ToolStripMenuItem menuItemView = new ToolStripMenuItem();
            ToolStripMenuItem menuItemViewGrid = new ToolStripMenuItem();
            ToolStripMenuItem menuItemViewGuideLine = new ToolStripMenuItem();
            ToolStripMenuItem menuItemViewShapes = new ToolStripMenuItem();
            ToolStripMenuItem menuItemViewImage = new ToolStripMenuItem();
            ToolStripSeparator separator6 = new ToolStripSeparator();          

            // context menu of image operation
            menuItemFinish.Text = Resources.DialogResources_FinishOperation;
            // Texts are read from the Resources class once, here. A later change of the UI culture
            // does not reach items that already exist.
            menuItemCancel.Text = Resources.DialogResources_CancelOperation;
            menuItemProperties.Text = Resources.DialogResources_Properties;
            menuItemSaveDefault.Text = Resources.DialogResources_SaveProperties;
            menuItemAddToToolbox.Text = Resources.DialogResources_AddToToolbox;
            menuItemAddAsWatermark.Text = Resources.DialogResources_AddAsWatermark;
            menuItemFillWithCurImage.Text = Resources.DialogResources_EditFillWithCurImage;
            menuItemSaveAsPicture.Text = Resources.DialogResources_EditSaveAsPicture;
            menuItemMeasurement.Text = Resources.DialogResources_Measurement;
            menuItemLock.Text = Resources.DialogResources_EditLockShapes;
            menuItemLockShape.Text = Resources.DialogResources_EditLock;
            menuItemLockAll.Text = Resources.DialogResources_EditLockAll;
            menuItemUnlock.Text = Resources.DialogResources_EditUnlock;

            // Icons are set only where a resource exists. AddAsWatermark, FillWithCurImage,
            // XYFlip, the View parent and its four entries are left without an image.
            menuItemLock.Image = Resources.lock_edit;
            menuItemLockShape.Image = Resources.lock1;
            menuItemLockAll.Image = Resources.lock_all;
            menuItemUnlock.Image = Resources.lock_open;

            menuItemFlip.Text = Resources.DialogResources_EditFlip;
            menuItemXFlip.Text = Resources.DialogResources_EditXFlip;
            menuItemYFlip.Text = Resources.DialogResources_EditYFlip;
            menuItemXYFlip.Text = Resources.DialogResources_EditXYFlip;

            // The flip parent reuses the horizontal flip icon of its first child. The align,
            // sizing, center, spacing, order and grouping parents below do the same with their
            // first child's icon.
            menuItemFlip.Image = Resources.flip_horizontal;
            menuItemXFlip.Image = Resources.flip_horizontal;
            menuItemYFlip.Image = Resources.flip_vertical;
            
            menuItemAlign.Text = Resources.DialogResources_Aign;
            menuItemAlignLeft.Text = Resources.DialogResources_AignLeft;
            menuItemAlignCenter.Text = Resources.DialogResources_AignCenter;
            menuItemAlignRight.Text = Resources.DialogResources_AignRight;
            menuItemAlignTop.Text = Resources.DialogResources_AignTop;
            menuItemAlignMiddle.Text = Resources.DialogResources_AignMiddle;
            menuItemAlignBottom.Text = Resources.DialogResources_AignBottom;

            menuItemAlign.Image = Resources.shape_align_left;
            menuItemAlignLeft.Image = Resources.shape_align_left;
            menuItemAlignCenter.Image = Resources.shape_align_center;
            menuItemAlignRight.Image = Resources.shape_align_right;
            menuItemAlignTop.Image = Resources.shape_align_top;
            menuItemAlignMiddle.Image = Resources.shape_align_middle;
            menuItemAlignBottom.Image = Resources.shape_align_bottom;

            menuItemSizing.Text = Resources.DialogResources_EditSizing;
            menuItemSizingSameWidth.Text = Resources.DialogResources_EditSameWidth;
            menuItemSizingSameHeight.Text = Resources.DialogResources_EditSameHeight;
            menuItemSizingSameSize.Text = Resources.DialogResources_EditSameSize;

            menuItemSizing.Image = Resources.shape_samesize_horizontal;
            menuItemSizingSameWidth.Image = Resources.shape_samesize_horizontal;
            menuItemSizingSameHeight.Image = Resources.shape_samesize_vertical;
            menuItemSizingSameSize.Image = Resources.shape_samesize;

            menuItemCenter.Text = Resources.DialogResources_EditCenter;
            menuItemCenterHorizontal.Text = Resources.DialogResources_EditCenterHorizontal;
            menuItemCenterVertical.Text = Resources.DialogResources_EditCenterVertical;

            menuItemCenter.Image = Resources.shape_center_horizontal;
            menuItemCenterHorizontal.Image = Resources.shape_center_horizontal;
            menuItemCenterVertical.Image = Resources.shape_center_vertical;

            menuItemSpacing.Text = Resources.DialogResources_EditSpacing;
            menuItemSpacingEqualHorizontal.Text = Resources.DialogResources_EditSpacingHorizontal;
            menuItemSpacingEqualVertical.Text = Resources.DialogResources_EditSpacingVertical;
            menuItemSpacingNoHorizontal.Text = Resources.DialogResources_EditSpacingNoHorizontalSpace;
            menuItemSpacingNoVertical.Text = Resources.DialogResources_EditSpacingNoVerticalSpace;

            menuItemSpacing.Image = Resources.shape_spacing_horizontal;
            menuItemSpacingEqualHorizontal.Image = Resources.shape_spacing_horizontal;
            menuItemSpacingEqualVertical.Image = Resources.shape_spacing_vertical;
            menuItemSpacingNoHorizontal.Image = Resources.RemoveHorizontalSpace;
            menuItemSpacingNoVertical.Image = Resources.RemoveVerticalSpace;
            
            menuItemOrder.Text = Resources.DialogResources_Order;
            menuItemOrderMoveForward.Text = Resources.DialogResources_MoveForward;
            menuItemOrderMoveBackward.Text = Resources.DialogResources_MoveBackward;
            menuItemOrderMoveToFront.Text = Resources.DialogResources_BringToFront;
            menuItemOrderMoveToBack.Text = Resources.DialogResources_SendToBack;
            
            menuItemOrder.Image = Resources.shape_move_forwards;
            menuItemOrderMoveForward.Image = Resources.shape_move_forwards;
            menuItemOrderMoveBackward.Image = Resources.shape_move_backwards;
            menuItemOrderMoveToFront.Image = Resources.shape_move_front;
            menuItemOrderMoveToBack.Image = Resources.shape_move_back;
          
            menuItemGrouping.Text = Resources.DialogResources_Grouping;
            menuItemGroup.Text = Resources.DialogResources_Group;
            menuItemUngroup.Text = Resources.DialogResources_Ungroup;

            menuItemGrouping.Image = Resources.shape_group;
            menuItemGroup.Image = Resources.shape_group;
            menuItemUngroup.Image = Resources.shape_ungroup;
            
            menuItemView.Text = Resources.DialogResources_View;
            menuItemViewGrid.Text = Resources.DialogResources_ViewGrid;
            menuItemViewGuideLine.Text = Resources.DialogResources_ViewGuideLine;
            menuItemViewShapes.Text = Resources.DialogResources_ViewShapes;
            menuItemViewImage.Text = Resources.DialogResources_ViewImage;

            menuItemProperties.Image = Resources.edit;
            menuItemSaveDefault.Image = Resources.document_into;
            menuItemAddToToolbox.Image = Resources.toolbox;
            menuItemSaveAsPicture.Image = Resources.page_save;
            menuItemMeasurement.Image = Resources.length_measure;
           
            menuItemFinish.Image = Resources.check;
            menuItemCancel.Image = Resources.cancel;

            // The order in this array fixes the on-screen order. Finish and Cancel come first,
            // then single actions, then the submenu parents, with separators between the blocks.
            // SetContextMenuStatus always shows either Finish and Cancel alone or every other
            // top-level entry, never both groups together.
            _contextMenuImageOperation.Items.AddRange(new ToolStripItem[] {
                    menuItemFinish,
                    menuItemCancel,
                    menuItemProperties,
                    menuItemSaveDefault,
                    menuItemAddToToolbox,
                    menuItemAddAsWatermark,
                    menuItemFillWithCurImage,
                    menuItemSaveAsPicture,
                    menuItemMeasurement,
                    separator1,
                    menuItemLock,
                    menuItemFlip,
                    separator2,
                    menuItemAlign,
                    menuItemSizing,
                    menuItemCenter,
                    menuItemSpacing,
                    menuItemOrder,
                    menuItemGrouping,
                    separator3,
                    menuItemView});
            menuItemLock.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemLockShape,
                    menuItemLockAll,
                    menuItemUnlock });
            // Adding sub-items to DropDownItems makes the parent their OwnerItem.
            // SetContextMenuStatus relies on this to reach the flip parent, which has no
            // dictionary key, through XFlip.
            menuItemFlip.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemXFlip,
                    menuItemYFlip,
                    menuItemXYFlip });
            menuItemAlign.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemAlignLeft,
                    menuItemAlignCenter,
                    menuItemAlignRight,
                    menuItemAlignTop,
                    menuItemAlignMiddle,
                    menuItemAlignBottom });
            menuItemSizing.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemSizingSameWidth,
                    menuItemSizingSameHeight,
                    menuItemSizingSameSize });
            menuItemCenter.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemCenterHorizontal,
                    menuItemCenterVertical });
            menuItemSpacing.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemSpacingEqualHorizontal,
                    menuItemSpacingEqualVertical,
                    menuItemSpacingNoHorizontal,
                    menuItemSpacingNoVertical });
            // Display order here is forward, to front, backward, to back. It differs from the
            // order in which the items are declared and registered, and only this array controls
            // what the user sees.
            menuItemOrder.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemOrderMoveForward,
                    menuItemOrderMoveToFront,
                    menuItemOrderMoveBackward,
                    menuItemOrderMoveToBack });
            menuItemGrouping.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemGroup,
                    menuItemUngroup });
            // The grid and guideline toggles are split from the shape and image toggles by
            // separator6. All four View entries receive Checked values each time the strip opens.
            menuItemView.DropDownItems.AddRange(new ToolStripItem[] {
                    menuItemViewGrid,
                    menuItemViewGuideLine,
                    separator6,
                    menuItemViewShapes,
                    menuItemViewImage });

            #region Click event handler
            // Only leaf items are bound. Several handler names differ from their item names, for
            // example menuItemLockShape uses menuItemEditLock_Click and menuItemSizingSameWidth
            // uses menuItemSizeSameWidth_Click, so search by the item variable when tracing a
            // click.
            menuItemLockShape.Click += new EventHandler(menuItemEditLock_Click);
            menuItemLockAll.Click += new EventHandler(menuItemEditLockAll_Click);
            menuItemUnlock.Click += new EventHandler(menuItemEditUnlock_Click);
            menuItemXFlip.Click += new EventHandler(menuItemEditXFlip_Click);
            menuItemYFlip.Click += new EventHandler(menuItemEditYFlip_Click);
            menuItemXYFlip.Click += new EventHandler(menuItemEditXYFlip_Click);
            menuItemAlignLeft.Click += new EventHandler(menuItemAlignLeft_Click);
            menuItemAlignCenter.Click += new EventHandler(menuItemAlignCenter_Click);
            menuItemAlignRight.Click += new EventHandler(menuItemAlignRight_Click);
            menuItemAlignTop.Click += new EventHandler(menuItemAlignTop_Click);
            menuItemAlignMiddle.Click += new EventHandler(menuItemAlignMiddle_Click);
            menuItemAlignBottom.Click += new EventHandler(menuItemAlignBottom_Click);
            menuItemSizingSameWidth.Click += new EventHandler(menuItemSizeSameWidth_Click);
            menuItemSizingSameHeight.Click += new EventHandler(menuItemSizeSameHeight_Click);
            menuItemSizingSameSize.Click += new EventHandler(menuItemSizeSameSize_Click);
            menuItemCenterHorizontal.Click += new EventHandler(menuItemCenterHorizontal_Click);
            menuItemCenterVertical.Click += new EventHandler(menuItemCenterVertical_Click);
            menuItemSpacingEqualHorizontal.Click += new EventHandler(menuItemSpacingEqualHorizontalSpace_Click);
            menuItemSpacingEqualVertical.Click += new EventHandler(menuItemSpacingEqualVerticalSpace_Click);
            menuItemSpacingNoHorizontal.Click += new EventHandler(menuItemSpacingNoHorizontalSpace_Click);
            menuItemSpacingNoVertical.Click += new EventHandler(menuItemSpacingNoVerticalSpace_Click);
            menuItemGroup.Click += new EventHandler(menuItemGroup_Click);
            menuItemUngroup.Click += new EventHandler(menuItemUngroup_Click);
            menuItemOrderMoveForward.Click += new EventHandler(menuItemOrderMoveForward_Click);
            menuItemOrderMoveBackward.Click += new EventHandler(menuItemOrderMoveBackward_Click);
            menuItemOrderMoveToFront.Click += new EventHandler(menuItemOrderMoveToFront_Click);
            menuItemOrderMoveToBack.Click += new EventHandler(menuItemOrderMoveToBack_Click);
            menuItemProperties.Click += new EventHandler(menuItemProperties_Click);
            menuItemSaveDefault.Click += new EventHandler(menuItemSaveDefault_Click);
            menuItemAddToToolbox.Click += new EventHandler(menuItemAddToToolbox_Click);
            menuItemAddAsWatermark.Click += new EventHandler(menuItemAddAsWatermark_Click);
            menuItemFillWithCurImage.Click += new EventHandler(menuItemEditFillWithCurImage_Click);
            menuItemSaveAsPicture.Click += new EventHandler(menuItemEditSaveAsPicture_Click);
            menuItemMeasurement.Click += new EventHandler(menuItemMeasurement_Click);
            menuItemCancel.Click += new EventHandler(menuItemEditCancel_Click);
            menuItemFinish.Click += new EventHandler(menuItemEditFinish_Click);
            menuItemViewGrid.Click += new EventHandler(menuItemContextViewGrids_Click);
            menuItemViewGuideLine.Click += new EventHandler(menuItemContextViewGuides_Click);
            menuItemViewShapes.Click += new EventHandler(menuItemContextViewShapes_Click);
            menuItemViewImage.Click += new EventHandler(menuItemContextViewImage_Click);
             #endregion
            // Item states are not kept in sync continuously. They are pulled from the controller
            // at each opening, and the opening can be cancelled there.
            _contextMenuImageOperation.Opening += new CancelEventHandler(_mainContextMenu_Opening);

            // Dictionary.Add throws ArgumentException on a duplicate key, so every
            // ContextMenuItemIDImageOperation member used here must have a distinct value. Enum
            // member names such as SpacingEqalHorizontal are used exactly as declared.
            _vMenuItemsImageOperation = new Dictionary<int, ToolStripItem>();
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Finish, menuItemFinish);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Cancel, menuItemCancel);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Properties, menuItemProperties);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SaveDefault, menuItemSaveDefault);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AddToToolbox, menuItemAddToToolbox);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AddAsWatermark, menuItemAddAsWatermark);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.FillWithCurImage, menuItemFillWithCurImage);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SaveAsPicture, menuItemSaveAsPicture);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Measurement, menuItemMeasurement);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Separator1, separator1);
            // LockAndUnlock keys the lock parent, while Lock keys the single-shape lock sub-item.
            // Enabling or hiding Lock therefore affects only that sub-item, not the parent entry.
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.LockAndUnlock, menuItemLock);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Lock, menuItemLockShape);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.LockAll, menuItemLockAll);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Unlock, menuItemUnlock);
            // The flip parent has no key of its own. Only its three children are registered, and
            // the parent is reached later through their OwnerItem.
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.XFlip, menuItemXFlip);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.YFlip, menuItemYFlip);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.XYFlip, menuItemXYFlip);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Separator2, separator2);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Align, menuItemAlign);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AlignLeft, menuItemAlignLeft);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AlignCenter, menuItemAlignCenter);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AlignRight, menuItemAlignRight);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AlignTop, menuItemAlignTop);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AlignMiddle, menuItemAlignMiddle);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.AlignBottom, menuItemAlignBottom);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Sizing, menuItemSizing);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SizingSameWidth, menuItemSizingSameWidth);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SizingSameHeight, menuItemSizingSameHeight);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SizingSameSize, menuItemSizingSameSize);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Center, menuItemCenter);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.CenterHorizontal, menuItemCenterHorizontal);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.CenterVertical, menuItemCenterVertical);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Spacing, menuItemSpacing);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SpacingEqalHorizontal, menuItemSpacingEqualHorizontal);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SpacingEqalVertical, menuItemSpacingEqualVertical);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SpacingNoHorizontal, menuItemSpacingNoHorizontal);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.SpacingNoVertical, menuItemSpacingNoVertical);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Order, menuItemOrder);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.OrderMoveForward, menuItemOrderMoveForward);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.OrderMoveBackward, menuItemOrderMoveBackward);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.OrderMoveToFront, menuItemOrderMoveToFront);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.OrderMoveToBack, menuItemOrderMoveToBack);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Grouping, menuItemGrouping);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Group, menuItemGroup);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Ungroup, menuItemUngroup);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.Separator3, separator3);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.View, menuItemView);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.ViewGrid, menuItemViewGrid);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.ViewGuideline, menuItemViewGuideLine);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.ViewShapes, menuItemViewShapes);
            _vMenuItemsImageOperation.Add((int)ContextMenuItemIDImageOperation.ViewImage, menuItemViewImage);
        }

        /// <summary>
        /// Builds the classic ContextMenu offered for a dropped image. It has three open choices, a
        /// separator and Cancel. All four clickable items share one handler, which tells them apart
        /// by comparing the sender with the stored items.
        /// </summary>
        private void InitContextMenuForDragDrop()
        {
            _contextMenuDragDrop = new ContextMenu();

            MenuItem itemOpenImageNew = new MenuItem();
            MenuItem itemOpenImageAdd = new MenuItem();
            MenuItem itemOpenImageFill = new MenuItem();
            MenuItem itemCancel = new MenuItem();
            MenuItem separator = new MenuItem();

            itemOpenImageNew.Text = Resources.DialogResources_OpenImageNew;
            itemOpenImageAdd.Text = Resources.DialogResources_OpenImageAdd;
            itemOpenImageFill.Text = Resources.DialogResources_OpenImageFill;
            itemCancel.Text = Resources.DialogResources_OpenImageCancel;
            // A classic MenuItem whose text is "-" is drawn as a separator line. It gets no click
            // handler and no dictionary key.
            separator.Text = "-";

            // All four items use one handler, so the mapping from item to operation lives only in
            // OnDragNDropMenuItem_Click and in the keys registered below. Both places must change
            // together when an item is added.
            itemOpenImageNew.Click += new EventHandler(OnDragNDropMenuItem_Click);
            itemOpenImageAdd.Click += new EventHandler(OnDragNDropMenuItem_Click);
            itemOpenImageFill.Click += new EventHandler(OnDragNDropMenuItem_Click);
            itemCancel.Click += new EventHandler(OnDragNDropMenuItem_Click);

            _contextMenuDragDrop.MenuItems.AddRange(new MenuItem[] { itemOpenImageNew, 
                                                          itemOpenImageAdd, 
                                                          itemOpenImageFill, 
                                                          separator, 
                                                          itemCancel });

            // Keys are the int values of ContextMenuItemIDDragDrop. The same enum is used by
            // OnDragNDropMenuItem_Click to identify which item was clicked, so these four
            // registrations must stay complete.
            _vMenuItemsDragDrop = new Dictionary<int, MenuItem>();
            _vMenuItemsDragDrop.Add((int)ContextMenuItemIDDragDrop.OpenNewImage, itemOpenImageNew);
            _vMenuItemsDragDrop.Add((int)ContextMenuItemIDDragDrop.AddImage, itemOpenImageAdd);
            _vMenuItemsDragDrop.Add((int)ContextMenuItemIDDragDrop.FillImage, itemOpenImageFill);
            _vMenuItemsDragDrop.Add((int)ContextMenuItemIDDragDrop.Cancel, itemCancel);
        }

        /// <summary>
        /// Runs only from the Opening handler. It reads the edit controller and a fresh command
        /// table once. It then copies each command's IsEnabled onto its item, copies IsChecked onto
        /// the four View toggles, and finally switches between vertex-shape mode and normal mode. A
        /// command id missing from the table makes the indexer throw KeyNotFoundException. This
        /// stops the update at that point, and the Opening handler shows the error without
        /// cancelling the opening.
        /// </summary>
        private void SetContextMenuStatus()
        {
            IEditController editController = _domainController.EditController;
            // Fetched on every opening, so the enabled and checked states always reflect the
            // controller at the moment the strip opens, not when this object was built.
            Dictionary<UICommandID, CommandDef> vCommands = _domainController.GetCommands();
            // Parents and their sub-items are enabled separately from their own commands. For
            // example, the align parent follows EditAlign while AlignLeft follows EditAlignLeft,
            // so the two can differ.
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Finish].Enabled 
                    = vCommands[UICommandID.EditFinish].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Cancel].Enabled
                    = vCommands[UICommandID.EditCancel].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Properties].Enabled
                    = vCommands[UICommandID.EditProperties].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SaveDefault].Enabled
                    = vCommands[UICommandID.EditSaveAsDefault].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AddToToolbox].Enabled
                    = vCommands[UICommandID.EditAddToToolbox].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AddAsWatermark].Enabled
                    = vCommands[UICommandID.EditAddAsWatermark].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.FillWithCurImage].Enabled
                    = vCommands[UICommandID.EditFillWithCurImage].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SaveAsPicture].Enabled
                    = vCommands[UICommandID.EditSaveAsPicture].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Measurement].Enabled
                    = vCommands[UICommandID.EditMeasureShape].IsEnabled;
            // This key is the single-shape lock sub-item. The lock parent, the flip parent and the
            // View parent receive no Enabled assignment in this method and keep their current
            // value.
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Lock].Enabled 
                    = vCommands[UICommandID.EditLock].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.LockAll].Enabled
                    = vCommands[UICommandID.EditLockAll].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Unlock].Enabled
                    = vCommands[UICommandID.EditUnlock].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.XFlip].Enabled
                    = vCommands[UICommandID.EditXFlip].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.YFlip].Enabled
                    = vCommands[UICommandID.EditYFlip].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.XYFlip].Enabled
                    = vCommands[UICommandID.EditXYFlip].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Align].Enabled
                    = vCommands[UICommandID.EditAlign].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AlignLeft].Enabled
                    = vCommands[UICommandID.EditAlignLeft].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AlignCenter].Enabled
                    = vCommands[UICommandID.EditAlignCenter].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AlignRight].Enabled
                    = vCommands[UICommandID.EditAlignRight].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AlignTop].Enabled
                    = vCommands[UICommandID.EditAlignTop].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AlignMiddle].Enabled
                    = vCommands[UICommandID.EditAlignMiddle].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AlignBottom].Enabled
                    = vCommands[UICommandID.EditAlignBottom].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Sizing].Enabled
                    = vCommands[UICommandID.EditSizing].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SizingSameWidth].Enabled
                    = vCommands[UICommandID.EditSizingSameWidth].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SizingSameHeight].Enabled
                    = vCommands[UICommandID.EditSizingSameHeight].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SizingSameSize].Enabled
                    = vCommands[UICommandID.EditSizingSameSize].IsEnabled;
            // The center entries follow the EditCentralize, EditCentralizeHorizontal and
            // EditCentralizeVertical commands, despite the different naming on the menu side.
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Center].Enabled
                    = vCommands[UICommandID.EditCentralize].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.CenterHorizontal].Enabled
                    = vCommands[UICommandID.EditCentralizeHorizontal].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.CenterVertical].Enabled
                    = vCommands[UICommandID.EditCentralizeVertical].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Spacing].Enabled
                    = vCommands[UICommandID.EditSpacing].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SpacingEqalHorizontal].Enabled
                    = vCommands[UICommandID.EditSpacingHorizontalEqualSpace].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SpacingEqalVertical].Enabled
                    = vCommands[UICommandID.EditSpacingVerticalEqualSpace].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SpacingNoHorizontal].Enabled
                    = vCommands[UICommandID.EditSpacingNoHorizontalSpace].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SpacingNoVertical].Enabled
                    = vCommands[UICommandID.EditSpacingNoVerticalSpace].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Order].Enabled
                    = vCommands[UICommandID.EditOrder].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.OrderMoveForward].Enabled
                    = vCommands[UICommandID.EditMoveForward].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.OrderMoveBackward].Enabled
                    = vCommands[UICommandID.EditMoveBackward].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.OrderMoveToFront].Enabled
                    = vCommands[UICommandID.EditMoveToFront].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.OrderMoveToBack].Enabled
                    = vCommands[UICommandID.EditMoveToBack].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Grouping].Enabled
                    = vCommands[UICommandID.EditGrouping].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Group].Enabled
                    = vCommands[UICommandID.EditGroup].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Ungroup].Enabled
                    = vCommands[UICommandID.EditUngroup].IsEnabled;
            // Enabled for the four View toggles comes from the same commands whose IsChecked is
            // applied just below.
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.ViewGrid].Enabled
                    = vCommands[UICommandID.ViewGrids].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.ViewGuideline].Enabled
                    = vCommands[UICommandID.ViewGuideLines].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.ViewShapes].Enabled
                    = vCommands[UICommandID.ViewShapesVisible].IsEnabled;
            _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.ViewImage].Enabled
                    = vCommands[UICommandID.ViewImageVisible].IsEnabled;

            // Checked uses IsChecked of the commands already read for Enabled, so a toggle can
            // appear ticked while disabled. CheckImageOperationItem skips keys that are missing or
            // are not menu items.
            CheckImageOperationItem((int)ContextMenuItemIDImageOperation.ViewGrid,
                    vCommands[UICommandID.ViewGrids].IsChecked);
            CheckImageOperationItem((int)ContextMenuItemIDImageOperation.ViewGuideline,
                    vCommands[UICommandID.ViewGuideLines].IsChecked);
            CheckImageOperationItem((int)ContextMenuItemIDImageOperation.ViewShapes,
                    vCommands[UICommandID.ViewShapesVisible].IsChecked);
            CheckImageOperationItem((int)ContextMenuItemIDImageOperation.ViewImage,
                    vCommands[UICommandID.ViewImageVisible].IsChecked);


            // While a vertex shape is being created, the strip shrinks to Finish and Cancel. Every
            // other top-level entry and separator is hidden. The else branch sets exactly the
            // opposite value for each of the same 21 entries.
            if (editController.IsCreatingVertexShape)
            {
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Finish].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Cancel].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Properties].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SaveDefault].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AddToToolbox].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AddAsWatermark].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.FillWithCurImage].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SaveAsPicture].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Measurement].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Separator1].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.LockAndUnlock].Visible = false;
                // The flip parent is reached as the OwnerItem of XFlip, because it has no key.
                // That link exists only because XFlip was added to the flip parent's
                // DropDownItems, so moving XFlip to another submenu would change which entry this
                // hides.
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.XFlip].OwnerItem.Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Separator2].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Align].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Sizing].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Center].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Spacing].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Order].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Grouping].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Separator3].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.View].Visible = false;
            }
            else
            {
                // Normal mode hides Finish and Cancel and shows all other top-level entries. Only
                // top-level Visible values are set, so sub-items hidden through SetMenuItemVisible
                // stay hidden.
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Finish].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Cancel].Visible = false;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Properties].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SaveDefault].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AddToToolbox].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.AddAsWatermark].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.FillWithCurImage].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.SaveAsPicture].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Measurement].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Separator1].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.LockAndUnlock].Visible = true;
                // Same OwnerItem lookup as in the vertex-shape branch, to show the flip parent
                // that has no key of its own.
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.XFlip].OwnerItem.Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Separator2].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Align].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Sizing].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Center].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Spacing].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Order].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Grouping].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.Separator3].Visible = true;
                _vMenuItemsImageOperation[(int)ContextMenuItemIDImageOperation.View].Visible = true;
            }
        }

        /// <summary>
        /// Sets Checked only when the key exists and the item is a ToolStripMenuItem. Separators
        /// and unknown keys are skipped without error. For example, the ViewGrid key with true
        /// ticks the grid entry of the View submenu.
        /// </summary>
        private void CheckImageOperationItem(int key, bool bChecked)
        {
            if (_vMenuItemsImageOperation.ContainsKey(key)
                && _vMenuItemsImageOperation[key] is ToolStripMenuItem)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)_vMenuItemsImageOperation[key];
                menuItem.Checked = bChecked;
            }
        }

        /// <summary>
        /// Returns a ToolStripItem for the image operation menu, a MenuItem for the drag and drop
        /// menu, or null for an unknown menu id or item id. Both menus are selected with values
        /// from ImageContextMenuType.
        /// </summary>
        private object GetMenuItem(int idMenu, int idItem)
        {
            // Stays null when the menu id matches no case or the item id is not registered. The
            // public setters then find neither item type and do nothing.
            object menuItem = null;

            // ImageOperation selects the strip dictionary and DragNDrop selects the classic menu
            // dictionary, so the returned object's type depends on the menu id. Callers test for
            // ToolStripMenuItem and MenuItem separately.
            switch (idMenu)
            {
                case (int)ImageContextMenuType.ImageOperation: //image operation context menu
                    if (_vMenuItemsImageOperation.ContainsKey(idItem))
                    {
                        menuItem = _vMenuItemsImageOperation[idItem];
                    }
                    break;

                case (int)ImageContextMenuType.DragNDrop: //drag and drop context menu
                    if (_vMenuItemsDragDrop.ContainsKey(idItem))
                    {
                        menuItem = _vMenuItemsDragDrop[idItem];
                    }
                    break;
            }

            return menuItem;
        }

        /// <summary>
        /// Bound to the guideline entry of the View submenu, whose Enabled and Checked follow
        /// ViewGuideLines. Every strip handler below uses this same pattern: one controller call
        /// inside try, with any exception passed to LogHelper.ShowError so it does not propagate
        /// out of the WinForms click event.
        /// </summary>
        private void menuItemContextViewGuides_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.ShowGuideLines();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the grid entry of the View submenu. Its tick mark is not changed here; it is
        /// refreshed from ViewGrids the next time the strip opens.
        /// </summary>
        private void menuItemContextViewGrids_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.ShowGrids();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the shapes entry of the View submenu. Its state is refreshed from
        /// ViewShapesVisible on the next opening, not when it is clicked.
        /// </summary>
        private void menuItemContextViewShapes_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.ToggleShapesVisibility();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the image entry of the View submenu, which follows ViewImageVisible when the
        /// strip opens.
        /// </summary>
        private void menuItemContextViewImage_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.ToggleImageVisibility();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the save-properties entry, registered as SaveDefault and enabled by
        /// EditSaveAsDefault. Shown only outside vertex-shape creation.
        /// </summary>
        private void menuItemSaveDefault_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSavePropertiesAsDefault();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the add-to-toolbox entry, enabled by EditAddToToolbox and hidden while a vertex
        /// shape is being created.
        /// </summary>
        private void menuItemAddToToolbox_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAddToToolbox();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the add-as-watermark entry, one of the entries without an icon, enabled by
        /// EditAddAsWatermark.
        /// </summary>
        private void menuItemAddAsWatermark_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAddAsWatermark();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the fill-with-current-image entry, registered as FillWithCurImage and enabled
        /// by EditFillWithCurImage.
        /// </summary>
        private void menuItemEditFillWithCurImage_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditFillWithCurrentImage();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the save-as-picture entry, enabled by EditSaveAsPicture and shown only in
        /// normal mode.
        /// </summary>
        private void menuItemEditSaveAsPicture_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSaveAsPicture();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to Cancel, the second top-level entry. It is visible only while a vertex shape is
        /// being created, and enabled by EditCancel.
        /// </summary>
        private void menuItemEditCancel_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditCancelOperation();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to Finish, the first top-level entry. It is visible only during vertex-shape
        /// creation, and enabled by EditFinish.
        /// </summary>
        private void menuItemEditFinish_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditFinishOperation();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the properties entry, enabled by EditProperties and hidden during vertex-shape
        /// creation, when only Finish and Cancel remain.
        /// </summary>
        private void menuItemProperties_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditCurrentShapeProperties();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the measurement entry, whose Enabled follows EditMeasureShape.
        /// </summary>
        private void menuItemMeasurement_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditShowMeasurementForShape();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the single-shape lock sub-item, which is registered under the Lock key and
        /// enabled by EditLock.
        /// </summary>
        private void menuItemEditLock_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditLock();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the lock-all sub-item of the lock submenu, enabled by EditLockAll.
        /// </summary>
        private void menuItemEditLockAll_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditLockAll();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the unlock sub-item, the last entry of the lock submenu, enabled by EditUnlock.
        /// </summary>
        private void menuItemEditUnlock_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditUnlock();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the horizontal flip sub-item, which is also the item whose OwnerItem is used to
        /// show or hide the whole flip submenu.
        /// </summary>
        private void menuItemEditXFlip_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditXFlip();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the vertical flip sub-item, enabled by EditYFlip.
        /// </summary>
        private void menuItemEditYFlip_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditYFlip();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the combined flip sub-item, which has no icon and is enabled by EditXYFlip.
        /// </summary>
        private void menuItemEditXYFlip_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditXYFlip();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// First entry of the align submenu, enabled by EditAlignLeft; its icon is also used for
        /// the align parent.
        /// </summary>
        private void menuItemAlignLeft_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAlignLeft();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the second align entry, enabled by EditAlignCenter.
        /// </summary>
        private void menuItemAlignCenter_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAlignCenter();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the third align entry, enabled by EditAlignRight.
        /// </summary>
        private void menuItemAlignRight_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAlignRight();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the first vertical align entry, enabled by EditAlignTop.
        /// </summary>
        private void menuItemAlignTop_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAlignTop();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the align-middle entry, enabled by EditAlignMiddle.
        /// </summary>
        private void menuItemAlignMiddle_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAlignMiddle();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the last align entry, enabled by EditAlignBottom.
        /// </summary>
        private void menuItemAlignBottom_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditAlignBottom();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the same-width entry, registered as SizingSameWidth and enabled by
        /// EditSizingSameWidth.
        /// </summary>
        private void menuItemSizeSameWidth_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSameWidth();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the same-height entry, enabled by EditSizingSameHeight.
        /// </summary>
        private void menuItemSizeSameHeight_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSameHeight();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the same-size entry, the last sizing entry, enabled by EditSizingSameSize.
        /// </summary>
        private void menuItemSizeSameSize_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSameSize();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the horizontal center entry, enabled by EditCentralizeHorizontal.
        /// </summary>
        private void menuItemCenterHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditCentralizeHorizontal();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the vertical center entry, enabled by EditCentralizeVertical.
        /// </summary>
        private void menuItemCenterVertical_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditCentralizeVertical();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the first spacing entry, registered as SpacingEqalHorizontal and enabled by
        /// EditSpacingHorizontalEqualSpace.
        /// </summary>
        private void menuItemSpacingEqualHorizontalSpace_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSpacingEqualHorizontalSpace();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the equal vertical spacing entry, enabled by EditSpacingVerticalEqualSpace.
        /// </summary>
        private void menuItemSpacingEqualVerticalSpace_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSpacingEqualVerticalSpace();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the last spacing entry, which removes vertical space and is enabled by
        /// EditSpacingNoVerticalSpace. The order of handlers in this class does not affect menu
        /// order.
        /// </summary>
        private void menuItemSpacingNoVerticalSpace_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSpacingRemoveVerticalSpace();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the third spacing entry, enabled by EditSpacingNoHorizontalSpace.
        /// </summary>
        private void menuItemSpacingNoHorizontalSpace_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditSpacingRemoveHorizontalSpace();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the second grouping entry, enabled by EditUngroup.
        /// </summary>
        private void menuItemUngroup_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditUngroup();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the first grouping entry, enabled by EditGroup; its icon is also used for the
        /// grouping parent.
        /// </summary>
        private void menuItemGroup_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditGroup();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the first entry of the order submenu, enabled by EditMoveForward.
        /// </summary>
        private void menuItemOrderMoveForward_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditMoveForward();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the third order entry as displayed, enabled by EditMoveBackward.
        /// </summary>
        private void menuItemOrderMoveBackward_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditMoveBackward();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the last order entry as displayed, enabled by EditMoveToBack.
        /// </summary>
        private void menuItemOrderMoveToBack_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditMoveToBack();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Bound to the second order entry as displayed, enabled by EditMoveToFront.
        /// </summary>
        private void menuItemOrderMoveToFront_Click(object sender, EventArgs e)
        {
            try
            {
                _domainController.EditMoveToFront();
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Gatekeeper for every strip opening. It either refreshes all item states or cancels the
        /// opening, depending on the controller. An exception while refreshing is shown, but does
        /// not cancel the opening.
        /// </summary>
        private void _mainContextMenu_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // When the controller disallows the menu, setting Cancel keeps it from appearing,
                // and item states are left as they were at the last opening.
                if (_domainController.MainContextMenuAllowed)
                {
                    SetContextMenuStatus();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Single handler for all four drag and drop items. It maps the clicked item to a
        /// DragNDropImageOperation and passes it as an int to DragNDropHandler. For example,
        /// clicking the fill item sends the int value of OpenImageFill.
        /// </summary>
        private void OnDragNDropMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Unknown remains only when the sender matches none of the four stored items.
                // Since this private handler is bound only to those four, it is forwarded only if
                // that wiring changes.
                DragNDropImageOperation doOper = DragNDropImageOperation.Unknown;

                // Comparison is by reference against the stored items. A missing key makes the
                // indexer throw, and the catch shows the error instead of forwarding anything.
                if (sender == (Object)_vMenuItemsDragDrop[(int)ContextMenuItemIDDragDrop.OpenNewImage])
                {
                    doOper = DragNDropImageOperation.OpenImageNew;
                }
                else if (sender == (Object)_vMenuItemsDragDrop[(int)ContextMenuItemIDDragDrop.AddImage])
                {
                    doOper = DragNDropImageOperation.OpenImageAdd;
                }
                else if (sender == (Object)_vMenuItemsDragDrop[(int)ContextMenuItemIDDragDrop.FillImage])
                {
                    doOper = DragNDropImageOperation.OpenImageFill;
                }
                else if (sender == (Object)_vMenuItemsDragDrop[(int)ContextMenuItemIDDragDrop.Cancel])
                {
                    doOper = DragNDropImageOperation.Cancel;
                }
                
                // With DragNDropHandler still null, this call throws. The catch then shows the
                // error, and no operation reaches any handler.
                _handlerDragNDrop.HandleAction((int)doOper);
            }
            catch (Exception exception)
            {
                LogHelper.ShowError(exception);
            }
        }

        /// <summary>
        /// Changes only ToolStripMenuItem or MenuItem results, so separators of the strip and
        /// unknown ids are ignored without error. For top-level strip entries the value lasts only
        /// until the strip next opens, because SetContextMenuStatus sets every top-level Visible
        /// again.
        /// </summary>
        public void SetMenuItemVisible(int idContextMenu, int idMenuItem, bool isVisible)
        {
            object menuItem = GetMenuItem(idContextMenu, idMenuItem);
            if (menuItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)menuItem).Visible = isVisible;
            }
            else if (menuItem is MenuItem)
            {
                ((MenuItem)menuItem).Visible = isVisible;
            }
        }

        /// <summary>
        /// For strip items listed in SetContextMenuStatus, the value is replaced by the command
        /// table's IsEnabled at the next opening. The lock, flip and View parents and the drag and
        /// drop items keep what is set here.
        /// </summary>
        public void SetMenuItemEnabled(int idContextMenu, int idMenuItem, bool isEnabled)
        {
            object menuItem = GetMenuItem(idContextMenu, idMenuItem);
            if (menuItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)menuItem).Enabled = isEnabled;
            }
            else if (menuItem is MenuItem)
            {
                ((MenuItem)menuItem).Enabled = isEnabled;
            }
        }

        /// <summary>
        /// For the four View toggles, the value is replaced from the command table at the next
        /// opening. Other strip items and the drag and drop items keep what is set here.
        /// </summary>
        public void SetMenuItemChecked(int idContextMenu, int idMenuItem, bool isChecked)
        {
            object menuItem = GetMenuItem(idContextMenu, idMenuItem);
            if (menuItem is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)menuItem).Checked = isChecked;
            }
            else if (menuItem is MenuItem)
            {
                ((MenuItem)menuItem).Checked = isChecked;
            }
        }

        /// <summary>
        /// Shows only the drag and drop menu. Any other id, ImageOperation included, does nothing,
        /// because the strip is exposed through ContextMenuImageOperation instead. x and y are
        /// screen coordinates, and ClassicMenu.Show needs a position relative to the control.
        /// </summary>
        public void ShowContextMenu(Control control, int idContextMenu, int x, int y)
        {
            if (idContextMenu == (int)ImageContextMenuType.DragNDrop)
            {
                // PointToClient converts the screen point to the control's client space. For
                // example, with the control's client origin at screen (200, 150), x = 260 and y =
                // 190 give (60, 40), where the menu then appears.
                Point ptClient = control.PointToClient(new Point(x, y));
                _contextMenuDragDrop.Show(control, ptClient);
            }
        }
    }
}
