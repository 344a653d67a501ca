using System;
using System.Drawing;
using minoTec.Interface.Properties;

namespace minoTec.Interface
{
    /// <summary>
    /// The palettes the program ships with. Each has a fixed id, so a default palette chosen by the
    /// user is found again after a restart. The basic palette holds no swatches: the colour panel
    /// draws its own basic colours for it.
    /// </summary>
    public static class PredefinedColorPalettes
    {
        #region palette ids
        private const string s_basicColorsId = "0a7d3656-c2f6-4377-a9e9-be3ae769a862";
        private const string s_htmlColorsId = "498770e4-1b44-470e-b8b4-e27dd4cfbc66";
        private const string s_materialDesignId = "c9ea5112-2bb5-4e80-b80e-baf170bb1920";
        #endregion

        #region public methods
        /// <summary>
        /// Returns a new collection holding copies of the predefined palettes, with no default
        /// palette.
        /// </summary>
        public static ColorPalettes CreateCopy()
        {
            ColorPalettes palettes = new ColorPalettes();
            CopyPalettesTo(palettes);
            return palettes;
        }

        /// <summary>
        /// Replaces the palettes of the target with new copies of the predefined palettes. The
        /// target's custom palettes are dropped; its default id is cleared.
        /// </summary>
        public static void CopyPalettesTo(ColorPalettes target)
        {
            if (target == null)
            {
                return;
            }

            target.Clear();
            target.AddPalette(new MyColorPalette(Resources.PredefinedColorPalettes_BasicColors, s_basicColorsId, ColorPaletteType.Basic));
            target.AddPalette(CreateHtmlColors());
            target.AddPalette(CreateMaterialDesign());
        }
        #endregion

        #region palettes
        /// <summary>
        /// The named web colours, in the order of System.Drawing's KnownColor (AliceBlue to
        /// YellowGreen; Transparent is left out).
        /// </summary>
        private static MyColorPalette CreateHtmlColors()
        {
            MyColorPalette palette = new MyColorPalette(Resources.PredefinedColorPalettes_HtmlColors, s_htmlColorsId, ColorPaletteType.Predefined);
            ColorSwatchGroup group = new ColorSwatchGroup(Resources.PredefinedColorPalettes_HtmlColors);
            for (KnownColor kc = KnownColor.AliceBlue; kc <= KnownColor.YellowGreen; kc++)
            {
                Color cr = Color.FromKnownColor(kc);
                group.AddSwatch(kc.ToString(), cr.R, cr.G, cr.B);
            }
            palette.AddSwatchGroup(group);
            return palette;
        }

        /// <summary>
        /// The primary (500) shade of each Material Design hue.
        /// </summary>
        private static MyColorPalette CreateMaterialDesign()
        {
            MyColorPalette palette = new MyColorPalette(Resources.PredefinedColorPalettes_MaterialDesign, s_materialDesignId, ColorPaletteType.Predefined);
            ColorSwatchGroup group = new ColorSwatchGroup("500");
            group.AddSwatch("Red", 0xF44336);
            group.AddSwatch("Pink", 0xE91E63);
            group.AddSwatch("Purple", 0x9C27B0);
            group.AddSwatch("Deep Purple", 0x673AB7);
            group.AddSwatch("Indigo", 0x3F51B5);
            group.AddSwatch("Blue", 0x2196F3);
            group.AddSwatch("Light Blue", 0x03A9F4);
            group.AddSwatch("Cyan", 0x00BCD4);
            group.AddSwatch("Teal", 0x009688);
            group.AddSwatch("Green", 0x4CAF50);
            group.AddSwatch("Light Green", 0x8BC34A);
            group.AddSwatch("Lime", 0xCDDC39);
            group.AddSwatch("Yellow", 0xFFEB3B);
            group.AddSwatch("Amber", 0xFFC107);
            group.AddSwatch("Orange", 0xFF9800);
            group.AddSwatch("Deep Orange", 0xFF5722);
            group.AddSwatch("Brown", 0x795548);
            group.AddSwatch("Grey", 0x9E9E9E);
            group.AddSwatch("Blue Grey", 0x607D8B);
            palette.AddSwatchGroup(group);
            return palette;
        }
        #endregion
    }
}
