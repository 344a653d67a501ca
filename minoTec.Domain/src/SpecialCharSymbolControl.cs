/*
 * Edits a list of special character symbols in a private working copy, `_data`. The gallery list
 * draws that same `Items` list through `_displayer`. The toolbar adds, deletes and reorders items,
 * the two text boxes edit the name and hex code of the selected item, and each accepted change
 * raises `DataChanged`. `SetData` copies settings in and `GetData` drops duplicate symbols before
 * copying them out. `_changedByCode` is raised while code fills controls so that the change
 * handlers ignore those writes. `Init` must supply the dialog factory before the Add button is
 * used.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal partial class SpecialCharSymbolControl : UserControl
    {
        /// <summary>
        /// Working copy. Its `Items` list instance is handed to the displayer once. `CopyFrom`
        /// clears and refills that same list, so the displayer keeps seeing current data.
        /// </summary>
        private SpecialCharSymbolSettings _data = new SpecialCharSymbolSettings();
        private SpecialCharSymbolDisplayer _displayer;

        /// <summary>
        /// True while code writes into the controls. `_cboxShowName_CheckedChanged` and
        /// `InputValidated` check it and skip writing back into `_data`.
        /// </summary>
        private bool _changedByCode;

        /// <summary>
        /// Assigned only by `Init`. `_btnAdd_Click` uses it to create the symbol chooser dialog.
        /// </summary>
        private DialogFactory _dialogFactory;

        public SpecialCharSymbolControl()
        {
            InitializeComponent();

            // Must follow `InitializeComponent`, because it uses `_toolStrip` and
            // `_ucGalleryItemList`, which are created there.
            InitMembers();
        }

        //
        // 私有方法：
        //
        private void InitMembers()
        {
            // 修改主工具栏的外观
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();

            _displayer = new SpecialCharSymbolDisplayer();
            // Gives the displayer the list reference itself, so adds, removals and swaps in
            // `_data.Items` show up in the gallery without further hand-over.
            _displayer.SetOriginalData(_data.Items);
            _displayer.SetDisplayFontSize(20);

            // The gallery takes its items from the displayer, so the displayer must be set up
            // before this call.
            _ucGalleryItemList.Init(_displayer);
        }
        //
        // 公开方法：
        //
        public void Init(DialogFactory dialogFactory)
        {
            _dialogFactory = dialogFactory;
        }

        /// <summary>
        ///  设置窗口要显示的数据
        /// </summary>
        public void SetData(SpecialCharSymbolSettings data)
        {
            // Copies into the existing list rather than replacing it, which keeps the displayer's
            // reference valid. The first-item selection and the checkbox are set in the `Load`
            // handler.
            _data.CopyFrom(data);
        }

        public void GetData(SpecialCharSymbolSettings data)
        {
            // This changes the working copy itself: later edits start from the de-duplicated list.
            RemoveDuplicatedSymbols();
            // A null target is skipped, but duplicates have already been removed from `_data`.
            data?.CopyFrom(_data);
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void UpdateUIForCurrentItem()
        {
            // Saves the previous flag value and restores it in `finally`, so a nested call such as
            // the one from `InputValidated` does not clear a flag set by an outer caller.
            bool oldValue = _changedByCode;
            _changedByCode = true;

            try
            {
                SpecialCharSymbol item = GetCurrentItem();
                // No valid selection: both boxes are cleared rather than keeping the last item's
                // values.
                if (item == null)
                {
                    _txtName.Text = "";
                    _txtCode.Text = "";
                }
                else
                {
                    _txtName.Text = item.Name;
                    // The code box always shows the symbol as hex text. `InputValidated` parses it
                    // back from hex.
                    _txtCode.Text = UtilGeneralConversion.CharToHexString(item.Symbol);
                }
            }
            finally
            {
                _changedByCode = oldValue;
            }
        }

        /// <summary>
        /// Syncs only the "show name" checkbox. Per-item fields are handled by
        /// `UpdateUIForCurrentItem`.
        /// </summary>
        private void UpdateUI()
        {
            bool oldValue = _changedByCode;
            _changedByCode = true;

            try
            {
                _cboxShowName.Checked = _data.ShowNameAsHint;
            }
            finally
            {
                _changedByCode = oldValue;
            }
        }

        /// <summary>
        /// Returns null when the gallery index is -1 or past the end of the list.
        /// </summary>
        private SpecialCharSymbol GetCurrentItem()
        {
            SpecialCharSymbol result = null;
            int index = _ucGalleryItemList.CurrentItemIndex;
            if (IsIndexValid(index))
            {
                result = _data.Items[index];
            }

            return result;
        }

        /// <summary>
        /// Example with 3 items: at index 0, move up is disabled and move down is enabled; at index
        /// 2, move down is disabled. Delete and the text boxes need a valid index.
        /// </summary>
        private void SetControlStatus()
        {
            int currentIndex = _ucGalleryItemList.CurrentItemIndex;
            bool currentIndexValid = IsIndexValid(currentIndex);

            _btnDelete.Enabled = currentIndexValid;
            _btnMoveUp.Enabled = currentIndex > 0;
            _btnMoveDown.Enabled = currentIndex < _data.Items.Count - 1;

            _txtCode.Enabled = currentIndexValid;
            _txtName.Enabled = currentIndexValid;
        }

        /// <summary>
        /// Valid means 0 &lt;= index &lt; `Items.Count`.
        /// </summary>
        private bool IsIndexValid(int index)
        {
            if (index < 0) { return false; }
            if (index >= _data.Items.Count) { return false; }

            return true;
        }

        // 交换两个项目，成功返回true
        private bool SwitchItem(int index0, int index1)
        {
            bool result = false;

            // Swapping an item with itself returns false, so the callers raise no `DataChanged`
            // event.
            if (index0 == index1) { return false; }

            if (IsIndexValid(index0) && IsIndexValid(index1))
            {
                SpecialCharSymbol temp = _data.Items[index0];
                _data.Items[index0] = _data.Items[index1];
                _data.Items[index1] = temp;

                result = true;
            }

            return result;
        }

        private bool DeleteItem(int index)
        {
            bool result = false;

            if (IsIndexValid(index))
            {
                _data.Items.RemoveAt(index);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// After removal, the same index is kept if it still exists, otherwise the one before it.
        /// Example: deleting index 2 of 3 selects index 1, deleting index 0 selects the item that
        /// moved into index 0, and deleting the only item sets -1.
        /// </summary>
        private void DeleteCurrentItem()
        {
            int lastIndex = _ucGalleryItemList.CurrentItemIndex;

            if (DeleteItem(lastIndex))
            {
                if (_data.Items.Count <= 0)
                {
                    _ucGalleryItemList.CurrentItemIndex = -1;
                }
                else
                {
                    if (IsIndexValid(lastIndex))
                    {
                        _ucGalleryItemList.CurrentItemIndex = lastIndex;
                    }
                    else if (IsIndexValid(lastIndex - 1))
                    {
                        _ucGalleryItemList.CurrentItemIndex = lastIndex - 1;
                    }
                }

                // The gallery is refreshed before the text boxes and buttons, so they read the new
                // selection and count.
                _ucGalleryItemList.UpdateUI();

                UpdateUIForCurrentItem();

                SetControlStatus();

                FireEvent_DataChanged();
            }
        }
        //
        // 事件响应：
        //
        private void SpecialCharSymbolControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Selects the first item, if there is one, so the edit boxes start filled.
                if (_ucGalleryItemList.ItemCount > 0)
                {
                    _ucGalleryItemList.CurrentItemIndex = 0;
                }

                UpdateUI();

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormChooseSpecialCharSymbol dialog = _dialogFactory.CreateNewDialog("Dialog_ChooseSpecialCharSymbol") as FormChooseSpecialCharSymbol)
                {
                    // Cancelling the dialog adds nothing and raises no event.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        char symbol = dialog.GetCurrentSymbol();
                        // A symbol that is already in the list is refused with a warning and the
                        // list stays unchanged.
                        if (IsCharSymbolExisting(symbol))
                        {
                            UtilMsgBox.ShowWarningMsg(string.Format(Resources.SpecialCharSymbolControl_WarningSymbolExists, UtilGeneralConversion.CharToHexString(symbol)));
                            return;
                        }

                        SpecialCharSymbol item = new SpecialCharSymbol(symbol);
                        _data.Items.Add(item);

                        // The gallery must update first so that `ItemCount` includes the new item
                        // before it is selected as the last entry.
                        _ucGalleryItemList.UpdateUI();
                        _ucGalleryItemList.CurrentItemIndex = _ucGalleryItemList.ItemCount - 1;

                        UpdateUIForCurrentItem();

                        SetControlStatus();

                        FireEvent_DataChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteCurrentItem();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The gallery's own delete request goes through the same path as the toolbar button.
        /// </summary>
        private void _ucGalleryItemList_AskToDeleteCurrentItem(object sender, EventArgs e)
        {
            try
            {
                DeleteCurrentItem();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int cur = _ucGalleryItemList.CurrentItemIndex;
                int prev = cur - 1;
                // At index 0, `prev` is -1 and fails `IsIndexValid`, so nothing happens. After a
                // swap the selection follows the moved item.
                if (SwitchItem(cur, prev))
                {
                    _ucGalleryItemList.CurrentItemIndex = prev;
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int cur = _ucGalleryItemList.CurrentItemIndex;
                int next = cur + 1;
                // At the last index, `next` equals `Count` and is rejected by `SwitchItem`.
                if (SwitchItem(cur, next))
                {
                    _ucGalleryItemList.CurrentItemIndex = next;
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucGalleryItemList_CurrentItemChanged(object sender, EventArgs e)
        {
            try
            {
                SetControlStatus();

                UpdateUIForCurrentItem();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Only a user change writes the flag. A change made by `UpdateUI` is ignored.
        /// </summary>
        private void _cboxShowName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!_changedByCode)
                {
                    _data.ShowNameAsHint = _cboxShowName.Checked;
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// One handler serves both text boxes and tells them apart by `sender`. It runs on
        /// `Validated`, when focus leaves a box.
        /// </summary>
        private void InputValidated(object sender, EventArgs e)
        {
            try
            {
                if (_changedByCode) { return; }

                int index = _ucGalleryItemList.CurrentItemIndex;
                if (IsIndexValid(index))
                {
                    if (sender == _txtName)
                    {
                        // Names are stored without surrounding whitespace.
                        _data.Items[index].Name = _txtName.Text.Trim();
                    }
                    else if (sender == _txtCode)
                    {
                        // The hex text is parsed to an int and cast to char. No duplicate check is
                        // made here; duplicates are removed later in `GetData`.
                        int value = UtilConverter.HexStringToInt32(_txtCode.Text);
                        _data.Items[index].Symbol = (char)value;

                        // Rewrites the box from the stored char, so it shows the hex form that
                        // `CharToHexString` produces for the value just stored.
                        UpdateUIForCurrentItem();

                        // Repaints the gallery so the new glyph is drawn.
                        _ucGalleryItemList.Refresh();
                    }

                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private bool IsCharSymbolExisting(char c)
        {
            return SearchSymbol(c) >= 0;
        }

        /// <summary>
        /// Linear scan that returns the index of the first item with that symbol, or -1.
        /// </summary>
        private int SearchSymbol(char c)
        {
            int index = 0;
            foreach (SpecialCharSymbol item in _data.Items)
            {
                if (item.Symbol == c)
                {
                    return index;
                }

                index++;
            }

            return -1;
        }

        /// <summary>
        /// Keeps the first occurrence of each symbol. The loop walks backwards so each removal does
        /// not shift items not yet visited. Example: [A, B, A] gives i=2: `SearchSymbol(A)` is 0
        /// &lt; 2, so it is removed; i=1: `SearchSymbol(B)` is 1, so it stays; result [A, B].
        /// </summary>
        private void RemoveDuplicatedSymbols()
        {
            int count = _data.Items.Count;

            for (int i = count - 1; i >= 0; i--)
            {
                if (SearchSymbol(_data.Items[i].Symbol) < i)
                {
                    _data.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Raised after each add, delete, move, edit or checkbox change made by the user.
        /// </summary>
        public event EventHandler DataChanged;
    }
}
