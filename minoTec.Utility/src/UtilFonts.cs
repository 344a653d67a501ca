/*
 * Measures text with GDI+ for layout. CalcTextHeight splits text into paragraphs and measures each
 * through CalcParagraphHeight, using a measurement StringFormat built by
 * ConstructStringFormatForMeasurement. It then adds the gaps between paragraphs from
 * CalcTotalParagraphSpacing. Within a paragraph, every line but the last advances by a fixed
 * spacing taken from the font family's design metrics in CalcLineSpacing, while the last line adds
 * its measured height. FontExists, MeasureString and MeasureEmptyLineHeight are standalone helpers
 * for single lookups and measurements.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Linq;
using minoTec.Interface;

namespace minoTec.Utility
{
    public static class UtilFonts
    {
        /// <summary>
        /// 檢查指定名稱的字體是否存在
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool FontExists(string name)
        {
            bool exists = false;
            FontFamily[] arrFonts = FontFamily.Families;

            // Scans the installed FontFamily.Families with an invariant, case-insensitive name
            // match and stops at the first hit; with no match the result stays false.
            for (int i = 0; i < arrFonts.Length; i++)
            {
                if (arrFonts[i].Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    exists = true;
                    break;
                }
            }

            return exists;
        }

        /// <summary>
        /// 計算文字行距
        /// </summary>
        /// <param name="ft"></param>
        /// <returns></returns>
        public static double CalcLineSpacing(Font ft)
        {
            FontStyle style = ft.Style;
            // This takes the font's own family, so the family's metrics are used instead of the font
            // object's. These design-unit metrics are scaled to the font's pixel height.
            FontFamily ftFamily = ft.FontFamily;

            double emHeight = ftFamily.GetEmHeight(style);
            double lineSpacingAtpresent = ftFamily.GetLineSpacing(style);
            // Scales the family's design-unit line spacing to the font's height. Example: em
            // height 1000, design line spacing 1200 and a font height of 20 give 20 / 1000 * 1200
            // = 24.
            double lineSpacingAftpresent = (ft.GetHeight() / emHeight) * lineSpacingAtpresent;

            return lineSpacingAftpresent;
        }

        /// <summary>
        /// 計算文字繪製後的總高度，依據傳入的字型及參數計算，返回圖片單位
        /// 
        /// 如果要取得文字換行的資訊，可透過 measureEmptyLine 及 indentIncludeFirstParagraph 兩個參數的運用，
        /// 配合 StringFormat.LineAlignment = Near ，即可取得正確的換行資訊
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ft"></param>
        /// <param name="text"></param>
        /// <param name="layoutWidth"></param>
        /// <param name="layoutHeight"></param>
        /// <param name="stringFormat"></param>
        /// <param name="lineSpacingObject"></param>
        /// <param name="indent"></param>
        /// <param name="indentIncludeFirstParagraph"></param>
        /// <returns></returns>
        public static double CalcTextHeight(Graphics g, Font ft, string text, double layoutWidth, double layoutHeight,
            StringFormat stringFormat, LineSpacing lineSpacingObject, double indent = 0f, bool indentIncludeFirstParagraph = true)
        {
            double totalHeight = 0;

            // A null Graphics or font, empty text or a non-positive width returns 0 without
            // measuring anything.
            if (g == null || ft == null || string.IsNullOrEmpty(text) || layoutWidth <= 0)
            {
                return 0;
            }

            double lineSpacing = CalcLineSpacing(ft);
            double totalParagraphSpacing;
            // The cast to object forces a plain reference null test, bypassing any == operator
            // LineSpacing may define. With no LineSpacing the unscaled spacing is used, the same
            // as a factor of 1.
            double lineSpacingFactor = ((object)lineSpacingObject == null) ? lineSpacing : lineSpacing * lineSpacingObject.LineSpacingFactor;

            // sf is always a new object owned by this method, made with either new or Clone, which
            // is why the finally block disposes it on both return and exception.
            StringFormat sf = ConstructStringFormatForMeasurement(stringFormat);

            try
            {
                bool isFirstParagraph = true;

                List<string> listParagraphs = UtilString.GetLines(text);

                // 使用換行符號來切割段落，依每個段落逐段計算
                foreach (string strParagraph in listParagraphs)
                {
                    // UtilDrawing.DetermineIndent picks the indent from whether this is the first
                    // paragraph and from indentIncludeFirstParagraph, so only that choice differs
                    // between paragraphs.
                    double indentActive = UtilDrawing.DetermineIndent(indent, isFirstParagraph, indentIncludeFirstParagraph);
                    double height = CalcParagraphHeight(g, ft, strParagraph, layoutWidth, layoutHeight, sf, lineSpacingFactor, true, indentActive);

                    // 累加計算出的每個段落的高度
                    totalHeight += height;

                    isFirstParagraph = false;
                }

                // 計算段落的間隔亦要加入總高度
                totalParagraphSpacing = ((object)lineSpacingObject == null) ? 0 :
                    CalcTotalParagraphSpacing(listParagraphs.Count, lineSpacingObject.BeforeParagraphSpacing, lineSpacingObject.AfterParagraphSpacing);
                // Spacing is added once, after the loop, using the paragraph count. Example: 3
                // paragraphs with before 4 and after 6 add (3 - 1) * 10 = 20.
                return totalHeight += totalParagraphSpacing;
            }
            finally
            {
                if (sf != null) sf.Dispose();
            }
        }

        /// <summary>
        /// 根據繪圖使用的 StringFormat 構建量測 (Measurement) 使用的 StringFormat
        /// </summary>
        /// <param name="stringFormat"></param>
        /// <returns></returns>
        public static StringFormat ConstructStringFormatForMeasurement(StringFormat stringFormat)
        {
            // Cloning keeps the caller's alignment and other settings while leaving the caller's
            // object unchanged; a null input starts from default settings.
            StringFormat sf = (stringFormat == null) ? new StringFormat() : (StringFormat)stringFormat.Clone();

            sf.LineAlignment = StringAlignment.Near;
            // FormatFlags is assigned, not combined, so any flags on the input are dropped. With
            // LineLimit, MeasureString counts only whole lines that fit the constraint height,
            // which lets a box one line high report how much text fits on one line.
            // MeasureTrailingSpaces makes spaces at a line end count toward width.
            sf.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            sf.Trimming = StringTrimming.None;

            return sf;
        }

        /// <summary>
        /// 取得文字字串的尺寸以及最多多少文字個數能被繪出
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <param name="layoutWidth"></param>
        /// <param name="indent"></param>
        /// <param name="stringFormat"></param>
        /// <param name="charactersFitted"></param>
        /// <param name="isFitted"></param>
        /// <returns></returns>
        public static SizeF MeasureString(Graphics g, string text, Font font, double layoutWidth, double indent, StringFormat stringFormat,
            out int charactersFitted, out bool isFitted)
        {
            // A negative indent is treated as none, so it can never widen the box past
            // layoutWidth.
            if (indent < 0f)
            {
                indent = 0f;
            }

            // The box is one font height tall and narrowed by the indent, so the counts describe
            // one line: width 200 and indent 20 leave 180.
            SizeF constraint = new SizeF((float)(layoutWidth - indent), font.Height);

            int linesFilled;
            SizeF ret = g.MeasureString(text, font, constraint, stringFormat, out charactersFitted, out linesFilled);

            // isFitted is false when not even one character or one line fits, as with a box
            // narrower than the first character.
            isFitted = charactersFitted > 0 && linesFilled > 0;
            return ret;
        }

        public static float MeasureEmptyLineHeight(Graphics g, Font font)
        {
            // Measuring a lone newline gives the height of an empty line with the default format.
            return g.MeasureString(Environment.NewLine, font).Height;
        }

        /// <summary>
        /// 計算多個段落在設定相對間隙情況下的總高度 (pixel)
        /// 
        /// 若有設定段落間隔，以每兩個段落為基準予以計算
        ///
        /// includeHeadingAndTrailingSpace 是否要將第一個段落以及最後一個段落計算在間隔中
        /// 如果加入，每段落間隔 B 便是 B * paragraphNumbers，如果不加入， 則是 B * (paragraphNumbers - 1)
        ///
        /// 如為 false 的話，為確保數量 - 1 之後的結果不會變成負數，而使結果錯誤變成負數的間隔值，再加入一個邊界檢查
        /// </summary>
        /// <param name="paragraphNumbers"></param>
        /// <param name="beforeParagraphSpacing"></param>
        /// <param name="afterParagraphSpacing"></param>
        /// <returns></returns>
        private static double CalcTotalParagraphSpacing(int paragraphNumbers, double beforeParagraphSpacing, double afterParagraphSpacing,
            bool includeHeadingAndTrailingSpace = false)
        {
            double totalParagraphSpacing = 0;

            // With both spacings zero or negative the result is 0 whatever the paragraph count.
            if (beforeParagraphSpacing > 0 || afterParagraphSpacing > 0)
            {
                if (!includeHeadingAndTrailingSpace)
                {
                    paragraphNumbers--;
                }

                if (paragraphNumbers < 0) paragraphNumbers = 0;

                // Example: 4 paragraphs, before 3 and after 2, without heading and trailing space:
                // (4 - 1) * 5 = 15; with them it would be 4 * 5 = 20.
                totalParagraphSpacing = (paragraphNumbers * (beforeParagraphSpacing + afterParagraphSpacing));
            }

            return totalParagraphSpacing;
        }

        /// <summary>
        /// 計算單一指定段落 (Paragraph) 的高度 (pixel)
        /// 
        /// 所謂段落的定義，就是利用換行符號區隔出來的單一段落，這個段落的內文可能滿長的，因此需要作逐步換行
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ft"></param>
        /// <param name="text"></param>
        /// <param name="layoutWidth"></param>
        /// <param name="stringFormat"></param>
        /// <param name="measureEmptyLine"></param>
        /// <param name="indent"></param>
        /// <returns></returns>
        private static double CalcParagraphHeight(Graphics g, Font ft, string text, double layoutWidth, double layoutHeight,
            StringFormat stringFormat, double lineSpacing, bool measureEmptyLine = true, double indent = 0f)
        {
            double totalHeight = 0;
            int textLength = text.Length;
            int start = 0;
            SizeF constraint = new SizeF((float)layoutWidth, ft.Height);
            // The indent narrows only the first line; each later line is measured against the full
            // layoutWidth.
            SizeF constraint2 = new SizeF((float)(layoutWidth - indent), ft.Height);
            bool isFirstLine = true;

            if (string.IsNullOrEmpty(text))
            {
                // 如果是空行的情況，就直接以字型設定的行高計算高度
                return (measureEmptyLine) ? MeasureEmptyLineHeight(g, ft) : 0;
            }

            while (start < textLength)
            {
                int charactersFitted = 0;
                // Each pass measures the text still left from start, so charactersFitted counts
                // from the next line's first character.
                string remainder = text.Substring(start);
                SizeF constraintActive = (isFirstLine) ? constraint2 : constraint;

                int linesFilled;
                SizeF measureSize = g.MeasureString(remainder, ft, constraintActive, stringFormat, out charactersFitted, out linesFilled);

                start += charactersFitted;

                // 改為以固定間隔來表示一行的高度
                totalHeight = (start < textLength) ? totalHeight += lineSpacing : totalHeight += measureSize.Height;

                // Breaking when nothing fits keeps start from stalling, so the loop always ends
                // even for a width narrower than one character.
                if (charactersFitted <= 0 || linesFilled <= 0) break;

                isFirstLine = false;
            }

            return totalHeight;
        }
    }
}
