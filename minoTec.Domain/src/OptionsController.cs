/*
 * Shows the options dialogs and writes what the user accepts back into the shared AppEnvironment
 * settings. Config runs the full settings form from the dialog factory and copies every section
 * back on OK with changes. It then re-registers global hotkeys only when they differ, and fires an
 * Options event. ConfigHotkeys edits just the global screen-capture hotkeys and saves settings at
 * once. Both return true only when settings were applied.
 */
using minoTec.Interface;
using System;
using System.Windows.Forms;
using IWin32Window = System.Windows.Forms.IWin32Window;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal class OptionsController
    {
        private AppEnvironment _env;
        private IFileService _fileService;
        private CommandShortcutController _cmdShortcutController;
        private IWin32Window _owner;

        public OptionsController(AppEnvironment env, IFileService fileService, CommandShortcutController cmdShortcutController, IWin32Window frmOwner)
        {
            _env = env;
            _fileService = fileService;
            _cmdShortcutController = cmdShortcutController;
            _owner = frmOwner;
        }

        public bool Config(DialogFactory dialogFactory, AppSettingsType typeForActivePage = AppSettingsType.Unknown)
        {
            bool settingChanged = false;
            var defaultShortcuts = _cmdShortcutController.GetDefaultShortcuts();
            FormSettings frm = dialogFactory.FetchDialog("Dialog_Options") as FormSettings;
            frm.SetData(_env.AppSettings, _env.SpecialCharSymbols);
            frm.SetDefaultShortcuts(defaultShortcuts);
            frm.SetActivePage(typeForActivePage);
            // A separate copy of the current global hotkeys, taken before the dialog runs, so the
            // comparison after the section copies can tell whether they changed.
            var originGlobalHotkeys = new HotkeySettings(this._env.AppSettings.ScreenCaptureSettings.GlobalHotkeys);
            // Cancel, or OK with DataChanged false, leaves every setting untouched and returns
            // false.
            if (frm.ShowDialog(this._owner) == System.Windows.Forms.DialogResult.OK && frm.DataChanged)
            {
                // Each section of the live settings is updated by CopyFrom from the form's
                // matching section; SpecialCharSymbols sits on the environment, not under
                // AppSettings. Nothing is saved to disk here.
                this._env.AppSettings.DrawingSettings.CopyFrom(frm.DrawingSettings);
                this._env.AppSettings.Layout.CopyFrom(frm.LayoutSettings);
                this._env.AppSettings.PrintSettings.CopyFrom(frm.PrintSettings);
                this._env.AppSettings.GridGuideSettings.CopyFrom(frm.GridGuideSettings);
                this._env.AppSettings.EditSettings.CopyFrom(frm.EditSettings);
                this._env.SpecialCharSymbols.CopyFrom(frm.SpecialCharSymbols);
                this._env.AppSettings.ShortcutSettings.CopyFrom(frm.ShortcutSettings);
                this._env.AppSettings.ShapeAsPictureSettings.CopyFrom(frm.ShapeAsPictureSettings);
                this._env.AppSettings.CommonExportImageSettings.CopyFrom(frm.ExportImageSettings);
                this._env.AppSettings.NewImageSettings.CopyFrom(frm.NewImageSettings);
                this._env.AppSettings.ScreenCaptureSettings.CopyFrom(frm.ScreenCaptureSettings);
                this._env.AppSettings.ExternalAppSettings.CopyFrom(frm.ExternalAppSettings);
                this._env.AppSettings.OfficeSettings.CopyFrom(frm.OfficeSettings);
                this._env.AppSettings.UnitSettings.CopyFrom(frm.UnitSettings);
                this._env.AppSettings.PageSizes.CopyFrom(frm.PageSizes);
                this._env.AppSettings.DisplaySizes.CopyFrom(frm.DisplaySizes);
                this._env.AppSettings.GeneralSettings.CopyFrom(frm.GeneralSettings);
                // Hotkeys are registered again only when the accepted set differs from the copy
                // taken before the dialog.
                if (!HotkeySettings.Equals(originGlobalHotkeys, _env.AppSettings.ScreenCaptureSettings.GlobalHotkeys))
                {
                    AppService.RegisterHotkeys();
                }

                // Listeners get a SysEventType.Options event with this controller as sender, after
                // all sections are applied.
                SystemEnv.GetInstance().MessageCenter.FireEvent(SysEventType.Options, this);
                settingChanged = true;
            }

            return settingChanged;
        }

        /// <summary>
        /// Unlike Config, this saves settings itself and does not call AppService.RegisterHotkeys.
        /// </summary>
        public bool ConfigHotkeys(bool topMost = true)
        {
            bool settingChanged = false;
            var curHotkeySettings = new HotkeySettings(this._env.AppSettings.ScreenCaptureSettings.GlobalHotkeys);

            using (FormScreenCaptureHotkeys frm = new FormScreenCaptureHotkeys())
            {
                var defVal = GlobalHotkeyHelper.GetDefaultHotkeysCopy();
                var hotkeyData = new HotkeySettings();
                var target = this._env.AppSettings.ScreenCaptureSettings.GlobalHotkeys;
                // The form gets the live hotkeys to show and a copy of the defaults from
                // GlobalHotkeyHelper.
                frm.SetData(this._env.AppSettings.ScreenCaptureSettings.GlobalHotkeys, defVal);
                frm.TopMost = topMost;
                if (frm.ShowDialog(this._owner) == System.Windows.Forms.DialogResult.OK)
                {
                    // The form fills a new HotkeySettings first, and that is then copied into the
                    // existing hotkeys object, so code holding that object sees the new keys.
                    frm.GetData(hotkeyData);
                    target.CopyFrom(hotkeyData);
                    _env.SaveSettings();
                    settingChanged = true;
                }
            }

            return settingChanged;
        }
    }
}
