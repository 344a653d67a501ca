/*
 * Keeps WinForms radio buttons keyed by an integer id, so callers can check one button by its id
 * and read back which id is checked, whatever containers the buttons sit in.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class RadioButtonGroup
    {
        protected Dictionary<int, RadioButton> _vButtons;

        public RadioButtonGroup()
        {
            _vButtons = new Dictionary<int, RadioButton>();
        }

        /// <summary>
        /// Re-adding an existing id replaces the stored button, and the old button is no longer
        /// managed by the group.
        /// </summary>
        public virtual void AddButton(RadioButton button, int id)
        {
            if (_vButtons.ContainsKey(id)) _vButtons[id] = button;
            else _vButtons.Add(id, button);
        }

        /// <summary>
        /// An id that is not in the group leaves every button unchecked.
        /// </summary>
        public virtual void SelectButtonByID(int id)
        {
            foreach (KeyValuePair<int, RadioButton> pair in _vButtons)
                pair.Value.Checked = (pair.Key == id);
        }

        public virtual void SelectButtonByID(int id, bool bChecked)
        {
            foreach (KeyValuePair<int, RadioButton> pair in _vButtons)
                if (pair.Key == id) pair.Value.Checked = bChecked;
        }

        /// <summary>
        /// Returns the key of the first checked button in dictionary enumeration order, or -1 when
        /// none is checked, so a button stored under -1 cannot be told apart from no selection.
        /// </summary>
        public int GetSelectedButtonID()
        {
            int res = -1;
            foreach (KeyValuePair<int, RadioButton> pair in _vButtons)
                if (pair.Value.Checked)
                {
                    res = pair.Key;
                    break;
                }

            return res;
        }

        public void Clear()
        {
            _vButtons.Clear();
        }
    }
}
