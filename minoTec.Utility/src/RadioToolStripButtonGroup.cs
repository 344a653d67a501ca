/*
 * Applies the same id-to-button scheme to tool strip buttons, whose Checked states this class
 * keeps exclusive. PressButton adds a way in from a button instance: FindButtonID looks up the
 * button's id, and SelectButtonByID then checks that button and unchecks the rest.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class RadioToolStripButtonGroup
    {
        protected Dictionary<int, ToolStripButton> _vButtons;

        public RadioToolStripButtonGroup()
        {
            _vButtons = new Dictionary<int, ToolStripButton>();
        }

        /// <summary>
        /// Re-adding an existing id replaces the stored button, and the old one is left unmanaged.
        /// </summary>
        public virtual void AddButton(ToolStripButton button, int id)
        {
            if (_vButtons.ContainsKey(id)) _vButtons[id] = button;
            else _vButtons.Add(id, button);
        }

        public virtual void SelectButtonByID(int id)
        {
            foreach (KeyValuePair<int, ToolStripButton> pair in _vButtons)
                pair.Value.Checked = (pair.Key == id);
        }

        public virtual void SelectButtonByID(int id, bool bChecked)
        {
            foreach (KeyValuePair<int, ToolStripButton> pair in _vButtons)
                if (pair.Key == id) pair.Value.Checked = bChecked;
        }

        public void PressButton(ToolStripButton button)
        {
            if (button != null)
            {
                int id = FindButtonID(button);
                // A button that is not in the group, or one stored under a negative id, is
                // ignored.
                if (id >= 0) SelectButtonByID(id);
            }
        }

        public int GetSelectedButtonID()
        {
            int res = -1;
            foreach (KeyValuePair<int, ToolStripButton> pair in _vButtons)
                if (pair.Value.Checked)
                {
                    res = pair.Key;
                    break;
                }

            return res;
        }

        /// <summary>
        /// Searches linearly by reference; if one button is stored under several ids, the first one
        /// enumerated wins, and -1 means not found.
        /// </summary>
        public int FindButtonID(ToolStripButton button)
        {
            int id = -1;
            foreach (KeyValuePair<int, ToolStripButton> pair in _vButtons)
                if (pair.Value == button)
                {
                    id = pair.Key;
                    break;
                }
            return id;
        }

        public void Clear()
        {
            _vButtons.Clear();
        }
    }
}
