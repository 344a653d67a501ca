using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using Xunit;
using static minoTec.Tests.MainWindowTests;

namespace minoTec.Tests
{
    /// <summary>
    /// The shape properties dialog as the program opens it, for a custom draw item made from a
    /// rectangle (Tools > Custom draw items).
    /// </summary>
    public class ControlsPropertiesTests
    {
        [Fact]
        public void CustomDrawItemProperty_OpensTheDialogOnAPage()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                // What the item's Property button runs: All names no page of its own.
                Assert.NotNull(OpenedPage(RectangleItem(main), ShapeSettingsType.All));
            }
        }

        [Fact]
        public void EditProperties_OpensTheDialogOnTheLinePage()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                // Edit > Properties asks for Outline.
                Assert.Equal("tabPageLine", OpenedPage(RectangleItem(main), ShapeSettingsType.Outline));
            }
        }

        [Fact]
        public void Properties_ClosedWithAPageControlFocused_OpenAgainWithoutError()
        {
            using (MainForm main = MainWindowTests.ShowMainForm())
            {
                ILogger logger = LogHelper.GetLogger();
                var errors = new List<Exception>();
                LogHelper.Init(new RecordingLogger(errors));
                System.Threading.ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
                Application.ThreadException += onError;
                try
                {
                    UCCustomToolShapeItem item = RectangleItem(main);
                    var controller = Get<PropertyDialogController>(item, "_propertyController");
                    bool focused = false;
                    // Edit > Properties asks for the Line page each time.
                    for (int i = 0; i < 2; i++)
                    {
                        using (WhenShown<FormShapeProperties>(dialog =>
                        {
                            // The Text page is chosen and its text box clicked into, then Cancel.
                            Get<TabControl>(dialog, "tabControlProperties").SelectTab("tabPageText");
                            focused |= Get<TextBox>(Get<UCTextSettings>(dialog, "ucTextSettings"), "_txtBox").Focus();
                            dialog.DialogResult = DialogResult.Cancel;
                        }))
                        {
                            controller.ShowProperties(item, ShapeSettingsType.Outline);
                        }
                    }

                    Assert.True(focused);
                    Assert.Empty(errors);
                }
                finally
                {
                    LogHelper.Init(logger);
                    Application.ThreadException -= onError;
                }
            }
        }

        /// <summary>
        /// The item of Tools > Custom draw items, holding a rectangle.
        /// </summary>
        private static UCCustomToolShapeItem RectangleItem(MainForm main)
        {
            var domain = Get<DomainController>(main, "_controller");
            var items = (FormExtendedToolboxItems)Get<DialogFactory>(domain, "_dialogFactory").FetchDialog("Dialog_CustomToolItems");
            var item = Get<UCCustomToolShapeItem>(items, "_ucShapeItem");
            item.SetData(new CustomToolItem("Rectangle", PersistHelper.PersistShapeToString(new ShapeRectangle { Extent = new RectangleF(10, 10, 60, 40) })));
            return item;
        }

        /// <summary>
        /// The name of the page the dialog shows when it opens for the given type; it is then
        /// cancelled.
        /// </summary>
        private static string OpenedPage(UCCustomToolShapeItem item, ShapeSettingsType type)
        {
            string page = null;
            using (WhenShown<FormShapeProperties>(dialog =>
            {
                page = Get<TabControl>(dialog, "tabControlProperties").SelectedTab?.Name;
                dialog.DialogResult = DialogResult.Cancel;
            }))
            {
                Get<PropertyDialogController>(item, "_propertyController").ShowProperties(item, type);
            }
            return page;
        }

        private class RecordingLogger : ILogger
        {
            private readonly List<Exception> _errors;
            public RecordingLogger(List<Exception> errors) { _errors = errors; }
            public void LogError(Exception ex) => _errors.Add(ex);
            public void SilentLogError(Exception ex) => _errors.Add(ex);
            public void ShowError(Exception ex) => _errors.Add(ex);
            public void ShowError(string msg) => _errors.Add(new Exception(msg));
            public void ShowError(string msg, Exception ex) => _errors.Add(ex);
        }
    }
}
