using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// The settings of command shortcut key
    /// </summary>
    public class ShortcutSettings : System.Collections.Generic.IEnumerable<CommandShortcutDef>
    {
        /// <summary>
        /// Construction
        /// </summary>
        public ShortcutSettings()
        {
            _vItems = new System.Collections.Generic.Dictionary<string, CommandShortcutDef>();
            _vCommands = new List<CommandShortcutDef>();
        }

        /// <summary>
        /// Name lookup. When a name is added twice, it maps to the most recent definition, while
        /// _vCommands keeps both.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, CommandShortcutDef> _vItems;
        /// <summary>
        /// Gets shortcut command collections in intuitive type
        /// </summary>
        private List<CommandShortcutDef> _vCommands;

        /// <summary>
        /// Gets the total number of the collection
        /// </summary>
        public int Count 
        { 
            get 
            {
                // Counts every added definition, including repeats of a name.
                return _vCommands.Count;
            } 
        }

        /// <summary>
        /// Gets the item by index
        /// </summary>
        /// <param name="index">item index</param>
        /// <returns></returns>
        public CommandShortcutDef this[int index] 
        { 
            get 
            {
                return _vCommands[index];
            } 
        }

        /// <summary>
        /// Add an item to collection.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="keys"></param>
        public void AddItem(string name, Keys keys)
        {
            // A new definition is built on each call, so the caller's objects are never shared
            // with this collection.
            CommandShortcutDef def = new CommandShortcutDef(name, keys);
            _vCommands.Add(def);
            // A repeated name does not replace the earlier list entry; only the lookup moves to
            // the new definition.
            if (_vItems.ContainsKey(name))
            {
                _vItems[name] = def;
            }
            else
            {
                _vItems.Add(name, def);
            }
        }

        /// <summary>
        /// Add an item to collection.
        /// </summary>
        /// <param name="name">item name</param>
        /// <param name="displayText">item display text</param>
        /// <param name="keysShortcut">shortcut of keys</param>
        public void AddItem(string name, string displayText, Keys keysShortcut)
        {
            CommandShortcutDef def = new CommandShortcutDef(name, displayText, keysShortcut);
            _vCommands.Add(def);
            if (_vItems.ContainsKey(name))
            {
                _vItems[name] = def;
            }
            else
            {
                _vItems.Add(name, def);
            }
        }

        /// <summary>
        /// Gets the shortcut key by item name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Keys GetShortcutKey(string name)
        {
            // Names never added give Keys.None.
            Keys key = Keys.None;
            if (_vItems.ContainsKey(name))
            {
                key = _vItems[name].ShortcutKey;
            }
            return key;
        }

        /// <summary>
        /// Sets the shortcut key by item name
        /// </summary>
        /// <param name="name">item name</param>
        /// <param name="key">key shortcut key</param>
        public void SetShortcutKey(string name, Keys key)
        {
            // Only the definition the lookup points to is changed, so an earlier list entry with
            // the same name keeps its old key. Unknown names are ignored.
            if (_vItems.ContainsKey(name))
            {
                _vItems[name].ShortcutKey = key;
            }
        }

        /// <summary>
        /// Clear or reset the collection
        /// </summary>
        public void Clear()
        {
            _vItems.Clear();
            _vCommands.Clear();
        }

        /// <summary>
        /// Query if the item has been added.
        /// </summary>
        /// <param name="name">item name</param>
        /// <returns>true or false</returns>
        public bool ContainsShortcut(string name)
        {
            return _vItems.ContainsKey(name);
        }

        /// <summary>
        /// Sets the display text of a command shortcut
        /// </summary>
        /// <param name="name">command name</param>
        /// <param name="commandText">command display text</param>
        public void SetShortcutText(string name, string commandText)
        {
            // Every list entry with this name is updated, unlike SetShortcutKey. The comparison is
            // case-sensitive.
            foreach (CommandShortcutDef item in _vCommands)
            {
                if (item.CommandName.Equals(name))
                {
                    item.CommandText = commandText;
                }
            }
        }

        /// <summary>
        /// Copy data from outside cache
        /// </summary>
        /// <param name="data">object data of source</param>
        public void SetData(List<CommandShortcutDef> data)
        {
            // Null leaves the current contents untouched; otherwise the old contents are dropped
            // before copying.
            if (data == null)
            {
                return;
            }

            this.Clear();
            foreach (CommandShortcutDef item in data)
            {
                this.AddItem(item.CommandName, item.CommandText, item.ShortcutKey);
            }
        }

        /// <summary>
        /// Copy data from source
        /// </summary>
        /// <param name="data">object data of source</param>
        public void CopyFrom(ShortcutSettings data)
        {
            if (data == null)
            {
                return;
            }

            this.Clear();
            foreach (CommandShortcutDef item in data)
            {
                this.AddItem(item.CommandName, item.CommandText, item.ShortcutKey);
            }
        }

        #region IEnumerable<CommandShortcutDef> Members

        /// <summary>
        /// Enumerates in insertion order, repeated names included.
        /// </summary>
        public IEnumerator<CommandShortcutDef> GetEnumerator()
        {
            foreach (CommandShortcutDef item in _vCommands)
            {
                yield return item;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
