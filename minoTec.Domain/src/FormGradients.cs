/*
 * Edits an ordered list of gradient gallery items in a fixed dialog. SetData loads a working
 * collection and hands its data to the gallery control, and GetData writes the collection back
 * into the caller's list as new items. Toolbar buttons and requests raised by the gallery add,
 * edit, delete, clone or reorder the item at the gallery's current index. Each change is followed
 * by refreshing the gallery, the read-only name box and the enabled state of the buttons. One
 * FormEditGradient instance is created with the form and reused for every add and edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    partial class FormGradients : Form
    {
        #region const
        #endregion


        #region fields
        /// <summary>
        /// Working copy of the gradients; every index used in this form refers to it and to the
        /// gallery's current index together.
        /// </summary>
        IGradientCollections _gradients;

        /// <summary>
        /// Shared edit dialog: SetData before ShowDialog, GetData only when it returns OK.
        /// </summary>
        FormEditGradient _frmEdit;

        #endregion


        #region properties
        /// <summary>
        /// Gallery selection index; -1 means nothing is selected.
        /// </summary>
        public int CurrentSelectedItemIndex
        {
            get
            {
                return this._ucGradientGallery.CurrentItemIndex;
            }
        }
        #endregion


        #region constructors
        public FormGradients()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {            
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();

            _frmEdit = new FormEditGradient();
            _gradients = new GradientCollections();
        }
        #endregion


        #region methods
        /// <summary>
        /// The gallery is given _gradients.Data, so later changes to the collection are made
        /// visible through UpdateUI and Invalidate.
        /// </summary>
        public void SetData(List<GradientGalleryItem> vItems)
        {
            _gradients.SetValue(vItems);
            _ucGradientGallery.SetData(_gradients.Data);
        }

        /// <summary>
        /// A null list is ignored; otherwise the list is cleared and filled with fresh items filled
        /// by CopyFrom, in the collection's current order.
        /// </summary>
        public void GetData(List<GradientGalleryItem> vItems)
        {
            if (vItems == null)
                return;

            vItems.Clear();
            foreach (var item in _gradients)
            {
                GradientGalleryItem vItem = new GradientGalleryItem();
                vItem.CopyFrom(item);

                vItems.Add(vItem);
            }
        }

        /// <summary>
        /// Clamps to the last valid index and uses -1 when the list is empty; for example with 2
        /// items left, index 2 becomes 1, and with 0 items any index becomes -1.
        /// </summary>
        private void SetGalleryCurrentItem(int index)
        {
            if (index >= _gradients.Count)
                index = _gradients.Count - 1;
            if (_gradients.Count <= 0)
                index = -1;
            _ucGradientGallery.CurrentItemIndex = index;
        }

        /// <summary>
        /// Edits the selected item in place; returns true only when the edit dialog closed with OK,
        /// and false when nothing is selected or it was cancelled.
        /// </summary>
        private bool EditCurrentItem()
        {
            bool vDone = false;
            int index = _ucGradientGallery.CurrentItemIndex;
            if (index < 0)
                return false;

            GradientGalleryItem vItem = _gradients[index];

            _frmEdit.SetData(vItem);
            if (_frmEdit.ShowDialog(this) == DialogResult.OK)
            {
                _frmEdit.GetData(vItem);
                vDone = true;
            }

            return vDone;
        }

        private void ShowCurrentItemName()
        {
            int index = _ucGradientGallery.CurrentItemIndex;
            // Stays empty when no item is selected.
            string vName = "";
            if (index >= 0)
                vName = _gradients[index].Name;

            _txtName.Text = vName;
        }

        private void SetControlStatus()
        {
            int index = _ucGradientGallery.CurrentItemIndex;
            int len = _gradients.Count;

            _btnEdit.Enabled = index >= 0;
            _btnDelete.Enabled = index >= 0;
            _btnClone.Enabled = index >= 0;
            _btnMoveUp.Enabled = index >= 0;
            _btnMoveDown.Enabled = index >= 0 && index < len - 1;

            _btnMoveUp.Enabled = index > 0;
        }

        private bool DeleteCurrentItem()
        {
            bool vDone = false;
            int index = _ucGradientGallery.CurrentItemIndex;
            if (index < 0)
                return false;

            // On success the same index is selected again, which now holds the next item, or the
            // new last item after clamping.
            if (_gradients.DeleteItem(index))
            {
                SetGalleryCurrentItem(index);

                vDone = true;
            }

            return vDone;
        }
        #endregion


        #region event handlers
        private void FormPresetGradient_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, new Control[] { _btnOK, _btnCancel });
                // Selects the first gradient, or -1 if the list is empty.
                SetGalleryCurrentItem(0);
                _ucGradientGallery.Focus();

                SetControlStatus();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                bool ret=EditCurrentItem();
                if (ret)
                {
                    // Only a repaint and name refresh follow an edit, unlike add and delete, which
                    // also call UpdateUI.
                    _ucGradientGallery.Invalidate();
                    ShowCurrentItemName();
                    SetControlStatus();
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                GradientGalleryItem vItem = new GradientGalleryItem();
                // The default name comes from the resources and can be changed in the edit dialog.
                vItem.Name = Properties.Resources.FormGradient_NewGradient;

                _frmEdit.SetData(vItem);
                if (_frmEdit.ShowDialog(this) == DialogResult.OK)
                {
                    _frmEdit.GetData(vItem);
                    _gradients.AddItem(vItem);
                    // The new item is appended, so it becomes the selection.
                    SetGalleryCurrentItem(_gradients.Count - 1);
                    _ucGradientGallery.UpdateUI();
                    _ucGradientGallery.Invalidate();
                }
                // Runs even when the dialog was cancelled.
                SetControlStatus();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                //delete current selected gradient
                bool vDone = DeleteCurrentItem();
                if (vDone)
                {
                    _ucGradientGallery.UpdateUI();
                    _ucGradientGallery.Invalidate();
                    ShowCurrentItemName();

                    SetControlStatus();
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                int index = _ucGradientGallery.CurrentItemIndex;
                if (index >= 0)
                {
                    GradientGalleryItem vItem = new GradientGalleryItem();
                    // The copy's name is built from a resource format string around the source
                    // name, and its gradient data is copied from the source item.
                    vItem.Name = string.Format(Properties.Resources.FormGradient_GradientCopyName, _gradients[index].Name);
                    vItem.Data.CopyFrom(_gradients[index].Data);

                    _gradients.AddItem(vItem);
                    SetGalleryCurrentItem(_gradients.Count - 1);

                    SetControlStatus();

                    _ucGradientGallery.UpdateUI();
                    _ucGradientGallery.Invalidate();
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = _ucGradientGallery.CurrentItemIndex;
                if (index > 0)
                {
                    // The selection follows the moved item, so the same gradient stays selected;
                    // index 0 cannot move up.
                    _gradients.SwitchItems(index, index - 1);
                    _ucGradientGallery.CurrentItemIndex = index - 1;
                }

                SetControlStatus();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = _ucGradientGallery.CurrentItemIndex;
                // The last item cannot move down; with 3 items only indices 0 and 1 pass.
                if (index >= 0 && index < _gradients.Count - 1)
                {
                    _gradients.SwitchItems(index, index + 1);
                    _ucGradientGallery.CurrentItemIndex = index + 1;
                }

                SetControlStatus();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// Keeps the name box and buttons in step with any selection change made inside the
        /// gallery.
        /// </summary>
        private void _ucGradientGallery_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                ShowCurrentItemName();
                SetControlStatus();
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// Same path as the delete button, started from the gallery itself.
        /// </summary>
        private void _ucGradientGallery_AskToDeleteCurrentItem(object sender, EventArgs e)
        {
            try
            {
                bool vDone = DeleteCurrentItem();
                if (vDone)
                {
                     _ucGradientGallery.UpdateUI();
                     _ucGradientGallery.Invalidate();
                    ShowCurrentItemName();

                    SetControlStatus();
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }

        /// <summary>
        /// Same path as the edit button, started from the gallery itself.
        /// </summary>
        private void _ucGradientGallery_AskToEditCurrentItem(object sender, EventArgs e)
        {
            try
            {
                bool ret=EditCurrentItem();
                if (ret)
                {
                    _ucGradientGallery.Invalidate();
                    ShowCurrentItemName();
                    SetControlStatus();
                }
            }
            catch (Exception exc)
            {
                LogHelper.ShowError(exc);
            }
        }
        #endregion
    }
}
