/*
 * Checks rules in minoTec.Interface and minoTec.Native one at a time, with each test building its
 * own objects: how an image is split into tiles, how shape settings combine, arrow head sizes,
 * copies of drawing settings and marker styles, colour palette ids, and the clamped window search
 * depth. No test shares state with another.
 */
using System;
using System.Drawing;
using System.Linq;
using minoTec.Interface;
using minoTec.Native;
using minoTec.Render;
using Xunit;

namespace minoTec.Tests
{
    /// <summary>
    /// Rules of minoTec.Interface and minoTec.Native that image slicing, shape settings, arrow
    /// drawing, colour palettes and window search rest on.
    /// </summary>
    public class InterfaceTests
    {
        #region image slicing
        [Fact]
        public void SliceByTileSize_TrimsLastTileAndPlacesTilesEdgeToEdge()
        {
            var options = new SliceImageOptions { TileSizeMode = SliceImageTileSizeMode.ByTileSize, TileWidth = 256, TileHeight = 256 };
            // A height of 600 in 256-high rows gives two full rows using 512, and the last row
            // keeps the remaining 88; the width of 512 splits into two full columns.
            SliceImageOptions.UpdateTilesWithImageSize(options, new Size(512, 600));

            Assert.Equal(new[] { 256, 256, 88 }, options.TileRowHeights);
            Assert.Equal(new[] { 256, 256 }, options.TileColWidths);
            // Arguments run row then column: row 2, column 1 starts at x 256 and y 512.
            Assert.True(SliceImageOptions.GetTileExtent(options, 2, 1, out Rectangle box));
            Assert.Equal(new Rectangle(256, 512, 256, 88), box);
            // There is no row 3 among three rows, so the lookup fails.
            Assert.False(SliceImageOptions.GetTileExtent(options, 3, 0, out _));
        }

        [Fact]
        public void SliceByTileNumbers_GivesRemainderToLastTile()
        {
            var options = new SliceImageOptions { TileSizeMode = SliceImageTileSizeMode.ByTileNumbers, TileRows = 2, TileCols = 3 };
            // 1000 / 3 = 333 with 1 left over, which goes to the last column; 9 / 2 = 4 with 1
            // left over, which goes to the last row.
            SliceImageOptions.UpdateTilesWithImageSize(options, new Size(1000, 9));

            Assert.Equal(new[] { 333, 333, 334 }, options.TileColWidths);
            Assert.Equal(new[] { 4, 5 }, options.TileRowHeights);
        }
        #endregion

        #region shape settings
        [Fact]
        public void ShapeDataSettings_CombinesItemTypesAsFlagsUntilCleared()
        {
            var settings = new ShapeDataSettings();
            settings.AddItem(ShapeSettingsType.Font, new FontSettings());
            settings.AddItem(new ShapeDataSettingItem(ShapeSettingsType.Fill, new FillSettings()));

            Assert.Equal(ShapeSettingsType.Font | ShapeSettingsType.Fill, settings.SettingsType);
            Assert.True(settings.ContainsType(ShapeSettingsType.Fill));
            // Lookup is by one type at a time; the combined flag matches no single item and gives
            // null.
            Assert.Null(settings.GetItem(ShapeSettingsType.Font | ShapeSettingsType.Fill));

            // Clear resets both the flags and the item list.
            settings.Clear();
            Assert.Equal(ShapeSettingsType.None, settings.SettingsType);
            Assert.Empty(settings.Items);
        }

        [Theory]
        [InlineData(ShapeSettingsType.Outline, true)]
        [InlineData(ShapeSettingsType.TextEffect, true)]
        [InlineData(ShapeSettingsType.Shadow, false)]
        [InlineData(ShapeSettingsType.Font | ShapeSettingsType.Fill, false)]
        public void GroupRendering_SupportsOnlySingleTextAndStyleSettings(ShapeSettingsType type, bool supported)
        {
            // Outline and TextEffect alone pass; Shadow and any combination of types do not.
            Assert.Equal(supported, ShapeSettingsTypeHelper.IsSettingsSupportedByGroupRendering(type));
        }
        #endregion

        #region arrow heads
        [Fact]
        public void ArrowHeadSize_PointedArrowsAreShorterThanWideAndCirclesRound()
        {
            // Line width 2 with arguments 3 and 2 gives a width of 10 and a length of 0.866 × 10 ×
            // 2 = 17.32.
            ArrowHead.CalcArrowHeadSize(2f, ArrowHeadType.OpenArrow, 3, 2, out float width, out float length);
            Assert.Equal(10f, width);
            Assert.Equal(0.866f * 10f * 2f, length, 3);

            // A circle head uses the same value for width and length.
            ArrowHead.CalcArrowHeadSize(2f, ArrowHeadType.Circle, 3, 2, out width, out length);
            Assert.Equal(width, length);
        }
        #endregion

        #region drawing settings
        [Fact]
        public void DefaultStyle_CopyingOtherDrawingSettings_LeavesTheShapeColours()
        {
            var style = new StyleSettings();
            style.LineSettings.Color = SimpleColor.FromRGB(0x0000FF);
            var settings = new DrawingSettings(new LeaderLineSettings(), new ExtendedLinearDimensionSettings(), new JaggedRectData());
            // Feeds the blue style into the settings' default shape settings before the copy.
            settings.UpdateDefaultShapeSettingsWith(style, null);

            var other = new DrawingSettings(new LeaderLineSettings(), new ExtendedLinearDimensionSettings(), new JaggedRectData());
            other.LineColor = SimpleColor.FromRGB(0xFF0000);
            // CopyFrom takes other's red line colour into settings, yet leaves the style's blue
            // untouched.
            settings.CopyFrom(other);

            Assert.Equal(SimpleColor.FromRGB(0x0000FF).B, style.LineSettings.Color.B);
            Assert.Equal(other.LineColor.R, settings.LineColor.R);
        }
        #endregion

        #region marker styles
        [Fact]
        public void MarkerStyleGalleryItem_CopiedFromItself_KeepsItsMarkers()
        {
            var style = new MarkerStyle();
            style.AddItem(new BasicMarker { Spacing = 36 });
            var item = new MarkerStyleGalleryItem(style, "Dots");

            // Copying an item onto itself must keep its one marker with spacing 36.
            item.CopyFrom(item);

            Assert.Equal(1, item.Data.ItemCount);
            Assert.Equal(36, item.Data[0].Spacing);
        }
        #endregion

        #region colour palettes
        [Fact]
        public void PredefinedPalettes_KeepTheirIdsSoTheDefaultPaletteIsFoundAgain()
        {
            // Saves the id of the first predefined palette as the default.
            ColorPalettes saved = PredefinedColorPalettes.CreateCopy();
            MyColorPalette html = saved.First(p => p.PaletteType == ColorPaletteType.Predefined);
            saved.DefaultPaletteID = html.Id;

            // A second copy, built later as after a restart, finds the same palette through that
            // id, so predefined ids stay the same across copies.
            ColorPalettes restarted = PredefinedColorPalettes.CreateCopy();
            restarted.AddPalette(new MyColorPalette("mine", ColorPaletteType.Custom));
            restarted.DefaultPaletteID = saved.DefaultPaletteID;

            Assert.Equal(html.Name, restarted.DefaultPalette.Name);
            Assert.Single(restarted.GetCustomPalettes());
            // The basic palette stays first even after a custom one is added.
            Assert.Equal(ColorPaletteType.Basic, restarted.First().PaletteType);

            // Reset drops the custom palettes and clears the default.
            restarted.Reset();
            Assert.Empty(restarted.GetCustomPalettes());
            Assert.Null(restarted.DefaultPalette);
        }
        #endregion

        #region window search
        [Theory]
        [InlineData(25, WindowsFinder.MaxChildWindowSearchDepth)]
        [InlineData(-3, WindowsFinder.MinChildWindowSearchDepth)]
        [InlineData(7, 7)]
        public void ChildWindowSearchDepth_IsClampedToItsRange(int requested, int expected)
        {
            // 25 is clamped down to the maximum, −3 is raised to the minimum, and 7 lies inside
            // the range, so it is kept.
            var finder = new WindowsFinder { ChildWindowSearchDepth = requested };
            Assert.Equal(expected, finder.ChildWindowSearchDepth);
        }
        #endregion
    }
}
