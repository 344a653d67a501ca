/*
 * Describes one global hotkey: its type, a display name and the key combination as KeyData. Both
 * constructors create their own KeyData, so the copy constructor and CopyFrom copy key data into
 * it instead of sharing the source's object.
 */
using minoTec.Interface.Properties;
using System.Resources;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Imaging;

namespace minoTec.Interface
{
    /// <summary>
    /// Individual global hotkey item.
    /// </summary>
    public class GlobalHotkeyItem
    {
        private GlobalHotkeyType _type;
        string _displayName = string.Empty;
        private KeyData _hotkey;

        #region Properties

        public GlobalHotkeyType GlobalHotkeyType
        {
            get { return _type; }
            set { _type = value; }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public KeyData Hotkey
        {
            get { return _hotkey; }
            set { _hotkey = value; }
        }

        #endregion

        public GlobalHotkeyItem()
        {
            _hotkey = new KeyData();
        }

        public GlobalHotkeyItem(GlobalHotkeyItem data)
        {
            _hotkey = new KeyData();
            // A null source gives an item with the default type, an empty display name and a new
            // KeyData, the same as the parameterless constructor.
            if (data != null)
            {
                this.GlobalHotkeyType = data.GlobalHotkeyType;
                this.DisplayName = data.DisplayName;
                this.Hotkey.CopyFrom(data.Hotkey);
            }
        }

        public void CopyFrom(GlobalHotkeyItem data)
        {
            if (data != null)
            {
                this.GlobalHotkeyType = data.GlobalHotkeyType;
                this.DisplayName = data.DisplayName;
                this.Hotkey.CopyFrom(data.Hotkey);
            }
        }
    }
}
