using System;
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
    /// Utility's drop-down buttons keep their content in the drop-down each time it is rebuilt,
    /// take what was typed in it when it closes, and a split one drops it only from its split part.
    /// </summary>
    public class UtilityDropDownTests
    {
        [Fact]
        public void GradientGallery_UpdatedTwice_KeepsThePickerInItsDropDown()
        {
            using (SelectGalleryItemButton button = GradientGallery())
            {
                // again, as UCGradientColor does each time it shows a shape's gradient
                button.UpdateContent();

                var picker = (UCGalleryItemPicker)((ToolStripControlHost)button.DropDownControl.Items[0]).Control;
                Assert.Same(button.DropDownControl, picker.Parent);
            }
        }

        [Fact]
        public void DashButton_ListShortened_KeepsThePickerAtTheTopOfItsDropDown()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                LineSettingsControl line = LineSettings(main);
                var button = Get<SelectListItemButton>(line, "_btnDash");
                var dashes = Get<IDashCollections>(Get<object>(line, "_dashController"), "_dashCollections");
                ContextMenuStrip menu = button.DropDownControl;

                // Tools > Dash with two custom dashes, OK, the drop-down opened; then both deleted
                // (as Reset settings does), OK, and the drop-down opened again: 7 rows, then 5.
                foreach (int count in new[] { 2, 0 })
                {
                    menu.Close();
                    dashes.UpdateWithData(Enumerable.Repeat(new DashDef("12 4 3 4", 0), count).ToList());
                    dashes.TriggerEvent_DataChanged();
                    Application.DoEvents();
                    ShowDropDown(button);
                }

                Assert.Equal(menu.Items[0].Bounds.Top, Get<Control>(button, "_ucPicker").Top);
                menu.Close();
            }
        }

        [Fact]
        public void LineOpacity_TypedThenClosed_TakesTheTypedValue()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var button = Get<SelectAlphaButton>(LineSettings(main), "_btnAlpha");
                ContextMenuStrip menu = button.DropDownControl;
                ShowDropDown(button);
                var spin = (NumericUpDown)Get<Control>(button, "_alphaControl").Controls.Find("spinAlpha", false)[0];

                // 80 typed into the number box, then Enter, which under Mono clicks the drop-down's
                // item and so closes it before the box has taken the text.
                spin.Controls.OfType<TextBox>().Single().Text = "80";
                menu.Close(ToolStripDropDownCloseReason.ItemClicked);

                Assert.Equal(80, button.AlphaValue);
            }
        }

        [Fact]
        public void SplitButtonWithNoSplitPart_PressedInItsBody_ClicksAndDropsNoMenu()
        {
            using (var form = new Form())
            using (var menu = new ContextMenuStrip())
            {
                // as the shape properties' Insert file button, which holds the variables menu
                var button = new RibbonMenuButton { SplitButton = RibbonMenuButton.ESplitbutton.Yes, SplitDistance = 0, DropDownControl = menu, Size = new Size(100, 26) };
                menu.Items.Add("Image Name");
                form.Controls.Add(button);
                form.Show();
                int clicks = 0;
                button.Click += (sender, e) => clicks++;

                // a press at (50, 13), in the body: WM_LBUTTONDOWN with MK_LBUTTON, then WM_LBUTTONUP
                var at = (IntPtr)((13 << 16) | 50);
                foreach (Message press in new[] { Message.Create(button.Handle, 0x201, (IntPtr)1, at), Message.Create(button.Handle, 0x202, IntPtr.Zero, at) })
                {
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { press });
                }

                Assert.Equal(1, clicks);
                Assert.False(menu.Visible);
            }
        }

        /// <summary>
        /// Drops the button's menu down as a click on the button does.
        /// </summary>
        internal static void ShowDropDown(RibbonMenuButton button) =>
            typeof(RibbonMenuButton).GetMethod("ShowDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { button.DropDownControl });

        /// <summary>
        /// A gradient gallery button with the system gradients, joined as UCGradientColor joins them.
        /// </summary>
        internal static SelectGalleryItemButton GradientGallery()
        {
            var gradients = new GradientCollections();
            gradients.InitWithSystemGradients();
            var displayer = new GradientItemsDisplayer();
            displayer.SetData(gradients.Data);
            var button = new SelectGalleryItemButton();
            button.Init(displayer);
            button.UpdateContent();
            return button;
        }
    }
}
