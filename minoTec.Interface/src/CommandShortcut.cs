using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace minoTec.Interface
{
    /// <summary>
    /// Assign a shortcut key to a menu item
    /// </summary>
    public class CommandShortcut
    {
        #region properties
        /// <summary>
        /// Links a menu item to a shortcut key. The menu item is referenced, not owned, and
        /// defaults to null.
        /// </summary>
        public ToolStripMenuItem MenuItem
        {
            get { return _menuItem; }
            set { _menuItem = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// The key is a Keys bit combination of modifiers OR a key code, for example Keys.Control |
        /// Keys.A.
        /// </summary>
        public Keys ShortcutKey
        {
            get { return shortcutKey; }
            set { shortcutKey = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        public CommandShortcut()
        {
            // No shortcut by default. The name is left null, unlike the text, which is set to
            // empty.
            _menuItem = null;
            _text = "";
            shortcutKey = Keys.None;

        }
        #endregion

        /// <summary>
        /// the menu item to be used for shortcut assignment
        /// </summary>
        private ToolStripMenuItem _menuItem;
        /// <summary>
        /// the text to be displayed
        /// </summary>
        private string _text;
        /// <summary>
        /// the shortcut key.  See System.Windows.Forms.Keys
        /// For example, to specify Alt-A, use Keys.Alt and Keys.A 
        /// For example, to specify Shift-A, use Keys.Shift and Keys.A 
        /// For example, to specify Ctrl-A, use Keys.Control and Keys.A 
        /// </summary>
        private Keys shortcutKey;
        /// <summary>
        /// command to be executed
        /// </summary>
        private string _name;
    }
}
