/*
 * Manages the application's global hotkeys from one static place. The static constructor builds a
 * GlobalHotkeyManager from the hotkey settings of the AppEnvironment instance. Init then ties the
 * manager to the main window handle and keeps the domain controller. The other methods register,
 * unregister, clear or dispatch hotkeys through that manager. RegisterHotkeys calls
 * s_domainController when a conflict prompt is answered Yes, so Init must come first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using minoTec.Domain.Properties;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public static class AppService
    {
        private static GlobalHotkeyManager  s_hotkeyManager;
        private static IDomainController s_domainController;

        public static GlobalHotkeyManager GlobalHotkeyManager
        {
            get { return s_hotkeyManager; }
        }

        public static IMessageCenter MessageCenter
        {
            get { return SystemEnv.GetInstance().MessageCenter; }
        }

        /// <summary>
        /// Runs once on first use of AppService, creating AppEnvironment if no caller has done so
        /// yet; display names are updated before the manager is built from the same settings
        /// object.
        /// </summary>
        static AppService()
        {
            HotkeySettings settings = AppEnvironment.GetInstance().AppSettings.ScreenCaptureSettings.GlobalHotkeys;
            GlobalHotkeyHelper.UpdateDisplayNames(settings);
            s_hotkeyManager = new GlobalHotkeyManager(settings);
        }

        public static void Init(Form frmMain, IDomainController domainController)
        {
            s_hotkeyManager.SetCurrentMainWindow(frmMain.Handle );
            s_domainController = domainController;
            GlobalHotkeyHelper.UpdateHotkeyActions(domainController);
        }

        /// <summary>
        /// Each pass unregisters everything and tries again, and success returns true. A failure
        /// while another instance is running returns false without prompting. Otherwise the user
        /// sees the conflicts; Yes followed by ConfigGlobalHotkeys returning true loops again, and
        /// any other outcome returns false. Example: first try fails, the user answers Yes and
        /// confirms the dialog, second try succeeds, so the result is true.
        /// </summary>
        public static bool RegisterHotkeys()
        {
            List<GlobalHotkeyItem> vConflicting = new List<GlobalHotkeyItem>();
            
            bool bContinue = true;
            bool bSucceeded = false;
            bool bAnotherInstanceRunning = UtilApp.AnotherInstanceRunning();

            while (bContinue)
            {
                s_hotkeyManager.UnregisterHotkeys();

                if (s_hotkeyManager.RegisterHotkeys(vConflicting))
                {
                    bSucceeded = true;
                    bContinue  = false;
                }
                else
                {
                    if (bAnotherInstanceRunning )
                    {
                        bSucceeded = false;
                        bContinue = false;
                    }
                    else
                    {
                        if (UtilMsgBox.ShowConfirmMsg2TopMost(ConstructConflictingHotkeysMessage(vConflicting)) == DialogResult.Yes &&
                            s_domainController.ConfigGlobalHotkeys())
                        {
                            // Continue
                        }
                        else
                        {
                            bContinue = false;
                        }
                    }

                   
                }

            }
            return bSucceeded;
        }
        public static void ClearHotkeys()
        {
            s_hotkeyManager.ClearHotkeys();
        }

        public static void UnregisterHotkeys()
        {
            s_hotkeyManager.UnregisterHotkeys();
        }

        public static void TryHandleHotkeys(ref Message msg)
        {
            s_hotkeyManager.TryHandleHotkey(ref msg);
        }

        /// <summary>
        /// Builds one line per item as "DisplayName (keys)", for example an item named Capture on
        /// Ctrl+F1 gives "Capture (Ctrl+F1)", and inserts the lines into the resource text; a null
        /// or empty list skips the formatting.
        /// </summary>
        private static string  ConstructConflictingHotkeysMessage(List<GlobalHotkeyItem> items)
        {
            StringBuilder sb = new StringBuilder();

            if (items == null || items.Count <= 0)
            {
                return string.Empty;
            }

            foreach (GlobalHotkeyItem item in items)
            {
                string keyString = ShortcutKeyHelper.GetKeyString(item.Hotkey);
                string lineString = item.DisplayName + " (" + keyString + ")";
                sb.AppendLine(lineString );
            }
            
           
            return string.Format( Resources.AppService_ConflictingGlobalHotkeys, sb.ToString () );
        }       

  }
}
