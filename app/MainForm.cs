using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec
{
    /// <summary>
    /// The main window: holds the five main controls, hands them to a DomainController and
    /// follows its events. Its menu reaches every command the controller registers.
    /// </summary>
    public class MainForm : Form, IMainForm
    {
        #region Fields

        /// <summary>
        /// The menu groups, each starting at the first command of its UICommandID region.
        /// </summary>
        private static readonly KeyValuePair<string, UICommandID>[] s_menuGroups =
        {
            new KeyValuePair<string, UICommandID>("&File", UICommandID.FileNew),
            new KeyValuePair<string, UICommandID>("&Edit", UICommandID.EditCut),
            new KeyValuePair<string, UICommandID>("&Text and effects", UICommandID.TextToUpperCase),
            new KeyValuePair<string, UICommandID>("&View", UICommandID.View),
            new KeyValuePair<string, UICommandID>("&Image", UICommandID.ImageInfo),
            new KeyValuePair<string, UICommandID>("&Measurement", UICommandID.ImageMeasurementDefineScale),
            new KeyValuePair<string, UICommandID>("T&ools", UICommandID.ToolCustomDrawItems),
            new KeyValuePair<string, UICommandID>("&Help", UICommandID.HelpContents),
        };

        /// <summary>
        /// Each submenu entry (a command without an action) and the last of the commands that
        /// AppCommandManager.InitCommands lists under it.
        /// </summary>
        private static readonly Dictionary<UICommandID, UICommandID> s_submenuEnds = new Dictionary<UICommandID, UICommandID>
        {
            { UICommandID.FileSend, UICommandID.FileSendExternalApp },
            { UICommandID.FileSnapshot, UICommandID.FileRestoreSnapshot },
            { UICommandID.EditOrder, UICommandID.EditMoveToBack },
            { UICommandID.EditAlign, UICommandID.EditAlignBottom },
            { UICommandID.EditSizing, UICommandID.EditSizingSameHeight },
            { UICommandID.EditCentralize, UICommandID.EditCentralizeVertical },
            { UICommandID.EditSpacing, UICommandID.EditSpacingNoVerticalSpace },
            { UICommandID.EditGrouping, UICommandID.EditSplit },
            { UICommandID.ImageFlip, UICommandID.ImageNoFlip },
            { UICommandID.ImageRotate, UICommandID.ImageRotateNoRotation },
        };

        private readonly MainToolbarControl _toolbar = new MainToolbarControl();
        private readonly MainToolboxControl _toolbox = new MainToolboxControl();
        private readonly MainImageControl _imageControl = new MainImageControl();
        private readonly MainPropertyControl _propertyControl = new MainPropertyControl();
        private readonly MainStatusBarControl _statusBar = new MainStatusBarControl();
        private readonly MenuStrip _menu = new MenuStrip();
        private readonly ToolStripMenuItem _recentFilesMenu = new ToolStripMenuItem("&Recent files");
        /// <summary>
        /// Every command's menu item by id, submenu entries included and FileExit left out; the
        /// status, shortcut and key lookups all go through it.
        /// </summary>
        private readonly Dictionary<UICommandID, ToolStripMenuItem> _menuItems = new Dictionary<UICommandID, ToolStripMenuItem>();
        private readonly NotifyIcon _notifyIcon = new NotifyIcon();
        private readonly DomainController _controller;
        private readonly AsynSettingsLoader _settingsLoader;
        /// <summary>
        /// Null or empty when no file is to be opened at start.
        /// </summary>
        private readonly string _fileToOpen;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the main window; <paramref name="fileToOpen"/> is opened once it shows.
        /// </summary>
        public MainForm(string fileToOpen)
        {
            _fileToOpen = fileToOpen;
            Text = Application.ProductName;
            Icon = SystemIcons.Application;
            // The tray icon serves only the balloons of ShowNotifyBalloon and shares the window's
            // icon.
            _notifyIcon.Icon = Icon;
            _notifyIcon.Text = Application.ProductName;

            // The last added docks first: menu, toolbar, status bar and side panels go around the image.
            _imageControl.Dock = DockStyle.Fill;
            _toolbox.Dock = DockStyle.Left;
            _propertyControl.Dock = DockStyle.Right;
            _statusBar.Dock = DockStyle.Bottom;
            _toolbar.Dock = DockStyle.Top;
            _menu.Dock = DockStyle.Top;
            Controls.AddRange(new Control[] { _imageControl, _toolbox, _propertyControl, _statusBar, _toolbar, _menu });
            MainMenuStrip = _menu;

            // Until BuildMenu has filled _menuItems, a status or shortcut event from the
            // controller finds no items and changes nothing; BuildMenu then applies both itself.
            _controller = new DomainController(this, _imageControl, _toolbar, _toolbox, _propertyControl, _statusBar);
            _controller.TitleChanged += (s, e) => UpdateTitle();
            _controller.AskToUpdateControlStatus += (s, e) => UpdateMenuStatus();
            _controller.HistoryFileListChanged += (s, e) => FillRecentFiles();
            _controller.AskToUpdateShortcuts += (s, e) => UpdateShortcuts();
            _controller.AskToSetPropertyPanelVisibility += (s, e) => ApplyPropertyPanelVisibility();

            _controller.InitUIControls();
            _controller.UpdateControlsLayout();
            BuildMenu();
            // Size and window state come from the controller's layout settings as they stand now,
            // before the settings loader has started.
            ApplyLayoutToMainWindow();

            // The loader only starts in OnShown and reports back through OnLoadingCompleted.
            _settingsLoader = new AsynSettingsLoader(this);
            AppService.Init(this, _controller);
        }

        #endregion

        #region Menu

        /// <summary>
        /// Builds one top-level item per s_menuGroups entry and files each command under it in the
        /// order GetCommands yields them; that order must put each submenu's commands right after
        /// its entry.
        /// </summary>
        private void BuildMenu()
        {
            var groups = new ToolStripMenuItem[s_menuGroups.Length];
            for (int i = 0; i < groups.Length; i++)
            {
                groups[i] = new ToolStripMenuItem(s_menuGroups[i].Key);
            }
            var shortcuts = new List<CommandShortcutDef>();
            ToolStripMenuItem submenu = null;
            // Compared only while a submenu is open; a match with none open just leaves submenu
            // null.
            UICommandID submenuEnd = default(UICommandID);
            foreach (KeyValuePair<UICommandID, CommandDef> command in _controller.GetCommands())
            {
                // Exit is added by hand at the end of File, after the recent files, and closes the
                // form instead of going through the controller; so it has no entry in _menuItems
                // and no default shortcut.
                if (command.Key == UICommandID.FileExit)
                {
                    continue;
                }
                // Picks the last group whose first command is not above this one, so s_menuGroups
                // must ascend. TextToUpperCase is below View but not below itself, so it lands in
                // group 2. Ids below FileNew fall into File.
                int group = groups.Length - 1;
                while (group > 0 && command.Key < s_menuGroups[group].Value)
                {
                    group--;
                }
                // A copy per command for the Click handler to capture.
                UICommandID id = command.Key;
                var item = new ToolStripMenuItem(CommandText(id));
                (submenu ?? groups[group]).DropDownItems.Add(item);
                _menuItems[id] = item;
                // A command without an action is a submenu entry: the commands that follow it, up
                // to the one s_submenuEnds names, go into its submenu.
                if (command.Value.Action == null)
                {
                    submenu = item;
                    // Every command without an action needs an entry in s_submenuEnds, or this
                    // lookup throws; if the named end never follows, every later command ends up
                    // in this submenu.
                    submenuEnd = s_submenuEnds[id];
                    continue;
                }
                if (id == submenuEnd)
                {
                    submenu = null;
                }
                item.Click += (s, e) => RunCommand(id);
                // The command name is the enum name, which UpdateShortcuts parses back; every
                // entry starts without a key. Submenu entries never get here, so they take no
                // click and no default shortcut.
                shortcuts.Add(new CommandShortcutDef(id.ToString(), item.Text, Keys.None));
            }
            _controller.SetDefaultShortcuts(shortcuts);
            groups[0].DropDownItems.Add(_recentFilesMenu);
            groups[0].DropDownItems.Add(new ToolStripSeparator());
            groups[0].DropDownItems.Add(CommandText(UICommandID.FileExit), null, (s, e) => Close());
            _menu.Items.AddRange(groups);
            // The menu exists only from now on, so its state is applied once here as well as on
            // the controller's events.
            FillRecentFiles();
            UpdateShortcuts();
            UpdateMenuStatus();
        }

        /// <summary>
        /// The menu text of a command: its id in words (FileSaveAs: "Save as").
        /// </summary>
        private static string CommandText(UICommandID id)
        {
            // Splits before each capital that follows a lower-case letter or digit, then drops the
            // first word. ImageMeasurementDefineScale gives "Measurement define scale"; a one-word
            // id such as View stays "View".
            string words = Regex.Replace(id.ToString(), "(?<=[a-z0-9])(?=[A-Z])", " ");
            int space = words.IndexOf(' ');
            if (space > 0 && words.Length > space + 1)
            {
                words = words.Substring(space + 1);
            }
            // Enum names are never empty, so Substring(0, 1) always has a character.
            return words.Substring(0, 1) + words.Substring(1).ToLowerInvariant();
        }

        private void RunCommand(UICommandID id)
        {
            // As the toolbar's buttons do: a failing command is shown, not left to crash the form.
            try
            {
                _controller.DoAction(id);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void UpdateMenuStatus()
        {
            foreach (KeyValuePair<UICommandID, CommandDef> command in _controller.GetCommands())
            {
                ToolStripMenuItem item;
                if (_menuItems.TryGetValue(command.Key, out item))
                {
                    item.Enabled = command.Value.IsEnabled;
                    // A command that is not checkable shows unchecked, whatever IsChecked says.
                    item.Checked = command.Value.IsCheckable && command.Value.IsChecked;
                }
            }
        }

        private void UpdateShortcuts()
        {
            ShortcutHelper helper = ShortcutHelper.GetInstance();
            foreach (CommandShortcutDef shortcut in _controller.GetShortcuts())
            {
                UICommandID id;
                ToolStripMenuItem item;
                // Names that are no command, or commands without an item such as FileExit, are
                // skipped.
                if (Enum.TryParse(shortcut.CommandName, out id) && _menuItems.TryGetValue(id, out item))
                {
                    // A key the menu can't take is shown nowhere, as it would not run the command.
                    item.ShortcutKeys = helper.IsShortcutKeyValid(shortcut.ShortcutKey) ? shortcut.ShortcutKey : Keys.None;
                    helper.SetMenuItemShortcutString(item);
                }
            }
        }

        private void FillRecentFiles()
        {
            _recentFilesMenu.DropDownItems.Clear();
            foreach (HistoryFileItem file in _controller.HistoryFileManager.GetHistoryFiles())
            {
                string path = file.FilePath;
                // path is copied per entry, so each entry opens its own file.
                _recentFilesMenu.DropDownItems.Add(file.DisplayName, null, (s, e) => _controller.OpenFile(path));
            }
            // An empty history leaves the submenu disabled rather than showing an empty drop-down.
            _recentFilesMenu.Enabled = _recentFilesMenu.DropDownItems.Count > 0;
        }

        private void UpdateTitle()
        {
            string file = _controller.CurrentImageFile;
            // For ".../a.png" the title reads "a.png - " followed by the product name.
            Text = string.IsNullOrEmpty(file) ? Application.ProductName : Path.GetFileName(file) + " - " + Application.ProductName;
        }

        #endregion

        #region Form events

        /// <summary>
        /// Runs once the window is on screen. The splash closes, hotkeys are registered, settings
        /// loading starts, and only then is the start file opened.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            SplashScreenController.CloseSplashScreen();
            AppService.RegisterHotkeys();
            _settingsLoader.StartLoadSettings();
            if (!string.IsNullOrEmpty(_fileToOpen))
            {
                _controller.OpenFile(_fileToOpen);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs only if no handler has already cancelled the close. If CheckSave returns false,
            // the window stays open and all teardown below is skipped.
            if (!e.Cancel && !_controller.CheckSave())
            {
                e.Cancel = true;
                return;
            }
            // Teardown happens only once closing is certain.
            _settingsLoader.Stop();
            AppService.UnregisterHotkeys();
            _controller.SaveLayout();
        }

        /// <summary>
        /// A pressed shortcut key runs its menu command. Mono's menu strip knows an item's key only
        /// once the item's drop-down has been shown, so the form looks the key up itself.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (ToolStripMenuItem item in _menuItems.Values)
            {
                // The first enabled item with exactly this key combination runs; returning true
                // keeps the key from further handling.
                if (item.ShortcutKeys == keyData && item.Enabled)
                {
                    item.PerformClick();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            AppService.TryHandleHotkeys(ref m);
            // Every message still reaches base.WndProc, whatever TryHandleHotkeys does with it.
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _controller.Dispose();
                // NotifyIcon is not a child control, so base.Dispose would not release it;
                // disposing it takes the icon off the tray.
                _notifyIcon.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IMainForm members

        public void ShowException(Exception ex)
        {
            // Only the message is shown, not the exception type or stack.
            ShowErrorMessage(ex.Message);
        }

        public void ShowErrorMessage(string msg)
        {
            // Callable from any thread; from another thread it is posted and returns before the
            // box is closed.
            OnUIThread(() => MessageBox.Show(this, msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        public void ShowNotifyBalloon(string msg, ToolTipIcon iconType)
        {
            OnUIThread(() =>
            {
                // Made visible on the first balloon and left visible; each balloon asks for 3000
                // ms.
                _notifyIcon.Visible = true;
                _notifyIcon.ShowBalloonTip(3000, Application.ProductName, msg, iconType);
            });
        }

        public void ShowInfoBalloon(string msg)
        {
            ShowNotifyBalloon(msg, ToolTipIcon.Info);
        }

        public void ApplyLayoutToMainWindow()
        {
            WindowSize size = _controller.LayoutSettings.WindowSize;
            Size = new Size(size.Width, size.Height);
            WindowState = size.IsMaximized ? FormWindowState.Maximized : FormWindowState.Normal;
            ApplyPropertyPanelVisibility();
        }

        private void ApplyPropertyPanelVisibility()
        {
            _propertyControl.Visible = _controller.LayoutSettings.PropertyPanel.Visible;
            _propertyControl.OverviewVisible = _controller.LayoutSettings.PropertyPanel.OverviewVisible;
        }

        /// <summary>
        /// The settings loader's worker thread calls this when all settings are in.
        /// </summary>
        public void OnLoadingCompleted()
        {
            OnUIThread(() =>
            {
                // Refreshes the parts built from the loaded settings, then the menu's enabled and
                // checked states.
                _controller.UpdateExtendedButtons();
                _controller.UpdateControlWithArrowHeads();
                _controller.UpdateControlsLayout();
                UpdateMenuStatus();
            });
        }

        private void OnUIThread(Action action)
        {
            if (InvokeRequired)
            {
                // BeginInvoke does not wait, so the caller goes on before the action has run; on
                // the UI thread the action runs at once.
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion
    }
}
