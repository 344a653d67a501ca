/*
 * Every listed assembly's generated Resources class is checked by reflection: each static entry
 * must yield a non-empty value, and each byte-array entry must parse as a cursor. The
 * edit-settings grid's labels must resolve, with no "[[" marker in any of them. A small JPEG is
 * then given an Exif segment with an Orientation tag, written to a file and read back, and
 * ImagePropertyHelper must name the value.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Every part's Properties.Resources and the EXIF value names load from the embedded resources.
    /// </summary>
    public class ResourcesTests
    {
        [Theory]
        [InlineData("Interface")]
        [InlineData("Utility")]
        [InlineData("Render")]
        [InlineData("Document")]
        [InlineData("Editor")]
        [InlineData("Controls")]
        [InlineData("Domain")]
        public void PropertiesResources_EveryDeclaredEntryLoads(string part)
        {
            Assembly assembly = Assembly.Load("minoTec." + part);
            System.Type resources = assembly.GetType("minoTec." + part + ".Properties.Resources", true);
            // Dropping the ResourceManager and CultureInfo properties leaves only the resource
            // entries.
            PropertyInfo[] entries = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(p => p.PropertyType != typeof(System.Resources.ResourceManager) && p.PropertyType != typeof(System.Globalization.CultureInfo))
                .ToArray();

            Assert.NotEmpty(entries);
            foreach (PropertyInfo entry in entries)
            {
                object value = entry.GetValue(null);
                // Fails on a null value or an empty string, with a message naming the part and the
                // entry.
                Assert.True(value != null && !"".Equals(value), part + ": " + entry.Name);
                // Every byte-array entry is treated as cursor data. Building a Cursor from it
                // throws when the bytes are not a valid cursor.
                if (value is byte[] cursor)
                {
                    new System.Windows.Forms.Cursor(new MemoryStream(cursor)).Dispose();
                }
            }
        }

        [Fact]
        public void EditSettingsGrid_ReadsItsLabelsFromTheDomainResources()
        {
            foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(typeof(minoTec.Domain.CustomEditSettings)))
            {
                // The test treats "[[" anywhere in a name, description or category as a label not
                // read from the resources.
                Assert.DoesNotContain("[[", property.DisplayName + property.Description + property.Category);
            }
        }

        [Fact]
        public void JpegOrientation_IsNamedThroughTheExifDictionary()
        {
            byte[] jpeg;
            using (var bmp = new Bitmap(8, 8))
            using (var stream = new MemoryStream())
            {
                bmp.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            // An APP1 Exif segment after the JFIF segment: little-endian TIFF, one IFD entry
            // Orientation (SHORT) = 6.
            byte[] exif =
            {
                0xFF, 0xE1, 0x00, 0x22, (byte)'E', (byte)'x', (byte)'i', (byte)'f', 0, 0,
                (byte)'I', (byte)'I', 0x2A, 0, 8, 0, 0, 0,
                1, 0, 0x12, 0x01, 3, 0, 1, 0, 0, 0, 6, 0, 0, 0, 0, 0, 0, 0
            };
            // Bytes 4 and 5 are the big-endian length of the segment after the start marker. That
            // length counts its own two bytes, so 4 plus the length is the offset just past the
            // segment; a length of 16 gives 20.
            int app0End = 4 + (jpeg[4] << 8 | jpeg[5]);
            string file = Path.GetTempFileName();
            try
            {
                // The file is spliced together: the start marker and first segment, then the Exif
                // segment, then the rest of the original JPEG.
                File.WriteAllBytes(file, jpeg.Take(app0End).Concat(exif).Concat(jpeg.Skip(app0End)).ToArray());
                // libgdiplus reads the Exif segment of a file, not of a stream.
                using (Image image = Image.FromFile(file))
                {
                    ImagePropertyItemInfo info = ImagePropertyHelper.GetImageProperties(image)
                        .Single(p => p.PropertyType == ImagePropertyType.ExifTagOrientation);
                    // The orientation value must come back through the Exif dictionary as the name
                    // "Right top".
                    Assert.Equal("Right top", info.ValueAsString);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
