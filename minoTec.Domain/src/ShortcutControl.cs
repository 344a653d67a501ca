/*
 * Edits a private copy of the shortcut settings. UpdateUI fills the grid with one row per command,
 * loads the selected command's key into the editor, and checks it. Picking a row loads that
 * command's key into the editor. An edit in the editor writes the key back into the copy, redraws
 * that row, checks it again and raises DataChanged. Grid row indexes double as indexes into the
 * settings, which UpdateUI keeps true by setting RowCount to the settings' count. The
 * _changedByCode flag stops the editor's change events, raised while code loads it, from being
 * stored as user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;

namespace minoTec.Domain
{
    /// <summary>
    /// Options page for the commands' shortcut keys: a grid of commands and their keys, an editor
    /// for the current command's key, and a reset to the default keys. A key used by another
    /// command, or a modifier without a key, is reported under the grid.
    /// </summary>
    public class ShortcutControl : UserControl
    {
        #region private members

        /// <summary>
        /// Working copy edited here; callers see it only through GetData.
        /// </summary>
        private ShortcutSettings _data = new ShortcutSettings();
        /// <summary>
        /// Copies are kept, so later changes to the caller's list do not alter what reset restores.
        /// An empty list disables the reset button.
        /// </summary>
        private List<CommandShortcutDef> _defaultShortcuts = new List<CommandShortcutDef>();
        /// <summary>
        /// True while code fills the grid or loads the editor; _keysEditor_DataChanged ignores
        /// events raised during that time.
        /// </summary>
        private bool _changedByCode;

        private DataGridView _dataGridCommands;
        private ShortcutKeysEditor _keysEditor;
        private Label _lblError;
        private Button _btnReset;

        #endregion

        public event EventHandler DataChanged;

        #region constructors

        public ShortcutControl()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        public void SetData(ShortcutSettings data)
        {
            _data.CopyFrom(data);
        }

        public void GetData(ShortcutSettings data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// The keys the reset button restores.
        /// </summary>
        public void SetDefaultShortcuts(List<CommandShortcutDef> vShortcuts)
        {
            // Null or empty input leaves no defaults, which disables the reset button at the next
            // SetControlStatus.
            _defaultShortcuts.Clear();
            if (vShortcuts != null)
            {
                foreach (CommandShortcutDef item in vShortcuts)
                {
                    CommandShortcutDef copy = new CommandShortcutDef();
                    copy.CopyFrom(item);
                    _defaultShortcuts.Add(copy);
                }
            }
        }

        public void UpdateUI()
        {
            _changedByCode = true;
            try
            {
                // Setting the row count makes row i show _data[i]; the loop below fills the cells.
                _dataGridCommands.RowCount = _data.Count;
                for (int row = 0; row < _data.Count; row++)
                {
                    UpdateUIForRow(row);
                }
                // The rows are filled first, because the editor, the check and the enabled states
                // all read CurrentItem from the grid's current row.
                UpdateKeysEditor();
                ValidateShortcut();
                SetControlStatus();
            }
            finally
            {
                _changedByCode = false;
            }
        }

        #endregion

        #region private methods

        private void InitializeComponent()
        {
            _dataGridCommands = new DataGridView();
            _keysEditor = new ShortcutKeysEditor();
            _lblError = new Label();
            _btnReset = new Button();
            Panel panelBottom = new Panel();

            SuspendLayout();

            _dataGridCommands.Dock = DockStyle.Fill;
            _dataGridCommands.AllowUserToAddRows = false;
            _dataGridCommands.AllowUserToDeleteRows = false;
            _dataGridCommands.AllowUserToResizeRows = false;
            _dataGridCommands.MultiSelect = false;
            _dataGridCommands.ReadOnly = true;
            _dataGridCommands.RowHeadersVisible = false;
            _dataGridCommands.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dataGridCommands.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _dataGridCommands.Columns.Add("_colCommand", "Command");
            _dataGridCommands.Columns.Add("_colShortcut", "Shortcut");
            _dataGridCommands.CurrentCellChanged += _dataGridCommands_CurrentCellChanged;

            _keysEditor.Dock = DockStyle.Top;
            _keysEditor.DataChanged += _keysEditor_DataChanged;

            _lblError.Dock = DockStyle.Top;
            _lblError.ForeColor = Color.Red;
            _lblError.AutoSize = false;
            _lblError.Height = 36;

            _btnReset.Text = "&Reset";
            _btnReset.Dock = DockStyle.Right;
            _btnReset.Click += _btnReset_Click;

            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = _keysEditor.Height + _lblError.Height + 28;
            Panel panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 26;
            panelButtons.Controls.Add(_btnReset);
            panelBottom.Controls.Add(_lblError);
            panelBottom.Controls.Add(_keysEditor);
            panelBottom.Controls.Add(panelButtons);

            Controls.Add(_dataGridCommands);
            Controls.Add(panelBottom);
            Name = "ShortcutControl";
            Size = new Size(400, 360);
            ResumeLayout(false);
        }

        private int CurrentRowIndex
        {
            // -1 when no row is current, for example when the grid is empty.
            get { return _dataGridCommands.CurrentRow == null ? -1 : _dataGridCommands.CurrentRow.Index; }
        }

        private CommandShortcutDef CurrentItem
        {
            get
            {
                int row = CurrentRowIndex;
                // Null for no current row or for a row past the end of _data, so callers only need
                // to check for null.
                return (row >= 0 && row < _data.Count) ? _data[row] : null;
            }
        }

        private void UpdateUIForRow(int row)
        {
            // Out-of-range rows, such as CurrentRowIndex -1, are skipped.
            if (row >= 0 && row < _data.Count)
            {
                CommandShortcutDef item = _data[row];
                _dataGridCommands[0, row].Value = item.CommandText;
                _dataGridCommands[1, row].Value = ShortcutKeyHelper.GetShortcutKeyString(item.ShortcutKey);
            }
        }

        private void UpdateKeysEditor()
        {
            CommandShortcutDef item = CurrentItem;
            if (item != null)
            {
                // With no current command the editor keeps its last key; SetControlStatus disables
                // it instead.
                _keysEditor.SetData(item.ShortcutKey);
            }
        }

        private void SetControlStatus()
        {
            _keysEditor.Enabled = CurrentItem != null;
            _btnReset.Enabled = _defaultShortcuts.Count > 0;
        }

        /// <summary>
        /// Reports a modifier without a key, or a key another command uses, for the current
        /// command. An empty key is no error.
        /// </summary>
        private void ValidateShortcut()
        {
            CommandShortcutDef item = CurrentItem;
            string strErr = string.Empty;

            if (item != null && item.ShortcutKey != Keys.None)
            {
                // When GetNormalKey finds no key besides the modifiers, the key is reported as
                // invalid and the duplicate search is skipped.
                if (UtilKeyboard.GetNormalKey(item.ShortcutKey) == Keys.None)
                {
                    strErr = Properties.Resources.ShortcutControl_ErrInvalidKey;
                }
                else
                {
                    StringBuilder names = new StringBuilder();
                    int count = 0;
                    // Whole Keys values are compared, modifiers included, so Ctrl+S and
                    // Ctrl+Shift+S do not clash. Every matching command's text is listed, the
                    // current one too, for example "Save, Export".
                    foreach (CommandShortcutDef other in _data)
                    {
                        if (other.ShortcutKey == item.ShortcutKey)
                        {
                            if (count > 0)
                            {
                                names.Append(", ");
                            }
                            names.Append(other.CommandText);
                            count++;
                        }
                    }
                    // The current command matches itself, so a clash needs two hits.
                    if (count > 1)
                    {
                        strErr = string.Format(Properties.Resources.ShortcutControl_ErrDuplications, names.ToString());
                    }
                }
            }

            // With no error, strErr stays empty, which clears the message left by an earlier
            // check.
            _lblError.Text = strErr;
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        #endregion

        #region event handlers

        private void _dataGridCommands_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is saved and restored rather than cleared, because this event can fire
                // inside UpdateUI when RowCount moves the current cell, and clearing it would end
                // UpdateUI's suppression early.
                bool saved = _changedByCode;
                _changedByCode = true;
                try
                {
                    UpdateKeysEditor();
                }
                finally
                {
                    _changedByCode = saved;
                }
                // These run whatever the flag, because they only set the label and enabled states
                // and raise no events that write data.
                ValidateShortcut();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _keysEditor_DataChanged(object sender, EventArgs e)
        {
            try
            {
                if (_changedByCode)
                {
                    return;
                }

                CommandShortcutDef item = CurrentItem;
                if (item != null)
                {
                    // The key is stored even when it is invalid or clashes; ValidateShortcut only
                    // shows the problem and does not block it.
                    item.ShortcutKey = _keysEditor.GetKey();
                    UpdateUIForRow(CurrentRowIndex);
                    ValidateShortcut();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (_defaultShortcuts.Count > 0)
                {
                    // Only the keys are reset; each command keeps its display text.
                    foreach (CommandShortcutDef item in _defaultShortcuts)
                    {
                        // Only commands named in the defaults get a new key; any other command
                        // keeps its current one.
                        _data.SetShortcutKey(item.CommandName, item.ShortcutKey);
                    }
                    // UpdateUI sets the flag, so refreshing the grid and the editor raises no
                    // edits; DataChanged is raised once, after it.
                    UpdateUI();
                    FireEvent_DataChanged();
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
