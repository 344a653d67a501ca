using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Utility's drop-down buttons keep their content in the drop-down each time it is rebuilt.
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
    }
}
