/*
 * Works out how much room a bulleted or numbered list marker needs in front of a line of text, and
 * draws that marker as a font symbol, an image or a generated numeral. The size methods measure
 * the marker with a font derived from the text font, scaled by a percentage size factor. They then
 * add the list spacing multiplied by the converter's zoom factor, and the draw methods apply the
 * same zoom to spacing and vertical offsets. A bullet is drawn with its left edge offset to the
 * left of the text by a width the caller supplies, while a numeral is anchored at the text
 * position minus the spacing. Every font created here is disposed after the measure or draw that
 * needs it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public static class TextBulletsHelper
    {
        /// Assume the text will never be this tall at most
        private const int MaxSamplingLineNumbers = 30;

        /// <summary>
        /// Calc the required size to draw the given TextList data and symbol
        /// Where the base font size is fontText.Size
        /// </summary>
        public static SizeF CalcTextListSymbolSize(Graphics g, IImageSpaceConverter imageSpaceConverter,
            string text, TextListSettings data, Font fontText)
        {
            // Null settings give an empty size, and so does any list type other than Bulleted or
            // Numbered, through the default branch. Bullets need only the font size, but numerals
            // need the whole font because its name, style and unit carry into the number font.
            var result = new SizeF();
            if (data == null)
            {
                return result;
            }

            switch (data.TextListType)
            {
                case TextListType.Bulleted:
                    return CalcBulletSize(g, imageSpaceConverter, data.BulletedListSettings, fontText.Size);

                case TextListType.Numbered:
                    return CalcNumberingSize(g, imageSpaceConverter, text, data.NumberedListSettings, fontText);
                default:
                    break;
            }

            return result;
        }

        public static SizeF CalcBulletSize(Graphics g, IImageSpaceConverter imageSpaceConverter,
            BulletedListSettings data, float fontSize)
        {
            var result = new SizeF();
            if (data == null)
            {
                return result;
            }

            // A bullet type other than Symbol or Image leaves the size at zero. The spacing is
            // still added below, so the result is then as wide as the spacing and zero tall.
            switch (data.BulletType)
            {
                case BulletType.Symbol:
                    result = CalcBulletSymbolSize(g, data, fontSize);
                    break;

                case BulletType.Image:
                    result = CalcBulletImageSize(g, data, fontSize);
                    break;
            }

            // Spacing only widens the result; the height comes from the symbol or image alone.
            // With Spacing 5 and a zoom factor of 2 the width grows by 10.
            double spacing = GetSpacingInViewCoord(data, imageSpaceConverter);
            result.Width += (float) spacing; // add spacing
            return result;
        }

        public static SizeF CalcNumberingSize(Graphics g, IImageSpaceConverter imageSpaceConverter,
            string text, NumberedListSettings data, Font fontText)
        {
            var result = new SizeF();
            // NumeralType.None is treated like having no settings, so no room is reserved.
            if (data == null || data.NumeralType == NumeralType.None)
            {
                return result;
            }

            int lineCounts = UtilString.CalculateNumberOfLines(text);
            // Text with no lines reserves nothing, not even spacing.
            if (lineCounts <= 0)
            {
                return result;
            }

            // Only the numbers for the first 30 line indexes are measured. A numeral for a later
            // line that is wider than all of these is not covered by the returned width.
            if (lineCounts > MaxSamplingLineNumbers)
            {
                lineCounts = MaxSamplingLineNumbers;
            }

            // The font is built from fontText by ConstructNumberFont, so it shares fontText's
            // name, style and unit, with the size scaled by SizeFactor. Custom settings can
            // replace the name and style.
            using (var fontToUse = ConstructNumberFont(data, fontText))
            {
                // Each line index goes through GetResultNumber and GenerateSymbol just as drawing
                // does. Width and height are kept as separate maxima, so the result can pair the
                // width of one numeral with the height of another.
                for (int i = 0; i < lineCounts; i++)
                {
                    int number = NumberedListSettings.GetResultNumber(i, data);
                    string s = NumberedListSymbolGenerator.GenerateSymbol(data, number);
                    SizeF sz = g.MeasureString(s, fontToUse);

                    if (sz.Width > result.Width)
                    {
                        result.Width = sz.Width;
                    }

                    if (sz.Height > result.Height)
                    {
                        result.Height = sz.Height;
                    }
                }
            }

            // add spacing
            double spacing = GetSpacingInViewCoord(data, imageSpaceConverter);
            result.Width += (float) spacing;

            return result;
        }

        public static void DrawTextListSymbol(Graphics g, IImageSpaceConverter imageSpaceConverter,
            int numbering, double x, double y, Font font, Color cr,
            TextListSettings data, SizeF szTextList, ShapeResourcesManager resManager)
        {
            // Nothing is drawn without a Graphics or when HasTextList reports no list. Otherwise
            // font must be non-null, because the bullet branch reads font.Size.
            if (g == null || TextListSettings.HasTextList(data) == false)
            {
                return;
            }

            switch (data.TextListType)
            {
                case TextListType.Bulleted:
                    y = AdjustVerticalPosition(y, data.BulletedListSettings.VerticalPosAdjustment,
                        imageSpaceConverter);
                    // The bullet's left edge is placed szTextList.Width to the left of x. When
                    // szTextList comes from CalcBulletSize, which includes the spacing, the bullet
                    // plus its spacing ends at x: with x 100, symbol width 12 and spacing 4, the
                    // left edge is at 84.
                    var pt = new PointF((float) (x - szTextList.Width), (float) y);
                    DrawBulletedListSymbol(g, imageSpaceConverter, pt, data.BulletedListSettings, font.Size, cr,
                        resManager);
                    break;

                case TextListType.Numbered:
                    y = AdjustVerticalPosition(y, data.NumberedListSettings.VerticalPosAdjustment, imageSpaceConverter);
                    // numbering is the index handed to GetResultNumber, not the printed number.
                    // szTextList is not used here; the numeral is positioned from x and the
                    // spacing instead.
                    DrawNumberedListSymbol(g, imageSpaceConverter, numbering, x, y, data.NumberedListSettings, font, cr);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draw a bullet symbol at the center of the given boundary
        /// This function is called by bullet list item
        /// </summary>
        public static void DrawBulletSymbolAtCenter(Graphics g, Rectangle boundary, BulletedListSettings data,
            float fontSize, Color cr)
        {
            // The symbol is centred in boundary with its custom colour when that is enabled.
            // Spacing and vertical adjustment are not applied on this path.
            using (var stringFont = ConstructSymbolFont(data, fontSize))
            {
                // draw string
                string s = data.SymbolString;
                Color crToUse = DetermineColorForBulletedListSymbol(data, cr);
                UtilDrawing.DrawTextAtCenter(g, boundary, stringFont, s, crToUse);
            }
        }

        /// <summary>
        /// Draw a bullet image in the boundary.
        /// The image will be center aligned with the bonudary.
        /// The image file will be resized as necessary. <br/>
        /// This function is called by bullet list item. 
        /// </summary>
        public static void DrawBulletImageAtCenter(Graphics g, Rectangle boundary, BulletedListSettings data, float fontSize)
        {
            // Each guard returns silently, so nothing is drawn for a wrong bullet type, missing
            // image bytes or a font size that is not positive.
            if (data == null || data.BulletType != BulletType.Image)
            {
                return;
            }

            if (data.BulletImage == null || data.BulletImage.DataLength <= 0)
            {
                return;
            }

            if (fontSize <= 0f)
            {
                return;
            }

            // The font size becomes the side of the square image: size 16 at factor 50 gives an 8
            // by 8 square.
            fontSize = AdjustFontSize(fontSize, data.SizeFactor);

            // The image is decoded from the stored bytes on every call. The storage is disposed
            // right after drawing, so the Image must not be kept beyond this block.
            using (var imgStorage = UtilImage.CreateImageStorageFromBinary(data.BulletImage.ImageData))
            {
                // stretch the bullet image to its size
                var rect = UtilGraphic.CreateRectangleFAtCenter(boundary, fontSize, fontSize);
                UtilDrawing.FillImageInRegion(g, imgStorage.Image, rect);
            }
        }

        /// <summary>
        /// Draw a bullet image at the boundary.
        /// The image will be left-top aligned at the boundary.
        /// The image file will be resized as necessary.<br/>
        /// This function is called by numbering list item.
        /// </summary>
        public static void DrawBulletImageAt(Graphics g, double x, double y, BulletedListSettings data,
            float fontSize, ShapeResourcesManager resManager)
        {
            // Unlike DrawBulletImageAtCenter, the pixels come from the resource manager rather
            // than from the settings' bytes. The settings are still checked below, so an image
            // bullet with empty data draws nothing even when the manager holds an image.
            var img = resManager?.GetImage(ImageResourceType.BulletImage);
            if (img == null)
            {
                // no valid image
                return;
            }

            if (data == null || data.BulletType != BulletType.Image)
            {
                return;
            }

            if (data.BulletImage == null || data.BulletImage.DataLength <= 0)
            {
                return;
            }

            if (fontSize <= 0f)
            {
                return;
            }

            fontSize = AdjustFontSize(fontSize, data.SizeFactor);

            // stretch the bullet image to its size
            var rect = new RectangleF((float) x, (float) y, fontSize, fontSize);
            // (x, y) is the top-left corner, and the image is stretched into a square whose side
            // is the scaled font size.
            UtilDrawing.FillImageInRegion(g, img, rect);
        }

        public static Color DetermineColorForNumberedListSymbol(NumberedListSettings data, Color preferredColor)
        {
            var result = preferredColor;
            // The custom colour replaces the preferred colour only when custom settings are
            // enabled; null data keeps the preferred colour.
            if (data != null && data.CustomFontSettings.UseCustomSettings)
            {
                result = SimpleColor.ToDotNetColor(data.CustomFontSettings.Color);
            }

            return result;
        }

        public static Color DetermineColorForBulletedListSymbol(BulletedListSettings data, Color preferredColor)
        {
            // Applies the same colour rule as DetermineColorForNumberedListSymbol, using bullet
            // settings.
            var result = preferredColor;
            if (data != null && data.CustomFontSettings.UseCustomSettings)
            {
                result = SimpleColor.ToDotNetColor(data.CustomFontSettings.Color);
            }

            return result;
        }

        /// <summary>
        /// Calc the size required to draw the bullet symbol.
        /// </summary>
        private static SizeF CalcBulletSymbolSize(Graphics g, BulletedListSettings data, float fontSize)
        {
            // Measures SymbolChar as a one-character string, using the same font that drawing uses
            // for SymbolString.
            var s = new string(data.SymbolChar, 1);
            using (var font = ConstructSymbolFont(data, fontSize))
            {
                return g.MeasureString(s, font);
            }
        }

        private static SizeF CalcBulletImageSize(Graphics g, BulletedListSettings data, float fontSize)
        {
            // An image bullet takes a square whose side is the scaled font size: 20 at factor 150
            // gives 30 by 30.
            fontSize = AdjustFontSize(fontSize, data.SizeFactor);
            return new SizeF(fontSize, fontSize);
        }

        private static void DrawBulletedListSymbol(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF pt,
            BulletedListSettings data, float fontSize, Color cr, ShapeResourcesManager resManager)
        {
            // pt is the top-left for both kinds: a symbol is drawn as a string at pt, and an image
            // is stretched into a square from pt. Other bullet types draw nothing.
            switch (data.BulletType)
            {
                case BulletType.Symbol:
                    using (var font = ConstructSymbolFont(data, fontSize))
                    {
                        string s = data.SymbolString;
                        Color crToUse = DetermineColorForBulletedListSymbol(data, cr);
                        UtilDrawing.DrawString(g, s, pt, crToUse, font);
                    }

                    break;
                case BulletType.Image:
                    DrawBulletImageAt(g, pt.X, pt.Y, data, fontSize, resManager);
                    break;
                default:
                    break;
            }
        }

        private static void DrawNumberedListSymbol(Graphics g, IImageSpaceConverter imageSpaceConverter,
            int paragraphIndex, double x, double y, NumberedListSettings data, Font textFont, Color cr)
        {
            // The spacing is subtracted from x so the numeral's anchor sits that far left of the
            // text: x 100, Spacing 3 and zoom 2 put it at 94.
            int number = NumberedListSettings.GetResultNumber(paragraphIndex, data);
            string s = NumberedListSymbolGenerator.GenerateSymbol(data, number);
            double spacing = GetSpacingInViewCoord(data, imageSpaceConverter);

            Color crToUse = DetermineColorForNumberedListSymbol(data, cr);
            // Without custom settings and with a size factor of 100, the caller's font is used as
            // it is, which avoids creating and disposing a font on each draw.
            if (ShouldUseCustomFont(data))
            {
                using (var font = ConstructNumberFont(data, textFont))
                {
                    UtilDrawing.DrawTextAtRightTop(g, s, (float) (x - spacing), (float) y, crToUse, font);
                }
            }
            else
            {
                UtilDrawing.DrawTextAtRightTop(g, s, (float) (x - spacing), (float) y, crToUse, textFont);
            }
        }

        /// <summary>
        /// Returns null for null data. Otherwise the size is scaled by SizeFactor and the style is
        /// Regular unless custom settings are enabled. The family always comes from SymbolFont, and
        /// the unit is always pixels, whatever the text font uses.
        /// </summary>
        private static Font ConstructSymbolFont(BulletedListSettings data, float textFontSize)
        {
            Font fontToUse = null;
            if (data != null)
            {
                CustomFontSettings customFontSettings = data.CustomFontSettings;
                var style = FontStyle.Regular;
                float fontSize = AdjustFontSize(textFontSize, data.SizeFactor);

                if (customFontSettings != null && customFontSettings.UseCustomSettings)
                {
                    style = customFontSettings.FontStyle;
                }

                fontToUse = new Font(data.SymbolFont, fontSize, style, GraphicsUnit.Pixel);
            }

            return fontToUse;
        }

        private static Font ConstructNumberFont(NumberedListSettings data, Font textFont)
        {
            Font fontToUse = null;
            if (data != null)
            {
                CustomFontSettings customFontSettings = data.CustomFontSettings;
                var style = FontStyle.Regular;
                var gridUnit = GraphicsUnit.Pixel;

                string fontName;
                float fontSize;
                // Without a text font the fallback is Arial at 12 pixels, and SizeFactor is not
                // applied to that fallback size.
                if (textFont == null)
                {
                    fontName = "Arial";
                    fontSize = 12.0f;
                    style = FontStyle.Regular;
                }
                else
                {
                    fontName = textFont.Name;
                    fontSize = AdjustFontSize(textFont.Size, data.SizeFactor);
                    style = textFont.Style;
                    gridUnit = textFont.Unit;
                }

                // Custom settings replace the font name only when it is not blank, but they always
                // replace the style. The size and unit stay as derived above.
                if (data.CustomFontSettings != null && data.CustomFontSettings.UseCustomSettings)
                {
                    if (!string.IsNullOrWhiteSpace(data.CustomFontSettings.FontName))
                    {
                        fontName = data.CustomFontSettings.FontName;
                    }

                    style = data.CustomFontSettings.FontStyle;
                }

                fontToUse = new Font(fontName, fontSize, style, gridUnit);
            }

            return fontToUse;
        }

        private static double GetSpacingInViewCoord(NumberedListSettings data,
            IImageSpaceConverter imageSpaceCoverter)
        {
            // A null converter means a zoom of 1, so the spacing is returned in its stored units.
            double zoomFactor = imageSpaceCoverter?.ZoomFactor ?? 1.0;
            return data.Spacing * zoomFactor;
        }

        private static double GetSpacingInViewCoord(BulletedListSettings data, IImageSpaceConverter imageSpaceCoverter)
        {
            double zoomFactor = imageSpaceCoverter?.ZoomFactor ?? 1.0;
            return data.Spacing * zoomFactor;
        }

        private static double AdjustVerticalPosition(double suggestedPosition, double adjustment,
            IImageSpaceConverter imageSpaceCoverter)
        {
            // A zero adjustment returns the position unchanged without reading the zoom. Otherwise
            // the offset is scaled by zoom: y 50, adjustment -2 and zoom 1.5 give 47.
            if (UtilValue.IsZero(adjustment))
            {
                return suggestedPosition;
            }

            double zoomFactor = imageSpaceCoverter?.ZoomFactor ?? 1.0;
            return suggestedPosition + adjustment * zoomFactor;
        }

        private static float AdjustFontSize(float originalFontSize, double sizeFactor)
        {
            float result = originalFontSize;
            // SizeFactor is a percentage. Exactly 100 skips the arithmetic, and any other value
            // scales: 12 at 75 gives 9.
            if (!UtilValue.DoubleValueIdentical(sizeFactor, 100.0))
            {
                result = (float) (originalFontSize * sizeFactor / 100.0);
            }

            return result;
        }

        private static bool ShouldUseCustomFont(NumberedListSettings data)
        {
            if (data == null)
            {
                return false;
            }

            // A size factor other than 100 also needs a constructed font, because the caller's
            // font would keep the unscaled size.
            if (data.CustomFontSettings.UseCustomSettings)
            {
                return true;
            }

            return UtilValue.DoubleValueIdentical(data.SizeFactor, 100.0) == false;
        }
    }
}
