using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    /// <summary>
    /// Utility's forms and controls take their layout from their embedded .resx when created; its
    /// drop-down buttons and paged dialogs work as the main form's panel and Options use them.
    /// </summary>
    public class UtilityFormsTests
    {
        [Theory]
        [InlineData(typeof(AlphaControl))]
        [InlineData(typeof(ChooseColorDialog))]
        [InlineData(typeof(ColorPickerControl))]
        [InlineData(typeof(FirstLineIndentControl))]
        [InlineData(typeof(FormChooseOption))]
        [InlineData(typeof(FormChooseSpecialCharSymbol))]
        [InlineData(typeof(FormDisplayInformation))]
        [InlineData(typeof(FormInputSimpleText))]
        [InlineData(typeof(ProgressDialog))]
        public void Screen_OpensWithEveryControlInsideAndApart(Type type)
        {
            object[] args = type == typeof(ProgressDialog) ? new object[] { "Progress", "Please wait", null } : new object[0];
            using (var screen = (Control)Activator.CreateInstance(type, args))
            {
                Assert.True(!(screen is Form) || screen.Text.Length > 0);
                AssertLaidOut(screen);
            }
        }

        [Fact]
        public void ColorButton_AColourPickedInItsDropDown_LetsTheKeyboardGo()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var button = Get<SelectColorButton>(LineSettings(main), "_btnColor");
                ContextMenuStrip menu = button.DropDownControl;
                // Dropped down as a click on the button does, then a click on the first standard colour.
                UtilityDropDownTests.ShowDropDown(button);
                Assert.True(menu.Visible);
                Panel standard = Get<Panel>(Get<Control>(button, "_picker"), "_panelStandard");
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(standard, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 8, 9, 0) });

                Assert.False(menu.Visible);
                Assert.NotEqual(Color.Black.ToArgb(), button.CurrentColor.ToArgb());
                // Mono sends every key to the drop-down holding the keyboard: a closed one that keeps
                // it swallows the keys, and once disposed with its dialog ends the program.
                Assert.Null(typeof(Application).GetProperty("KeyboardCapture", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
            }
        }

        [Fact]
        public void DashButton_UpdatedTwice_KeepsTheDashListInItsDropDown()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var button = Get<SelectListItemButton>(LineSettings(main), "_btnDash");
                button.UpdateContent();
                button.UpdateContent();
                Assert.Same(button.DropDownControl, Get<Control>(button, "_ucPicker").Parent);
            }
        }

        [Fact]
        public void Options_ReopenedOnAnotherPage_ShowsOnlyThatPage()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var domain = Get<DomainController>(main, "_controller");
                var options = Get<OptionsController>(domain, "_optionsController");
                var factory = Get<DialogFactory>(domain, "_dialogFactory");
                List<string> pagesShown = null;

                // Tools > Options, Screen capture picked in the list; then Send to external app with
                // none set opens the same dialog on the External app page.
                using (WhenShown<FormSettings>(settings =>
                {
                    Get<ListBox>(settings, "_lstboxCategories").SelectedItem = "Screen capture";
                    settings.DialogResult = DialogResult.Cancel;
                }))
                {
                    options.Config(factory, AppSettingsType.Unknown);
                }
                using (WhenShown<FormSettings>(settings =>
                {
                    pagesShown = Get<TabControl>(settings, "_tabControlSettings").TabPages
                        .Cast<TabPage>().Where(page => page.Visible).Select(page => page.Name).ToList();
                    settings.DialogResult = DialogResult.Cancel;
                }))
                {
                    options.Config(factory, AppSettingsType.ExternalApp);
                }

                Assert.Equal(new[] { "_tabPageExternalAppSettings" }, pagesShown);
            }
        }

        private static void AssertLaidOut(Control parent)
        {
            parent.PerformLayout();
            Control[] children = parent.Controls.Cast<Control>().ToArray();
            foreach (Control child in children)
            {
                Assert.True(parent.ClientRectangle.Contains(child.Bounds) && child.Width > 0 && child.Height > 0, parent.Name + ": " + child.Name);
                Assert.DoesNotContain(children, other => other != child && other.Bounds.IntersectsWith(child.Bounds));
                if (child is Panel)
                {
                    AssertLaidOut(child);
                }
            }
        }
    }
}
