using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Contains the definition of general command shortcut assignment
    /// </summary>
    public class CommandShortcutDef
    {
        #region properties
        /// <summary>
        /// The command name identifies the action. The display text is separate and may be empty.
        /// </summary>
        public string CommandName
        {
            get { return _commandName; }
            set { _commandName = value; }
        }
        public string CommandText
        {
            get { return _commandText; }
            set { _commandText = value; }
        }
        public Keys ShortcutKey
        {
            get { return _keys; }
            set { _keys = value; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// default constructor
        /// </summary>
        public CommandShortcutDef()
        {
            _commandName = "";
            _commandText = "";
            _keys = Keys.None;
        }
        /// <summary>
        /// constructor to initialize the 2 member variables
        /// </summary>
        /// <param name="commandName"></param>
        /// <param name="keys"></param>
        public CommandShortcutDef(string commandName, Keys keys)
        {
            // The display text stays empty. Only the name and keys are supplied.
            _commandName = commandName;
            _commandText = "";
            _keys = keys;
        }

        /// <summary>
        /// Sets all three fields. Null strings are stored as given.
        /// </summary>
        public CommandShortcutDef(string commandName, string strDisplayText, Keys keys)
        {
            _commandName = commandName;
            _commandText = strDisplayText;
            _keys = keys;
        }
        #endregion
        /// <summary>
        /// copy all data from source to this object
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(CommandShortcutDef data)
        {
            // A null source leaves this object unchanged.
            if (data != null)
            {
                _commandName = data.CommandName;
                _commandText = data.CommandText;
                _keys = data.ShortcutKey;
            }
        }



        /// <summary>
        /// The command name. This is used by the program to identify what kind of action will be
        /// taken when the shortcut is detected.
        /// </summary>
        protected string _commandName;

        /// <summary>
        /// The command text to be displayed
        /// </summary>
        protected string _commandText;

        /// <summary>
        /// The combination of keys for this command shortcut. Use the enum data
        /// System.Windows.Forms.Keys. 
        /// To specify Alt and A, set the value to (Keys.Alt | Keys.A); 
        /// To specify CTRL-B, set the value to (Keys.Control | Keys.B); 
        /// To specify SHIFT-C, set the value to (Keys.Shift | keys.C); 
        /// </summary>
        protected Keys _keys;
    }
}
