/*
 * Registers the hotkeys of one HotkeySettings object system-wide for a given window and maps
 * incoming WM_HOTKEY messages back to their callbacks. Each successful registration gets an id
 * from a counter and is recorded in a dictionary from id to item. TryHandleHotkey looks the
 * message's id up there and runs the callback GlobalHotkeyHelper holds for that item's type.
 * SetCurrentMainWindow must come before RegisterHotkeys, since registration uses the stored window
 * handle, and ClearHotkeys unregisters everything and returns the manager to its initial state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Native;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
	/// <summary>
    /// System wide hotkeys
	/// </summary>
	public class GlobalHotkeyManager
	{
		#region Class members
        private HotkeySettings _hotkeys;
        private IntPtr _hWndMain; // external main window for receiving and handling hotkey messages
        /// <summary>
        /// Last id handed out; after a Reset the first id is 1 because the counter is
        /// pre-incremented.
        /// </summary>
        private int _nextHotkeyIndex;

        // details about registered hotkeys, id -> global hotkey item
        private Dictionary<int, GlobalHotkeyItem> _registeredHotkeys;
		#endregion

		#region Construction and disposing
        public GlobalHotkeyManager(HotkeySettings hotkeys)
		{
            // Kept by reference, so items added to or changed in this settings object are seen by
            // the next RegisterHotkeys.
            _hotkeys = hotkeys;

            _registeredHotkeys = new Dictionary<int, GlobalHotkeyItem>();
		}
		#endregion

        #region Public methods
        public void SetCurrentMainWindow(IntPtr hWndMain)
        {
            // Reset zeroes the handle and empties the id map and counter without calling
            // UnregisterHotKey; ClearHotkeys is the path that unregisters first.
            Reset();

            _hWndMain = hWndMain;
        }

        public void ClearHotkeys()
        {
            foreach (int id in _registeredHotkeys.Keys)
            {
                // Uses the current handle, which is why this loop runs before Reset sets it to
                // zero.
                NativeProxy.UnregisterHotKey(_hWndMain, id);
            }

            Reset();
        }

        public void UnregisterHotkeys()
        {
            // Unlike ClearHotkeys, this keeps the id map, the counter and the window handle.
            foreach (int id in _registeredHotkeys.Keys)
            {
                NativeProxy.UnregisterHotKey(_hWndMain, id);
            }
        }

        public bool RegisterHotkeys(List<GlobalHotkeyItem> conflictingItems)
        {
            bool success = false;

            // The caller's list is emptied and refilled, so on return it holds only this call's
            // failures. Items with an empty hotkey are skipped and never count as conflicts.
            conflictingItems.Clear();
            foreach (GlobalHotkeyItem item in _hotkeys)
            {
                if (item.Hotkey.IsEmpty)
                    continue;

                if (!RegisterHotkey(item))
                {
                    conflictingItems.Add(item);
                }
            }

            // True only when every non-empty item registered; three items with one failure return
            // false, with that one item in the list.
            if (conflictingItems.Count <= 0)
            {
                success = true;
            }

            return success;
        }
        
        public bool TryHandleHotkey(ref Message msg)
        {
            const int WM_HOTKEY = 0x0312;

            bool handled = false;

            if (msg.Msg == WM_HOTKEY)
            {
                // For WM_HOTKEY, wParam carries the id passed at registration.
                Int32 wParam = msg.WParam.ToInt32();
                GlobalHotkeyItem item = GetRegisteredHotkey(wParam);
                if (item == null)
                    return false;

                SimpleAction action = GlobalHotkeyHelper.GetActionForHotkey(item.GlobalHotkeyType);
                if (action == null)
                    return false;

                // The callback's own return value becomes the result, so a callback returning
                // false leaves the message unhandled.
                handled = action();
            }

            return handled;
        }
        #endregion

        #region Private methods
        private void Reset()
        {
            // Together with the cleared counter, the next registration starts again at id 1.
            _hWndMain = IntPtr.Zero;

            _registeredHotkeys.Clear();
            _nextHotkeyIndex = 0;
        }

        private int GetNextHotkeyIndex()
        {
            return ++_nextHotkeyIndex;
        }

        private bool RegisterHotkey(GlobalHotkeyItem hotkey)
        {
            bool success = false;

            // The id is consumed even when registration fails: if the second of three items fails,
            // the map holds ids 1 and 3.
            int hotkeyId = ++_nextHotkeyIndex;
            if (NativeProxy.RegisterHotkey(_hWndMain, hotkeyId, hotkey.Hotkey))
            {
                _registeredHotkeys.Add(hotkeyId, hotkey);
                success = true;
            }

            return success;
        }

        private GlobalHotkeyItem GetRegisteredHotkey(int id)
        {
            GlobalHotkeyItem item = null;

            if (_registeredHotkeys.ContainsKey(id))
            {
                item = _registeredHotkeys[id];
            }

            return item;
        }

        private void ResetConflictingHotkeys(List<GlobalHotkeyItem> items)
        {
            if (items == null || items.Count <= 0)
                return;

            foreach (GlobalHotkeyItem item in items)
            {
                _hotkeys.ResetItem(item.GlobalHotkeyType);
            }
        }
        #endregion
	}
}
