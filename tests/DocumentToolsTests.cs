/*
 * Runs two document tools on real files and controls. A PNG is converted by ImageConversionHelper
 * from a fresh source folder into a fresh output folder, with default batch settings. The gradient
 * drop-down's picker is checked to be wide enough for more than one item slot and tall enough for
 * one row.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Domain;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Tools on documents: batch conversion and the gradient picker of the property dialog.
    /// </summary>
    public class DocumentToolsTests
    {
        [Fact]
        public void BatchConversion_WithDefaultOptions_WritesTheConvertedFile()
        {
            // Both folder names come from one Guid. The finally block deletes both, even when an
            // assert fails.
            string source = Path.Combine(Path.GetTempPath(), "minoTec-conv-" + Guid.NewGuid().ToString("N"));
            string output = source + "-out";
            Directory.CreateDirectory(source);
            Directory.CreateDirectory(output);
            try
            {
                string file = Path.Combine(source, "a.png");
                using (var bmp = new Bitmap(40, 30))
                {
                    bmp.Save(file, ImageFormat.Png);
                }
                var settings = new BatchImageConversionSettings();
                settings.SourceFolder = source;
                settings.DestinationFolder = output;
                // An empty SubFolder puts the output straight into the destination folder. The
                // name is given without extension and becomes a.png.
                var info = new SourceImageFileInfo { SubFolder = "", FileName = "a", ImageType = ImageType.Png };

                string err;
                // err is passed as the assert's message, so a failed conversion shows its reason.
                Assert.True(ImageConversionHelper.ConvertImageToNewFile(file, info, settings, out err), err);
                using (var converted = new Bitmap(Path.Combine(output, "a.png")))
                {
                    Assert.Equal(new Size(40, 30), converted.Size);
                }
            }
            finally
            {
                Directory.Delete(source, true);
                Directory.Delete(output, true);
            }
        }

        [Fact]
        public void GradientPicker_IsSizedToShowTheLibrarysGradients()
        {
            using (SelectGalleryItemButton button = UtilityDropDownTests.GradientGallery())
            {
                // The picker is the control hosted in the drop-down's first item.
                var picker = (UCGalleryItemPicker)((ToolStripControlHost)button.DropDownControl.Items[0]).Control;
                // Strictly wider than one item plus its gap means more than a single item slot
                // fits across. The height must hold at least one row.
                Assert.True(picker.Width > picker.ItemWidth + picker.ItemGap, "picker width " + picker.Width);
                Assert.True(picker.Height >= picker.ItemHeight + picker.ItemGap, "picker height " + picker.Height);
                Assert.True(button.DropDownControl.Width >= picker.Width);
            }
        }
    }
}
