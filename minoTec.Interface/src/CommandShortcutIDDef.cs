/*
 * Adds an integer ID to a command shortcut definition, with a CopyFrom that copies the ID together
 * with the inherited name, text and keys.
 */
using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// Command definition data with an ID for identification
    /// </summary>
    public class CommandShortcutIDDef : CommandShortcutDef
    {
        #region properties
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// This overloads rather than overrides the base CopyFrom, so a call made through a
        /// CommandShortcutDef reference leaves ID unchanged.
        /// </summary>
        public void CopyFrom(CommandShortcutIDDef data)
        {
            if (data != null)
            {
                this.ID = data.ID;
                this.CommandName = data.CommandName;
                this.CommandText = data.CommandText;
                this.ShortcutKey = data.ShortcutKey;
            }
        }
        #endregion

        #region member variables
        /// <summary>
        /// command ID
        /// </summary>
        private int _id;
        #endregion
    }
}
