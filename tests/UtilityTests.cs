/*
 * Checks minoTec.Utility helpers by calling each with fixed inputs and comparing the results with
 * values worked out by hand. The areas covered are unit conversion, the zoom-to-resolution choice,
 * flip and rotation arithmetic, XML and string persistence, enum name lookups, bitmap pixel
 * copying and blending, and path separators. The two bitmap tests dispose their GDI+ objects in
 * using blocks.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using minoTec.Interface;
using minoTec.Utility;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Rules of minoTec.Utility that measuring, flipping shapes, saving settings and file handling
    /// rest on.
    /// </summary>
    public class UtilityTests
    {
        #region unit conversion
        [Fact]
        public void DisplayUnits_ConvertThroughPixelsAndMetres()
        {
            // 96 pixels make an inch at 96 dpi, so one inch gives 96.
            Assert.Equal(96, UnitConverter.DisplayUnitToIntPixel(DisplayUnit.Inch, 96, 1));
            // 96 pixels at 96 dpi is one inch, which is 25.4 mm.
            Assert.Equal(25.4, UnitConverter.PixelToDisplayUnit(DisplayUnit.Millimeter, 96, 96), 6);
            // Three feet are 36 inches whatever the resolution.
            Assert.Equal(36.0, UnitConverter.ConvertDisplayUnit(DisplayUnit.Foot, DisplayUnit.Inch, 96, 3), 6);
            // One centimetre at 300 dpi is 300 / 2.54 ≈ 118.1 pixels, which comes back as the
            // whole number 118.
            Assert.Equal(118, UnitConverter.ConvertDisplayUnit(DisplayUnit.Centimeter, DisplayUnit.Pixel, 300, 1));
            // 72 points make one inch, which is 96 pixels at 96 dpi.
            Assert.Equal(96, UnitConverter.DisplayUnitToIntPixel(DisplayUnit.Point, 96, 72));
            Assert.Equal(3.0, UnitConverter.ConvertDisplayUnit(DisplayUnit.Yard, DisplayUnit.Foot, 96, 1), 6);
        }

        /// <summary>
        /// A zoom of 0 is expected to give Mid, not Low, even though 0.3 already gives Low.
        /// </summary>
        [Theory]
        [InlineData(0.3, ResolutionLevel.Low)]
        [InlineData(1.0, ResolutionLevel.Mid)]
        [InlineData(3.0, ResolutionLevel.High)]
        [InlineData(0.0, ResolutionLevel.Mid)]
        public void ZoomFactor_PicksCurveResolution(double zoom, ResolutionLevel expected)
        {
            Assert.Equal(expected, ResolutionResolver.DetermineResolution(zoom));
        }
        #endregion

        #region flipping and rotation
        [Fact]
        public void Flips_CombineAndMoveCorners()
        {
            // Flipping on X twice cancels out, while X followed by Y combines into FlipXY.
            Assert.Equal(FlipResult.None, UtilFlip.ApplyFlip(FlipResult.FlipX, FlipResult.FlipX));
            Assert.Equal(FlipResult.FlipXY, UtilFlip.ApplyFlip(FlipResult.FlipX, FlipResult.FlipY));
            // The x values 10 and 4 run backwards while y runs from 0 to 5, so only X is flipped.
            Assert.Equal(FlipResult.FlipX, UtilFlip.DetermineFlipResultForBox(10, 0, 4, 5));
            // Both coordinates decrease from 10 to 0, so the left-top corner ends up right-bottom.
            Assert.Equal(RectCorner.RightBottom, UtilFlip.DetermineCornerPosition(10, 10, 0, 0, RectCorner.LeftTop));
            Assert.Equal(HorizontalDirection.Left, UtilFlip.DetermineHorizontalDirection(10, 0, 0, 5));
            Assert.Equal(VerticalDirection.Down, UtilFlip.VerticalFlip(VerticalDirection.Up));
        }

        [Fact]
        public void FlipPoints_MirrorAcrossOwnExtentsOrGivenBox()
        {
            // The points span x 0..10, so FlipX maps each x to 10 − x and leaves y alone: 0→10,
            // 10→0, 2→8.
            var pts = new List<PointF> { new PointF(0, 0), new PointF(10, 4), new PointF(2, 1) };
            Assert.True(UtilFlip.FlipPoints(pts, FlipResult.FlipX));
            Assert.Equal(new[] { new PointF(10, 0), new PointF(0, 4), new PointF(8, 1) }, pts);

            // A single point has no extent to mirror across, so FlipPoints reports false.
            var one = new List<PointF> { new PointF(3, 1) };
            Assert.False(UtilFlip.FlipPoints(one, FlipResult.FlipX));
            // With a 10 × 4 box given, FlipXY maps (3, 1) to (10 − 3, 4 − 1) = (7, 3).
            Assert.True(UtilFlip.FlipPoints(one, FlipResult.FlipXY, new RectangleF(0, 0, 10, 4)));
            Assert.Equal(new PointF(7, 3), one[0]);
        }

        [Fact]
        public void Angles_FlipAndClassify()
        {
            // FlipX mirrors 30° to 180 − 30 = 150, and FlipY mirrors it to 360 − 30 = 330.
            Assert.Equal(150, UtilFlip.FlipAngle(30, FlipResult.FlipX), 6);
            Assert.Equal(330, UtilFlip.FlipAngle(30, FlipResult.FlipY), 6);
            // 450° counts as 90° and −360° as 0°, so whole turns are ignored; 45° is not a right
            // angle and so is Arbitrary.
            Assert.Equal(RotationType.Rotate90, UtilValue.DetermineRotationType(450));
            Assert.Equal(RotationType.None, UtilValue.DetermineRotationType(-360));
            Assert.Equal(RotationType.Arbitrary, UtilValue.DetermineRotationType(45));
        }
        #endregion

        #region XML persistence
        [Fact]
        public void XmlAttributes_ReadBackWhatWasSavedOrTheDefault()
        {
            var xml = new XmlDocument();
            XmlNode root = UtilXML.AppendRootNode(xml, "Settings");
            XmlNode node = root.AppendChildNode("Item");
            UtilXML.SaveXMLAttrValue(node, "Width", 2.5);
            UtilXML.SaveXMLAttrValue(node, "Count", 3);
            // Saving Count a second time must replace the first value, so 7 is read back and the
            // node holds just three attributes.
            UtilXML.SaveXMLAttrValue(node, "Count", 7);
            UtilXML.SaveXMLAttrValue(node, "Visible", true);

            Assert.Same(node, root.FirstChild);
            Assert.Equal(2.5, UtilXML.GetXMLAttrWithDefaultValue(node, "Width", 0.0));
            Assert.Equal(7, UtilXML.GetXMLAttrWithDefaultValue(node, "Count", 0));
            Assert.Equal(3, node.Attributes.Count);
            Assert.True(UtilXML.GetXMLAttrWithDefaultValue(node, "Visible", false));
            // An attribute that was never saved yields the caller's default.
            Assert.Equal("none", UtilXML.GetXMLAttrWithDefaultValue(node, "Missing", "none"));
        }

        [Fact]
        public void FractionalRectangle_ReadBackAsSaved()
        {
            // These quarter fractions are exact in float, so the round trip through the string
            // form can be compared with Equal.
            var r = new RectangleF(1.5f, 2.25f, 10.5f, 4.75f);
            Assert.Equal(r, UtilConverter.ToRectangleFE(UtilConverter.ToStringE(r)));
        }

        [Fact]
        public void FractionalPageMargin_ReadBackAsSaved()
        {
            XmlNode node = UtilXML.AppendRootNode(new XmlDocument(), "PageMargin");
            CommonDataPersister.SaveMargin2(node, new Margin { Left = 0.5f, Top = 1.25f });
            var read = new Margin();
            // ReadMargin2 fills the Margin passed in, so the fractional values must survive the
            // save.
            CommonDataPersister.ReadMargin2(node, read);
            Assert.Equal(0.5f, read.Left);
            Assert.Equal(1.25f, read.Top);
        }

        [Fact]
        public void EnumNames_RoundTripAndFallBack()
        {
            string name = NameTypeConverter.GetImageTypeName(ImageType.Png);
            Assert.Equal(ImageType.Png, NameTypeConverter.GetImageTypeByName(name));
            // The name lookup ignores case.
            Assert.Equal(ImageType.Png, NameTypeConverter.GetImageTypeByName(name.ToUpperInvariant()));
            Assert.Equal(FontStyle.Bold | FontStyle.Italic,
                NameTypeConverter.GetFontStyleByName(NameTypeConverter.GetFontStyleName(FontStyle.Bold | FontStyle.Italic)));
            // Unrecognised text, a bare number such as "99", and an empty string all fall back to
            // a default value instead of throwing.
            Assert.Equal(PointingDirection.Unknown, NameTypeConverter.GetPointingDirectionByName("Sideways"));
            Assert.Equal(CommandLineParameterType.Unknown, NameTypeConverter.GetCommandLineParameterTypeByName("99"));
            Assert.Equal(System.Drawing.Drawing2D.DashStyle.Solid, NameTypeConverter.GetDashStyleByName(""));
        }
        #endregion

        #region pixels
        [Fact]
        public void RegionPixels_ReadAndWrittenInPlace_RestOfBitmapUntouched()
        {
            using (var bmp = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            using (var copy = new Bitmap(100, 100, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.FillRectangle(Brushes.Red, 50, 50, 30, 30); }
                using (Graphics g = Graphics.FromImage(copy)) { g.Clear(Color.White); }
                var region = new Rectangle(50, 50, 30, 30);

                // Only the 30 × 30 red square is read from bmp and written into the same place in
                // copy.
                byte[] pixels = UtilBitmap.GetBitmapPixelsArray(bmp, region);
                UtilBitmap.SetBitmapPixels(copy, region, pixels);

                // Pixels outside the region stay white in both bitmaps.
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.White.ToArgb(), copy.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), copy.GetPixel(55, 55).ToArgb());
            }
        }

        [Fact]
        public void InvertedBlend_WithBlack_LeavesPixelsUnchanged()
        {
            // With the inverted flag, black acts as white, and multiplying by white leaves each
            // byte as it was.
            byte[] pixels = { 10, 128, 240, 255 };
            UtilBlendImage.MultiplyBlend(pixels, Color.Black, true);
            Assert.Equal(new byte[] { 10, 128, 240, 255 }, pixels);
        }
        #endregion

        #region paths
        [Fact]
        public void TrailingSeparator_AddedOnceAndRemovedOnce()
        {
            char sep = Path.DirectorySeparatorChar;
            // The separator is added only when it is missing.
            Assert.Equal("a" + sep, UtilPath.IncludeTrailingBackSlash("a"));
            Assert.Equal("a" + sep, UtilPath.IncludeTrailingBackSlash("a" + sep));
            // Only one of two trailing separators is removed, and an empty string stays empty.
            Assert.Equal("a" + sep, UtilPath.RemoveTrailingBackSlash("a" + sep + sep));
            Assert.Equal("", UtilPath.RemoveTrailingBackSlash(""));
        }
        #endregion
    }
}
