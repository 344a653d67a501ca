using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Render;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// The shape properties dialog as the program opens it.
    /// </summary>
    public class ControlsPropertiesTests
    {
        [Fact]
        public void CustomDrawItemProperty_OpensTheDialogOnAPage()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            using (var timer = new Timer { Interval = 100 })
            {
                // Tools > Custom draw items, an item made from a rectangle.
                var domain = Get<DomainController>(main, "_controller");
                var items = (FormExtendedToolboxItems)Get<DialogFactory>(domain, "_dialogFactory").FetchDialog("Dialog_CustomToolItems");
                var item = Get<UCCustomToolShapeItem>(items, "_ucShapeItem");
                item.SetData(new CustomToolItem("Rectangle", PersistHelper.PersistShapeToString(new ShapeRectangle { Extent = new RectangleF(10, 10, 60, 40) })));

                string page = null;
                timer.Tick += (s, e) =>
                {
                    FormShapeProperties dialog = Application.OpenForms.OfType<FormShapeProperties>().FirstOrDefault(f => f.Visible);
                    if (dialog != null)
                    {
                        timer.Stop();
                        page = Get<TabControl>(dialog, "tabControlProperties").SelectedTab?.Name;
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                // What the item's Property button runs: All names no page of its own.
                Get<PropertyDialogController>(item, "_propertyController").ShowProperties(item, ShapeSettingsType.All);

                Assert.NotNull(page);
            }
        }

        private static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }
}
