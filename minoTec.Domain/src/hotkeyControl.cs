/*
 * Lets the user review and edit a list of global hotkey assignments in a grid, with a shortcut
 * editor for the selected row and a button that restores defaults. Settings come in through
 * SetData into the control's own HotkeySettings instances, UpdateUI then sizes the grid to the
 * item count and fills each row, and GetData copies the edited settings back out. Selecting a row
 * loads its hotkey into the editor. Editing writes the key back to that item, refreshes the row,
 * rechecks for duplicates and raises DataChanged. HasError reports whether the last check found
 * the selected hotkey shared with another command.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    public partial class HotkeyControl : UserControl
    {
        /// <summary>
        /// Working copy of the settings. Grid row i always displays _data[i], so row indexes and
        /// item indexes are interchangeable throughout this class.
        /// </summary>
        private HotkeySettings _data;
        /// <summary>
        /// Settings that btnReset_Click copies into _data. Reset does nothing while this holds no
        /// items.
        /// </summary>
        private HotkeySettings _defaultData;
        /// <summary>
        /// Set by ValidateShortcut and exposed through HasError. It stays false until the first
        /// validation runs.
        /// </summary>
        private bool _hasError;

        public HotkeyControl()
        {
            InitializeComponent();

            _data = new HotkeySettings();
            _defaultData = new HotkeySettings();
        }

        public event EventHandler DataChanged;

        /// <summary>
        /// The caller's objects are not kept. Their contents are copied into the instances created
        /// in the constructor, and the grid is not refreshed until UpdateUI is called.
        /// </summary>
        public void SetData(HotkeySettings data, HotkeySettings defaultData)
        {
            _data.CopyFrom(data);
            _defaultData.CopyFrom(defaultData);
        }

        /// <summary>
        /// A null target is ignored rather than raising an error.
        /// </summary>
        public void GetData(HotkeySettings data)
        {
            if(null != data)
            {
                data.CopyFrom(_data);
            }
        }

        public void UpdateUI()
        {
            _dataGridCommands.SuspendLayout();
            try
            {
                // The grid's row count must match _data before UpdateRows writes cells by index,
                // otherwise the [column, row] indexer would address rows that do not exist.
                _dataGridCommands.RowCount = _data.Count;
                UpdateRows();
            }
            finally
            {
                _dataGridCommands.ResumeLayout();
            }
        }

        private void FireEvent_DataChanged()
        {
            // The null check covers the case where no handler is subscribed.
            if (null != DataChanged)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void UpdateRows()
        {
            int rows = _data.Count;
            for (int row = 0; row < rows; row++)
            {
                UpdateUIForRow(row);
            }
        }

        private void UpdateUIForRow(int row)
        {
            // Out-of-range rows are ignored, so passing -1 when nothing is selected is harmless.
            if (row >= 0 && row < _data.Count)
            {
                GlobalHotkeyItem item = _data[row];
                _dataGridCommands[0, row].Value = item.DisplayName;
                // Column 0 shows the command name and column 1 shows the key combination as text.
                _dataGridCommands[1, row].Value = ShortcutKeyHelper.GetKeyString(item.Hotkey);
            }
        }

        private void UpdateHotkeyEditor()
        {
            if (null != CurrentItem)
            {
                _hotkeyEditor.SetData(CurrentItem.Hotkey);
            }
        }

        /// <summary>
        /// Clears the error state first, so the label and the flag always reflect only the latest
        /// check.
        /// </summary>
        private void ValidateShortcut()
        {
            string strErr = "";
            _hasError = false;
            if (CheckDuplication(out strErr))
            {
                _lblError.Text = strErr;
                _hasError = true;
            }
            else
            {
                _lblError.Text = "";
            }
        }

        private bool CheckDuplication(out string strErr)
        {
            int curRow = CurrentRowIndex;
            bool hasDup = false;
            int count = _data.Count;
            strErr = "";

            if (curRow < 0 || curRow >= count)
            {
                return false;
            }

            // An empty hotkey means the command is unassigned. Several unassigned commands are
            // therefore never reported as conflicting.
            KeyData curHotkey = _data[curRow].Hotkey;
            if (curHotkey.IsEmpty)
            {
                return false;
            }

            // The scan includes the current row itself, so a genuine conflict gives a count above
            // 1. For example, with A=Ctrl+S, B=Ctrl+S and C empty, and A selected, the list holds
            // A and B. Clashes between rows other than the selected one are not reported.
            List<GlobalHotkeyItem> vDups = new List<GlobalHotkeyItem>();
            for (int row = 0; row < count; row++)
            {
                if (_data[row].Hotkey.Equals(curHotkey))
                {
                    vDups.Add(_data[row]);
                }
            }

            if (vDups.Count > 1)
            {
                strErr = ConstructDuplicationErrorMessage(vDups);
                hasDup = true;
            }
            return hasDup;
        }

        private string ConstructDuplicationErrorMessage(List<GlobalHotkeyItem> vDups)
        {
            // Names are joined with ", " in row order. For example, Save and Export become "Save,
            // Export", which is then placed into the resource format string.
            int count = null != vDups ? vDups.Count : 0;
            if (count <= 1)
            {
                return "";
            }

            StringBuilder strG = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                strG.Append(vDups[i].DisplayName);
                if (i != count - 1)
                {
                    strG.Append(", ");
                }
            }
            //each command {0} has the same hotkey
            return string.Format(Properties.Resources.HotkeyControl_ErrDuplications, strG.ToString());
        }

        public GlobalHotkeyItem CurrentItem
        {
            get
            {
                // Returns null when the grid has no current row.
                GlobalHotkeyItem item = null;
                int row = this.CurrentRowIndex;
                if (row >= 0)
                {
                    item = _data[row];
                }
                return item;
            }
        }

        public int CurrentRowIndex
        {
            get
            {
                if (null != _dataGridCommands.CurrentRow)
                {
                    return _dataGridCommands.CurrentRow.Index;
                }
                return -1;
            }
        }

        public bool HasError
        {
            get
            {
                return _hasError;
            }
        }

        private void SetControlStatus()
        {
            int row = _dataGridCommands.CurrentRow == null ? -1 : _dataGridCommands.CurrentRow.Index;
            // The editor is usable only while a row is current, since edits are written to that
            // row's item.
            _hotkeyEditor.Enabled = (row >= 0);
        }

        private void HotkeyControl_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _dataGridCommands_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting the whole row keeps the highlight on the command being edited. Reading
                // the grid's current row directly gives -1 when there is none.
                int row = _dataGridCommands.CurrentRow == null ? -1 : _dataGridCommands.CurrentRow.Index;
                if (row >= 0)
                {
                    _dataGridCommands.Rows[row].Selected = true;
                }

                // The editor is loaded before validation, and SetControlStatus runs last so the
                // editor's enabled state matches the new selection.
                this.UpdateHotkeyEditor();
                this.ValidateShortcut();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _hotkeyEditor_DataChanged(object sender, EventArgs e)
        {
            try
            {
                GlobalHotkeyItem item = CurrentItem;
                if (null != item)
                {
                    // Writes the editor's key into the selected item's Hotkey, so _data is updated
                    // in place before the row is redrawn and revalidated.
                    _hotkeyEditor.GetData(item.Hotkey);
                }

                this.UpdateUIForRow(CurrentRowIndex);
                this.ValidateShortcut();
                this.SetControlStatus();

                //Broadcast data changed event
                this.FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                // Exceptions from event handlers are shown to the user through LogHelper instead
                // of propagating to the message loop.
                LogHelper.ShowError(ex);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty default set is treated as "no defaults", so the current assignments are
                // kept.
                if (null != _defaultData && _defaultData.Count > 0)
                {
                    _data.CopyFrom(this._defaultData);

                    // Rows, the editor and validation are refreshed from the restored data, and
                    // listeners are then told that the data changed.
                    this.UpdateRows();
                    this.UpdateHotkeyEditor();

                    this.ValidateShortcut();
                    this.SetControlStatus();

                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
