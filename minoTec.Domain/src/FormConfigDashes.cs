/*
 * Shows a dialog for editing a list of dash definitions, each a pattern string plus an offset.
 * SetData fills the private list, and Load copies its DashDef objects into the list box and
 * selects the first one. The toolbar buttons add, delete and reorder entries in the list box
 * itself, while the dash editor writes its pattern and offset straight into the selected DashDef.
 * Only the OK button rebuilds the private list from the list box, in list order, and GetData then
 * hands it back. Each entry is drawn as a sample line using that entry's dash pen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// 虚线设置对话框。
    /// </summary>
    partial class FormConfigDashes : Form
    {
        #region Field Region

        /// <summary>
        /// Working list that Load reads and OK rebuilds; it holds the same DashDef objects the list
        /// box shows, so editor changes reach these objects even if the dialog is cancelled.
        /// </summary>
        List<DashDef> _vDashPatterns;
        /// <summary>
        /// Colour and width of the preview line drawn for each list entry: black, 2 pixels wide.
        /// </summary>
        SimpleColor _crSample;
        float _widthSample = 2.0f;

        #endregion
        #region Property Region

        /// <summary>
        /// Returns -1 when nothing is selected, and every caller checks for that.
        /// </summary>
        private int CurrentItemIndex
        {
            get { return _listBoxDashes.SelectedIndex; }
        }

        #endregion
        #region Constructor Region

        /// <summary>
        /// 设置虚线，用SetData()传入数据，用GetData()取回数据
        /// </summary>
        public FormConfigDashes()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets the renderer on the toolbar created
            // there.
            InitMembers();
        } 

        #endregion

        #region Private Method Region

        /// <summary>
        /// 初始化字段成员
        /// </summary>
        private void InitMembers()
        {
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            _vDashPatterns = new List<DashDef>();
            _crSample = new SimpleColor(0, 0, 0);
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        private void SetControlsStatus()
        {
            int nIndex = CurrentItemIndex;
            int nCount = _listBoxDashes.Items.Count;
            bool hasItem = nIndex >= 0;

            _btnDelete.Enabled = hasItem;
            // Example with 3 items and index 2: Move Up is enabled (2 > 0) and Move Down is
            // disabled (2 < 2 is false); with a single item both are disabled.
            _btnMoveUp.Enabled = nIndex > 0;
            _btnMoveDown.Enabled = nIndex < nCount - 1;
            _dashEditor.Enabled = hasItem;
        }

        /// <summary>
        /// 用_vDashPatterns，更新用户界面中的数据
        /// </summary>
        private void UpdateUI()
        {
            _listBoxDashes.BeginUpdate();
            _listBoxDashes.Items.Clear();
            // A null list is treated as empty.
            int nLen = _vDashPatterns == null ? 0 : _vDashPatterns.Count;
            for (int i = 0; i < nLen; i++)
            {
                _listBoxDashes.Items.Add(_vDashPatterns[i]);
            }
            _listBoxDashes.EndUpdate();
        }

        /// <summary>
        /// 用用户界面中的数据，更新_vDashPatterns
        /// </summary>
        private void CollectDataFromUI()
        {
            // Deletions, additions and new order reach _vDashPatterns only here, when OK is
            // pressed.
            _vDashPatterns.Clear();
            foreach (Object o in _listBoxDashes.Items)
            {
                DashDef dash = o as DashDef;
                _vDashPatterns.Add(dash);
            }
        }

        /// <summary>
        /// 根据当前选择的虚线定义，更新虚线编辑器
        /// </summary>
        private void UpdateEditor()
        {
            int index = CurrentItemIndex;
            if (index >= 0)
                _dashEditor.SetData(_listBoxDashes.Items[index] as DashDef);
            else
                _dashEditor.Clear();
        }

        /// <summary>
        /// 选择List里的指定项
        /// </summary>
        /// <param name="index"></param>
        private void SelectItemByIndex(int index)
        {
            // After a delete the old index can be past the end, so it steps back one. Example:
            // with 3 items, deleting index 2 leaves 2 items, and index 2 becomes 1.
            if (index >= _listBoxDashes.Items.Count)
                index--;
            UtilUI.SelectListBoxItem(_listBoxDashes, index);
        }

        #endregion

        #region Public Method Region

        /// <summary>
        /// 设置数据池。
        /// </summary>
        /// <param name="vDashPatterns"></param>
        public void SetData(List<DashDef> vDashPatterns)
        {
            // Call before the dialog is shown, because Load builds the list box from
            // _vDashPatterns.
            UtilCollections.CopyArray(vDashPatterns, _vDashPatterns);
        }

        /// <summary>
        /// 返回数据池。
        /// </summary>
        /// <param name="vDashPatterns"></param>
        public void GetData(List<DashDef> vDashPatterns)
        {
            // Reflects adds, deletes and moves only after OK, since only _btnOK_Click rebuilds
            // _vDashPatterns.
            UtilCollections.CopyArray(_vDashPatterns, vDashPatterns);
        }

        #endregion
        #region EventHandler Region

        private void FormConfigDashes_Load(Object sender, EventArgs e)
        {
            try
            {
                UpdateUI();

                _listBoxDashes.Focus();
                // Setting SelectedIndex raises SelectedIndexChanged, which loads the first entry
                // into the editor.
                if (_listBoxDashes.Items.Count > 0)
                    _listBoxDashes.SelectedIndex = 0;

                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
                // Called directly because an empty list raises no selection event, so the buttons
                // would otherwise keep their designer state.
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(Object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();

                // Set here because the OK button, unlike Cancel, has no DialogResult in the
                // designer.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnAdd_Click(Object sender, EventArgs e)
        {
            try
            {
                DashDef dash = new DashDef();
                // A new entry starts with the pattern "4 4" and is then selected so it can be
                // edited at once.
                dash.Pattern = "4 4";
                _listBoxDashes.Items.Add(dash);

                int index = _listBoxDashes.Items.Count - 1;
                _listBoxDashes.SelectedIndex = index;
                _listBoxDashes.Invalidate();

                UpdateEditor();
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDelete_Click(Object sender, EventArgs e)
        {
            try
            {
                int index = CurrentItemIndex;
                if (index >= 0)
                    _listBoxDashes.Items.RemoveAt(index);
                // Keeps a selection near the removed entry, so the editor and buttons follow the
                // new state.
                SelectItemByIndex(index);
                UpdateEditor();
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveUp_Click(Object sender, EventArgs e)
        {
            try
            {
                int index1 = CurrentItemIndex;
                int index2 = index1 - 1;

                // The button is enabled only when index1 > 0. Selecting index2 before the swap
                // leaves the moved item selected. Example: with A,B,C and C selected, index 1 is
                // selected, the swap gives A,C,B, and UpdateEditor shows C.
                _listBoxDashes.SelectedIndex = index2;
                UtilUI.SwapItems(_listBoxDashes, index1, index2);
                _listBoxDashes.Invalidate();

                UpdateEditor();
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveDown_Click(Object sender, EventArgs e)
        {
            try
            {
                int index1 = CurrentItemIndex;
                int index2 = index1 + 1;

                // Mirrors Move Up: the button is enabled only when a next item exists, and the
                // selection moves with the swapped item.
                _listBoxDashes.SelectedIndex = index2;
                UtilUI.SwapItems(_listBoxDashes, index1, index2);
                _listBoxDashes.Invalidate();

                UpdateEditor();
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _listBoxDashes_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                UpdateEditor();
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _dashEditor_DataChanged(Object sender, EventArgs e)
        {
            try
            {
                // Copies the editor's pattern and offset into the selected DashDef, then repaints
                // so its preview line updates; with nothing selected, the values are dropped.
                DashDef item = null;
                string pattern = "";
                double offset = 0.0;
                int index = CurrentItemIndex;
                _dashEditor.GetData(out pattern, out offset);

                if (index >= 0)
                    item = _listBoxDashes.Items[index] as DashDef;
                if (item != null)
                {
                    item.Pattern = pattern;
                    item.Offset = offset;
                    _listBoxDashes.Invalidate();
                }
                SetControlsStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _listBoxDashes_DrawItem(Object sender, DrawItemEventArgs e)
        {
            try
            {
                int index = e.Index;
                if (index < 0) return;
                DashDef dash = _listBoxDashes.Items[index] as DashDef;
                if (dash == null) return;
                // The preview runs across the item, inset 2 pixels at each end, at its vertical
                // middle. Example: Top 20 and Bottom 36 give y = 28.
                int xBegin = e.Bounds.Left + 2, xEnd = e.Bounds.Right - 2, y = (e.Bounds.Top + e.Bounds.Bottom) / 2;

                e.DrawBackground();
                // The pen is built from the entry's own pattern and offset and disposed after each
                // item is drawn.
                using (Pen pen = UtilPen.CreateDashPen(dash.Pattern, dash.Offset, _crSample, _widthSample))
                {
                    e.Graphics.DrawLine(pen, xBegin, y, xEnd, y);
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
