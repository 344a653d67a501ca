/*
 * Keeps the static tables behind global hotkeys: a localized display name, a default binding and a
 * callback for each GlobalHotkeyType. The static constructor loads names from Resources and builds
 * a default HotkeySettings whose items have no modifier and Keys.None. The public methods copy
 * those defaults into caller-owned settings, add items that a saved settings object lacks, and
 * stamp display names onto items. Callbacks stay empty until UpdateHotkeyActions binds them to a
 * domain controller, and GetActionForHotkey returns null for every type before then. Names are
 * read from Resources when loaded, so after a culture change UpdateHotkeyNamesInCurrentCulture and
 * then UpdateDisplayNames must both run before settings items show the new text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
	/// <summary>
	/// Summary for GlobalHotkeyHelper
	/// </summary>
	internal static class GlobalHotkeyHelper
	{
		#region Static class members
        /// <summary>
        /// Display name per hotkey type, filled in the static constructor and overwritten by
        /// UpdateHotkeyNamesInCurrentCulture.
        /// </summary>
        private static Dictionary<GlobalHotkeyType, string> s_names = new Dictionary<GlobalHotkeyType, string>();
        /// <summary>
        /// Template that is only passed to CopyFrom or copied item by item, never returned itself,
        /// so callers work on their own settings objects.
        /// </summary>
        private static HotkeySettings s_defaultHotkeys;
        /// <summary>
        /// Callbacks keyed by hotkey type; empty until UpdateHotkeyActions runs.
        /// </summary>
        private static Dictionary<GlobalHotkeyType, SimpleAction> s_actions = new Dictionary<GlobalHotkeyType, SimpleAction>();

        static GlobalHotkeyHelper()
        {
            // display names
            s_names.Add(GlobalHotkeyType.ScreenCaptureEntireScreen, Resources.GlobalHotkeysHelper_CaptureEntireScreen);
            s_names.Add(GlobalHotkeyType.ScreenCaptureRegion, Resources.GlobalHotkeysHelper_CaptureRegion);
            s_names.Add(GlobalHotkeyType.ScreenCaptureFixedRegion, Resources.GlobalHotkeysHelper_CaptureFixedRegion);
            s_names.Add(GlobalHotkeyType.ScreenCaptureWindow, Resources.GlobalHotkeysHelper_CaptureWindow);
            s_names.Add(GlobalHotkeyType.ScreenCaptureClipboard, Resources.GlobalHotkeysHelper_CaptureToClipboard);

            s_names.Add(GlobalHotkeyType.ScreenCaptureDelayed, Resources.GlobalHotkeysHelper_DelayedCapture);
            s_names.Add(GlobalHotkeyType.ScreenCaptureRepeatLast, Resources.GlobalHotkeysHelper_RepeatCapture);

            // default settings
            s_defaultHotkeys = new HotkeySettings();
            // Each default has no modifier and Keys.None, so the defaults carry no key.
            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureEntireScreen, false, false, false, Keys.None);
            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureRegion, false, false, false, Keys.None);
            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureFixedRegion, false, false, false, Keys.None);
            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureWindow, false, false, false, Keys.None);
            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureClipboard, false, false, false, Keys.None);

            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureDelayed, false, false, false, Keys.None);
            AddItem(s_defaultHotkeys, GlobalHotkeyType.ScreenCaptureRepeatLast, false, false, false, Keys.None);

            // default actions
            s_actions = new Dictionary<GlobalHotkeyType,SimpleAction>();
        }

        public static void UpdateHotkeyNamesInCurrentCulture()
        {
            // Indexer assignment overwrites the existing entry, where Add would throw on a key
            // already present. Only this table changes: items that already hold a DisplayName keep
            // the old text until UpdateDisplayNames runs.
            s_names[GlobalHotkeyType.ScreenCaptureEntireScreen] = Resources.GlobalHotkeysHelper_CaptureEntireScreen;
            s_names[GlobalHotkeyType.ScreenCaptureRegion] = Resources.GlobalHotkeysHelper_CaptureRegion;
            s_names[GlobalHotkeyType.ScreenCaptureFixedRegion] = Resources.GlobalHotkeysHelper_CaptureFixedRegion;
            s_names[GlobalHotkeyType.ScreenCaptureWindow] = Resources.GlobalHotkeysHelper_CaptureWindow;
            s_names[GlobalHotkeyType.ScreenCaptureClipboard] = Resources.GlobalHotkeysHelper_CaptureToClipboard;

            s_names[GlobalHotkeyType.ScreenCaptureDelayed] = Resources.GlobalHotkeysHelper_DelayedCapture;
            s_names[GlobalHotkeyType.ScreenCaptureRepeatLast] = Resources.GlobalHotkeysHelper_RepeatCapture;
        }

        public static string GetDisplayName(GlobalHotkeyType type)
        {
            // Returns an empty string rather than null for a type with no entry.
            string displayName = "";

            if (s_names.ContainsKey(type))
            {
                displayName = s_names[type];
            }

            return displayName;
        }
        
        public static void InitWithDefaultHotkeys(HotkeySettings data)
        {
            if (data == null)
                return;

            // Overwrites data with the defaults but stamps no display names, unlike
            // GetDefaultHotkeysCopy, which calls UpdateDisplayNames after copying.
            data.CopyFrom(s_defaultHotkeys);
        }

        /// <summary>
        /// If new hotkeys are added in new version, exisiting hotkeys need to be checked and update
        /// to update display name instead, UpdateDisplayNames can be used
        /// </summary>
        public static void CheckAgainstDefaultHotkeys(HotkeySettings data)
        {
            if (data == null)
                return;

            // Only types absent from data get an item; items already present keep their key
            // bindings. Each addition is a new GlobalHotkeyItem built from the default, so
            // template items are not shared with data.
            foreach (GlobalHotkeyItem item in s_defaultHotkeys)
            {
                if (!data.ContainItem(item.GlobalHotkeyType))
                {
                    GlobalHotkeyItem copy = new GlobalHotkeyItem(item);
                    data.AddItem(copy);
                }
            }
        }

        public static void UpdateDisplayNames(HotkeySettings data)
        {
            if (data == null)
                return;

            foreach (GlobalHotkeyItem item in data)
            {
                // Every item is renamed from the table, getting an empty string for a type the
                // table lacks.
                item.DisplayName = GetDisplayName(item.GlobalHotkeyType);
            }
        }

        public static HotkeySettings GetDefaultHotkeysCopy()
        {
            HotkeySettings hotkeys = new HotkeySettings();
            hotkeys.CopyFrom(s_defaultHotkeys);
            // Names are stamped on the copy only, so it is ready for display on return.
            UpdateDisplayNames(hotkeys);
            return hotkeys;
        }

        public static void UpdateHotkeyActions(IDomainController domainController)
        {
            // Clearing first lets this run again with another controller, since Add throws on a
            // key already present. Each entry is a delegate bound to that controller instance,
            // which stays referenced here until the next call.
            s_actions.Clear();
            s_actions.Add(GlobalHotkeyType.ScreenCaptureEntireScreen, domainController.CaptureEntireScreen);
            s_actions.Add(GlobalHotkeyType.ScreenCaptureRegion, domainController.CaptureScreenRegion);
            s_actions.Add(GlobalHotkeyType.ScreenCaptureFixedRegion, domainController.CaptureScreenFixedRegion);
            s_actions.Add(GlobalHotkeyType.ScreenCaptureWindow, domainController.CaptureScreenWindow);
            s_actions.Add(GlobalHotkeyType.ScreenCaptureClipboard, domainController.CaptureScreenRegionToClipboard);
            s_actions.Add(GlobalHotkeyType.ScreenCaptureDelayed, domainController.DelayedCapture);
            s_actions.Add(GlobalHotkeyType.ScreenCaptureRepeatLast, domainController.CaptureScreenRepeatLast);
        }

        public static SimpleAction GetActionForHotkey(GlobalHotkeyType type)
        {
            // Null when UpdateHotkeyActions has not run or did not bind the type; TryHandleHotkey
            // treats null as not handled.
            SimpleAction action = null;

            if (s_actions.ContainsKey(type))
            {
                action = s_actions[type];
            }

            return action;
        }
        #endregion

        #region Private methods
        private static void AddItem(HotkeySettings items, GlobalHotkeyType hotkeyType, bool controlKey, bool altKey, bool shiftKey, Keys normalKey)
        { 
            // Builds one default item from the given flags and appends it to items; used by the
            // static constructor.
            GlobalHotkeyItem newItem = new GlobalHotkeyItem();
            newItem.GlobalHotkeyType = hotkeyType;
            newItem.Hotkey.HasControlKey = controlKey;
            newItem.Hotkey.HasAltKey = altKey;
            newItem.Hotkey.HasShiftKey = shiftKey;
            newItem.Hotkey.NormalKey = normalKey;
            items.AddItem(newItem);
        }
        #endregion
    }
}
