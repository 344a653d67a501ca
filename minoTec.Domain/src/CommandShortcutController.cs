using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// A class that provides a collection of command shortcuts,
    /// which contains both the default (right after calling the SetDefaultShortcuts)
    /// and user-customized shortcut keys.
    /// </summary>
    class CommandShortcutController
    {
        /// <summary>
        /// Deep copies of the defaults, owned by this controller so callers can't change them
        /// through the list they passed in.
        /// </summary>
        List<CommandShortcutDef> _vShortcutsDefault;
        /// <summary>
        /// Shared settings object, cleared and rebuilt in place by
        /// UpdateShortcutSettingsWithDefaultValue, so holders of the same reference see the result.
        /// </summary>
        ShortcutSettings _shortcutSettings;

        public CommandShortcutController(ShortcutSettings settings)
        {
            _vShortcutsDefault = new List<CommandShortcutDef>();
            _shortcutSettings = settings;
        }

        /// <summary>
        /// Resets with given command shortcuts list, which describes the default
        /// shortcut key for each command (if any).
        /// </summary>
        /// <param name="vShortcuts">A list of command shortcuts. The command name must be unique.</param>
        public void SetDefaultShortcuts(List<CommandShortcutDef> vShortcuts)
        {
            //
            // clear the default shortcut controller
            //
            _vShortcutsDefault.Clear();

            // A null list leaves no defaults and skips the settings rebuild, so the current
            // settings keep their entries.
            if(vShortcuts==null)
            {
                return;
            }

            //
            // add command shortcuts (deep copy)
            //
            foreach (var item in vShortcuts)
            {
                var newItem = new CommandShortcutDef();
                newItem.CopyFrom(item);
                _vShortcutsDefault.Add(newItem);
            }

            //
            // update settings with 'default' values
            //
            UpdateShortcutSettingsWithDefaultValue();
        }

        /// <summary>
        /// Gets the default shortcut keys for all commands.
        /// </summary>
        /// <returns>The list of default shortcuts.</returns>
        public List<CommandShortcutDef> GetDefaultShortcuts()
        {
            // Returns copies so callers can edit the result without changing the stored defaults.
            var ret = new List<CommandShortcutDef>();
            foreach(var item in _vShortcutsDefault)
            {
                var itemNew = new CommandShortcutDef();
                itemNew.CopyFrom(item);
                ret.Add(itemNew);
            }

            return ret;
        }

        /// <summary>
        /// Gets shortcuts (including both the default and user-customized shortcuts). If no customized shortcut
        /// key has been defined for the given command, the default shortcut key is used.
        /// </summary>
        public List<CommandShortcutDef> GetShortcuts()
        {
            var ret = new List<CommandShortcutDef>();
            // The settings hold the merged result (a custom key if one was saved, else the
            // default), so this just copies them out.
            foreach (var item in _shortcutSettings)
            {
                var itemNew = new CommandShortcutDef();
                itemNew.CopyFrom(item);
                ret.Add(itemNew);
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds the settings from the default list, keeping any key already saved for a command
        /// of the same name. Commands that are no longer in the defaults are dropped.
        /// </summary>
        public void UpdateShortcutSettingsWithDefaultValue()
        {
            //
            // back up the current shortcut settings
            //
            var settingsBackup = new ShortcutSettings();
            // The backup is needed because the next line clears the only source of the customized
            // keys.
            settingsBackup.CopyFrom(_shortcutSettings);

            _shortcutSettings.Clear();

            //
            // fillin the shortcut combos
            //
            foreach (var item in _vShortcutsDefault)
            {
                Keys key = item.ShortcutKey;

                // if there is shortcut customization data in the save setting items, use it.
                if (settingsBackup.ContainsShortcut(item.CommandName))
                {
                    key = settingsBackup.GetShortcutKey(item.CommandName);
                }

                // Order follows the default list, not the previous settings.
                _shortcutSettings.AddItem(item.CommandName, item.CommandText, key);
            }
        }
    }
}
