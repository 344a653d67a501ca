/*
 * Runs the import, export and reset flows for application settings through modal dialogs owned by
 * the given window. Import and reset both snapshot the global hotkeys before changing anything, so
 * hotkeys are re-registered afterwards only when they differ. Both then save all settings and
 * raise the recent-colors and config-changed events. Export remembers the open-folder choice in
 * the stored settings and can open the exported file's folder. Reset can export first and goes
 * ahead only if that export is confirmed.
 */
using System;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Editor;
using minoTec.Domain.Properties;
using System.Windows.Forms;

namespace minoTec.Domain
{
    internal class ImportExportSettingsController
    {
        public ImportExportSettingsController(IWin32Window owner, AppEnvironment env, IFileService sysService, CommandShortcutController shortcutController)
        {
            _owner = owner;
            _env = env;
            _sysService = sysService;
            _shortcutController = shortcutController;
        }

        public bool ImportSettings()
        {
            bool result = false;

            // The copy is taken before the dialog runs because the import may change the live
            // settings that the later comparison reads.
            HotkeySettings globalHotkeys = new HotkeySettings();
            globalHotkeys.CopyFrom(_env.AppSettings.ScreenCaptureSettings.GlobalHotkeys);

            using (FormImportSettings form = new FormImportSettings(_env, _sysService))
            {
                var dlgResult = form.ShowDialog(_owner);
                if (dlgResult == DialogResult.OK)
                {
                    ApplyNewSettings(globalHotkeys);
                    NotifyChanges();
                    UtilMsgBox.ShowInfoMsg(form.ImportResultMessage);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Passing false for showResult suppresses only the result message box; the folder option
        /// is still saved and honoured. Returns true only when the dialog ends with OK.
        /// </summary>
        public bool ExportSettings(bool showResult = true)
        {
            bool result = false;
            string fileName = ConstuctExportFileName();

            using (FormExportSettings form = new FormExportSettings(_env, _sysService, fileName))
            {
                form.OpenFolderAfterExport = _env.AppSettings.ImportExportSettings.OpenFolderAfterExporting;
                var dlgResult = form.ShowDialog(_owner);

                if (dlgResult == DialogResult.OK)
                {
                    if (showResult)
                    {
                        UtilMsgBox.ShowInfoMsg(form.ExportResultMessage);
                    }

                    //保存是否打完打开文件夹的选项
                    if (_env.AppSettings.ImportExportSettings.OpenFolderAfterExporting != form.OpenFolderAfterExport)
                    {
                        // The settings are saved only when this option changed, so an unchanged
                        // export writes nothing.
                        _env.AppSettings.ImportExportSettings.OpenFolderAfterExporting = form.OpenFolderAfterExport;
                        _env.SaveSettings();
                    }

                    if (form.OpenFolderAfterExport)
                    {
                        string exportFile = form.ExportFile;
                        string expFolder = System.IO.Path.GetDirectoryName(exportFile);
                        UtilProcess.OpenFileExplorer(expFolder, exportFile);
                    }
                    result = true;
                }
            }

            return result;
        }

        public bool ResetSettings()
        {
            bool result = false;
            HotkeySettings globalHotkeys = new HotkeySettings();
            globalHotkeys.CopyFrom(_env.AppSettings.ScreenCaptureSettings.GlobalHotkeys);

            // Yes exports a backup first and resets only if that export dialog is confirmed. No
            // resets without exporting. Cancel or any other answer leaves everything unchanged and
            // returns false.
            DialogResult resResult = UtilMsgBox.ShowConfirmMsg3(Resources.ImportExportSettingsController_ResetConfirm);
            switch (resResult)
            {
                case DialogResult.Yes:
                    if (ExportSettings(false))
                    {
                        InternalResetSettings(globalHotkeys);
                        result = true;
                    }
                    break;
                case DialogResult.No:
                    InternalResetSettings(globalHotkeys);
                    result = true;
                    break;
                case DialogResult.Cancel:
                    result = false;
                    break;
                default:
                    break;
            }
            return result;
        }

        #region private methods

        /// <summary>
        /// Uses the service's current save folder, or the user's Personal folder when that is null
        /// or empty. The file name is "Settings-", a timestamp from GetTimestampStringYMD, and the
        /// .ipdsettings extension.
        /// </summary>
        private string ConstuctExportFileName()
        {
            string folder = _sysService.CurrentSaveFolder;
            if (String.IsNullOrEmpty(folder))
            {
                folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            string time = UtilConverter.GetTimestampStringYMD(DateTime.Now);
            string file = "Settings-" + time + ".ipdsettings";
            return System.IO.Path.Combine(folder, file);
        }

        /// <summary>
        /// Order matters here. The environment is reset before the hotkey comparison reads its new
        /// values, and SaveAll runs before NotifyChanges, so listeners are told only after the
        /// reset settings are saved.
        /// </summary>
        private void InternalResetSettings(HotkeySettings originalGlobalHotkeys)
        {
            _env.Reset();
            _env.DashCollections.TriggerEvent_DataChanged();
            SystemEnv.GetInstance().ClearRecentColors();

            //更新快捷键设置
            _shortcutController.UpdateShortcutSettingsWithDefaultValue();

            //清除默认的水印图片
            WatermarkSampleImageHelper.DeleteWatermarkSampleImageFiles();

            if (!HotkeySettings.Equals(originalGlobalHotkeys, _env.AppSettings.ScreenCaptureSettings.GlobalHotkeys))
            {
                /*如果Hotkey改变，才重新注册Hotkey*/
                AppService.RegisterHotkeys();
            }
            _env.SaveAll();
            NotifyChanges();
        }

        /// <summary>
        /// Called after a successful import. Unlike the reset path, it does not notify listeners
        /// itself, so ImportSettings calls NotifyChanges afterwards. Recent colors are pushed from
        /// the imported layout into SystemEnv.
        /// </summary>
        private void ApplyNewSettings(HotkeySettings originalGlobalHotkeys)
        {
            //更新
            _env.DashCollections.TriggerEvent_DataChanged();
            SystemEnv.GetInstance().SetRecentColors(_env.AppSettings.Layout.RecentColors);
            if (!HotkeySettings.Equals(originalGlobalHotkeys, _env.AppSettings.ScreenCaptureSettings.GlobalHotkeys))
            {
                /*如果Hotkey改变，才重新注册Hotkey*/
                AppService.RegisterHotkeys();
            }

            _env.SaveAll();
        }

        /// <summary>
        /// Both events are raised with this controller as sender, recent colors first.
        /// </summary>
        private void NotifyChanges()
        {
            IMessageCenter evtCenter = SystemEnv.GetInstance().MessageCenter;
            evtCenter.FireEvent(SysEventType.RecentColorsChanged, this);
            evtCenter.FireEvent(SysEventType.ConfigSettingsChanged, this);
        }

        #endregion

        private IWin32Window               _owner;
        private IFileService               _sysService;
        private AppEnvironment             _env;
        private CommandShortcutController  _shortcutController;
    }
}
