/*
 * Makes a set of ToolStripButtons behave like radio buttons. Each button is registered under an
 * integer id. Clicking a button, or selecting it from code by button or id, checks it, unchecks
 * every other registered button and raises SelectedButtonChanged. Lookups in both directions scan
 * the dictionary, and -1 means no button, so ids are expected to be non-negative.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Utility
{
    public class ButtonGroupController
    {
        #region Constructor
        public ButtonGroupController()
        {
            _buttons = new Dictionary<int, ToolStripButton>();
        }
        #endregion

        #region Public Methods and Properties
        public bool AddButton(int id, ToolStripButton btn)
        {
            if (btn == null)
                return false;

            // An existing id is overwritten by the new button.
            _buttons[id] = btn;
            btn.Click += new EventHandler(OnButtonClick);

            return true;
        }
        public bool RemoveButton(ToolStripButton btn)
        {
            bool succeeded = false;
            int id = FindButtonID(btn);
            // FindButtonID returns -1 for an unregistered button, and any negative id is treated
            // as not found.
            if (id >= 0)
            {
                // A new delegate instance removes the handler because delegate equality compares
                // target and method.
                btn.Click -= new EventHandler(OnButtonClick);
                _buttons.Remove(id);
                succeeded = true;
            }
            return succeeded;
        }
        public void Clear()
        {
            foreach (ToolStripButton btn in _buttons.Values)
            {
                if (btn != null)
                {
                    btn.Click -= new EventHandler(OnButtonClick);
                }
            }
            _buttons.Clear();
        }
        public void ClickOnButton(ToolStripButton btn)
        {
            // An unregistered button, or the null returned for an unknown id, changes nothing and
            // raises no event.
            if (FindButtonID(btn) < 0)
                return;
            
            foreach (KeyValuePair<int, ToolStripButton> obj in _buttons)
            {
                if (obj.Value != null)
                {
                    if (obj.Value == btn)
                    {
                        obj.Value.Checked = true;
                    }
                    else
                    {
                        obj.Value.Checked = false;
                    }
                }
            }

            // Raised even when the button was already the checked one.
            FireSelectedButtonChangedEvent();
        }
        public void ClickOnButton(int idButton)
        {
            ToolStripButton btn = FindButtonByID(idButton);
            ClickOnButton(btn);
        }
        public int Count
        {
            get { return _buttons.Count; }
        }
        public int CurrentPushedButton
        {
            get
            {
                // Returns the id of the first checked button in dictionary order, or -1 if none is
                // checked.
                foreach (KeyValuePair<int, ToolStripButton> obj in _buttons)
                {
                    if (obj.Value == null)
                        continue;

                    if (obj.Value.Checked)
                    {
                        return obj.Key;
                    }
                }
                return -1;
            }
            set
            {
                // Goes through ClickOnButton, so setting it from code also raises
                // SelectedButtonChanged.
                ClickOnButton(value);
            }
        }
        #endregion

        #region Build-in event
        public event EventHandler SelectedButtonChanged;
        #endregion

        #region Variables
        Dictionary<int, ToolStripButton> _buttons;
        #endregion

        #region Private methods
        int FindButtonID(ToolStripButton btn)
        {
            foreach (KeyValuePair<int, ToolStripButton> obj in _buttons)
            {
                if (obj.Value == btn)
                {
                    return obj.Key;
                }
            }
            return -1;
        }
        ToolStripButton FindButtonByID(int id)
        {
            if (_buttons.ContainsKey(id))
            {
                return _buttons[id];
            }
            return null;
        }
        void FireSelectedButtonChangedEvent()
        {
            if (SelectedButtonChanged != null)
            {
                EventArgs e = new EventArgs();
                SelectedButtonChanged(this, e);
            }
        }
        void OnButtonClick(object sender, EventArgs e)
        {
            // Every registered button's Click ends here, so a user click applies the same
            // exclusive check as ClickOnButton.
            ClickOnButton((ToolStripButton)sender);
        }
        #endregion
    }
}
