/*
 * User control that edits one shortcut key: three modifier check boxes plus a drop-down list of
 * the keys from ShortcutKeyHelper.GetSupportedKeys. SetData loads a KeyData copy and pushes it
 * into the controls with _changedByCode set, so the control handlers ignore those changes. Edits
 * by the user are read back into the KeyData and announced through DataChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class ShortcutKeysEditor : UserControl
    {
        KeyData _data;
        /// <summary>
        /// Set while UpdateUI writes to the controls, so OnControlStatusChanged does not read
        /// half-updated controls or raise DataChanged.
        /// </summary>
        bool _changedByCode;
        // Stored items for easier manipulation
        ComboDropList _comboDroplistKey;    // helper class for efficiency

        // key description list !!VERY IMPORTANT, because it specifies what key we suppot here
        List<KeyText> _vKeyTexts;

        public event EventHandler DataChanged;

        #region Construction / Destruction

        public ShortcutKeysEditor()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills cboxKeys, which only exists
            // from then on.
            InitMembers();
        }

        void InitMembers()
        {
            _data = new KeyData();
            _changedByCode = false;

            _vKeyTexts = ShortcutKeyHelper.GetSupportedKeys();

            // special control treatment
            _comboDroplistKey = new ComboDropList();
            _comboDroplistKey.Init(cboxKeys);
            int numKeys = _vKeyTexts.Count;
            // Item i in the combo matches entry i in _vKeyTexts, so the list order defines the
            // drop-down order.
            for (int i = 0; i < numKeys; i++)
            {
                _comboDroplistKey.AddItem(i, _vKeyTexts[i].Text);
            }
        }

        #endregion

        #region Public Functions

        public void SetData(Keys keys)
        {
            KeyData data = UtilKeyboard.FromKeyToData(keys);
            _data.CopyFrom(data);
            UpdateUI();
        }

        public void SetData(KeyData data)
        {
            _data.CopyFrom(data);
            UpdateUI();
        }

        public Keys GetKey()
        {
            return UtilKeyboard.FromDataToKey(_data);
        }

        public void GetData(KeyData data)
        {
            // A null argument is ignored and nothing is copied.
            data?.CopyFrom(_data);
        }

        #endregion

        #region Helper Function

        void UpdateUI()
        {
            // The old flag is saved and restored in finally, so a nested call or an exception
            // cannot leave handlers suppressed.
            bool saveChanged = _changedByCode;
            _changedByCode = true;
            try
            {
                chboxControl.Checked = _data.HasControlKey;
                chboxAlt.Checked = _data.HasAltKey;
                chboxShift.Checked = _data.HasShiftKey;

                string normalKey = ShortcutKeyHelper.GetTextForNormalKey(_data.NormalKey);
                // The selection is made by key text; changing it raises SelectedIndexChanged,
                // which the flag above makes the handler ignore.
                _comboDroplistKey.CurrentItemString = normalKey;
            }
            finally 
            {
                _changedByCode = saveChanged;
            }
        }

        void CollectDataFromUI()
        {
            _data.HasControlKey = chboxControl.Checked;
            _data.HasAltKey = chboxAlt.Checked;
            _data.HasShiftKey = chboxShift.Checked;
            string normalKeyString = _comboDroplistKey.CurrentItemString;
            // The key is taken back from the selected text, so it round-trips only for texts that
            // ShortcutKeyHelper maps both ways.
            _data.NormalKey = ShortcutKeyHelper.GetNormalKeysFromString(normalKeyString);
        }

        void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged.Invoke(this, new EventArgs());
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                _data.Clear();
                UpdateUI();
                // Raised by hand here because UpdateUI's guard suppresses the handlers that would
                // otherwise raise it.
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void OnControlStatusChanged(object sender, EventArgs e)
        {
            try
            {
                // Only changes made by the user are collected; any one of the four controls
                // changing rereads all of them.
                if (!_changedByCode)
                {
                    CollectDataFromUI();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
        #endregion
    }
}
