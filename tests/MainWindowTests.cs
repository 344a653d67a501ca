/*
 * These tests build a real MainForm after loading settings and inspect its menu strip, private
 * fields and key handling by reflection. The internal helpers are shared with other test classes:
 * Get reads a private instance field, and WhenShown drives modal dialogs. WhenShown's timer must
 * be started before the call that opens the dialog, because that call blocks until the dialog
 * closes. The tests check that a saved shortcut becomes the menu item's key and toggles the panel,
 * that Help > About is modal over the main window, and that each command with an action appears
 * once in the menus.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Interface;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The main window's menu and the jobs it hands on: submenus, shortcut keys and Help > About.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// A private field of the program's object, read as the tests reach inside it.
        /// </summary>
        internal static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// The line settings control that the main window's property panel holds.
        /// </summary>
        internal static LineSettingsControl LineSettings(Control parent) =>
            parent as LineSettingsControl ?? parent.Controls.Cast<Control>().Select(LineSettings).FirstOrDefault(found => found != null);

        /// <summary>
        /// A started timer that, once a form of type T shows (a dialog the program opens and
        /// waits on), stops and hands it to act; disposed after the call that opens the dialog.
        /// </summary>
        internal static Timer WhenShown<T>(System.Action<T> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it also fires while
            // a modal dialog's own loop runs. It polls every 100 ms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // The timer is stopped before act runs, so act is called once even if the
                    // dialog is still visible on a later tick.
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
            // The caller owns the timer and disposes it once the opening call returns.
            return timer;
        }

        internal static MainForm ShowMainForm()
        {
            InitEnvrionment env = InitEnvrionment.GetInstance();
            env.CheckPaths();
            env.LoadSettings();
            var form = new MainForm(null);
            form.Show();
            // One DoEvents pass processes the messages queued by Show before the form is returned.
            Application.DoEvents();
            return form;
        }

        private static ToolStripMenuItem MenuItem(MainForm form, string group, string text)
        {
            // Top-level texts include the mnemonic ampersand, as in "&View". Single throws when no
            // item, or more than one, carries the text.
            var menu = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(item => item.Text == group);
            return menu.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == text);
        }

        [Fact]
        public void ShortcutKey_KeptInTheSettings_IsTheMenuItemsKey_AndPressingItRunsTheCommand()
        {
            ShortcutSettings shortcuts = AppEnvironment.GetInstance().AppSettings.ShortcutSettings;
            shortcuts.Clear();
            shortcuts.AddItem("ViewProperties", Keys.Control | Keys.I);
            try
            {
                using (MainForm form = ShowMainForm())
                {
                    // Options > Shortcuts lists every menu command by the menu's text.
                    Assert.Contains(shortcuts, s => s.CommandName == "ViewZoomOut" && s.CommandText == "Zoom out");

                    ToolStripMenuItem item = MenuItem(form, "&View", "Properties");
                    Assert.Equal(Keys.Control | Keys.I, item.ShortcutKeys);

                    var panel = form.Controls.OfType<MainPropertyControl>().Single();
                    bool visible = panel.Visible;
                    // ProcessCmdKey is protected, so it is called by reflection to feed the key
                    // without a keyboard.
                    MethodInfo processCmdKey = typeof(MainForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
                    var args = new object[] { new Message(), Keys.Control | Keys.I };
                    Assert.True((bool)processCmdKey.Invoke(form, args));
                    Assert.Equal(!visible, panel.Visible);
                    // Pressing the key a second time toggles the panel back to its starting
                    // visibility.
                    processCmdKey.Invoke(form, args);
                    Assert.Equal(visible, panel.Visible);
                }
            }
            finally
            {
                shortcuts.Clear();
            }
        }

        [Fact]
        public void HelpAbout_ShowsTheAboutDialogModallyOverTheMainWindow_WithItsTextsInFull()
        {
            using (MainForm form = ShowMainForm())
            {
                Form shown = null;
                bool modal = false;
                Form owner = null;
                bool linkFits = false;
                using (WhenShown<FormAbout>(about =>
                {
                    shown = about;
                    modal = about.Modal;
                    owner = about.Owner;
                    var link = (LinkLabel)about.Controls.Find("_linkWeb", true).Single();
                    // A preferred width no larger than the actual width means the link text is
                    // shown in full.
                    linkFits = link.PreferredWidth <= link.Width;
                    about.Close();
                }))
                {
                    // PerformClick blocks while the modal dialog is open. The callback records the
                    // values and closes the dialog, which lets PerformClick return, and the values
                    // are checked only after that.
                    MenuItem(form, "&Help", "About").PerformClick();
                }

                Assert.NotNull(shown);
                Assert.True(modal);
                Assert.Same(form, owner);
                Assert.True(linkFits);
            }
        }

        [Fact]
        public void EditMenu_HoldsTheAlignCommandsInASubmenu_AndEachCommandIsInTheMenuOnce()
        {
            using (MainForm form = ShowMainForm())
            {
                Assert.Equal(new[] { "Align left", "Align center", "Align right", "Align top", "Align middle", "Align bottom" },
                    MenuItem(form, "&Edit", "Align").DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));

                // A local recursive function that lists every item followed by all its drop-down
                // items, depth-first.
                IEnumerable<ToolStripItem> All(ToolStripItemCollection items) => items.Cast<ToolStripItem>().SelectMany(item =>
                    new[] { item }.Concat(item is ToolStripMenuItem menu ? All(menu.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
                List<ToolStripItem> shown = All(form.MainMenuStrip.Items).ToList();
                var menuItems = Get<Dictionary<UICommandID, ToolStripMenuItem>>(form, "_menuItems");
                foreach (KeyValuePair<UICommandID, CommandDef> command in Get<DomainController>(form, "_controller").GetCommands())
                {
                    if (command.Value.Action != null)
                    {
                        // Commands without an action are skipped. Every other command's menu item
                        // must occur exactly once in the flattened list, and the dictionary lookup
                        // throws KeyNotFoundException for a command that has no menu item.
                        Assert.Single(shown, item => item == menuItems[command.Key]);
                    }
                }
            }
        }
    }
}
