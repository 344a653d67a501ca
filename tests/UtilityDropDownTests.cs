using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Utility;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    /// <summary>
    /// Utility's drop-down buttons keep their content in the drop-down each time it is rebuilt, and
    /// take what was typed in it when it closes.
    /// </summary>
    public class UtilityDropDownTests
    {
        [Fact]
        public void GradientGallery_UpdatedTwice_KeepsThePickerInItsDropDown()
        {
            var gradients = new GradientCollections();
            gradients.InitWithSystemGradients();
            var displayer = new GradientItemsDisplayer();
            displayer.SetData(gradients.Data);
            using (var button = new SelectGalleryItemButton())
            {
                // as UCGradientColor does each time it shows a shape's gradient
                button.Init(displayer);
                button.UpdateContent();
                button.UpdateContent();

                var picker = (UCGalleryItemPicker)((ToolStripControlHost)button.DropDownControl.Items[0]).Control;
                Assert.Same(button.DropDownControl, picker.Parent);
            }
        }

        [Fact]
        public void LineOpacity_TypedThenClosed_TakesTheTypedValue()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                var button = Get<SelectAlphaButton>(LineSettings(main), "_btnAlpha");
                ContextMenuStrip menu = button.DropDownControl;
                typeof(RibbonMenuButton).GetMethod("ShowDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { menu });
                var spin = (NumericUpDown)Get<Control>(button, "_alphaControl").Controls.Find("spinAlpha", false)[0];

                // 80 typed into the number box, then Enter, which under Mono clicks the drop-down's
                // item and so closes it before the box has taken the text.
                spin.Controls.OfType<TextBox>().Single().Text = "80";
                menu.Close(ToolStripDropDownCloseReason.ItemClicked);

                Assert.Equal(80, button.AlphaValue);
            }
        }

        private static LineSettingsControl LineSettings(Control parent) =>
            parent as LineSettingsControl ?? parent.Controls.Cast<Control>().Select(LineSettings).FirstOrDefault(found => found != null);
    }
}
