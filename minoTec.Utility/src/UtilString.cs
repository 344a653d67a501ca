/*
 * Small text helpers. They format arrays for display, describe PixelFormat values in words, pull
 * the first img src out of HTML, count and split lines, turn literal "\r\n" text into real
 * newlines, and test for or strip surrounding quotes and brackets after trimming whitespace. Most
 * of them return an empty result, 0 or false for null or empty input instead of throwing.
 * UnquoteString and TrimOffEnclosingBrackets hand back their input unchanged, including null, when
 * there is nothing to strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Text;

namespace minoTec.Utility
{
    public class UtilString
    {
        // =========================================================

        private const string StringSeparator = "    ";
        /// <summary>
        /// Number of items GetString puts on each output line.
        /// </summary>
        private const int    LineBreakerCount = 10;
        /// <summary>
        /// Either quote character can open or close the src value in GetImageSrcFromHtmlString.
        /// </summary>
        private static char[] QuotesArray    = new char[] {'\'', '"'};
        /// <summary>
        /// Splitting uses only "\r\n" and "\n", so a lone '\r' does not start a new line.
        /// </summary>
        private static string[] LineSplitter = new string[] { "\r\n", "\n" };

        // =========================================================

        public static string GetString<T>(T[] v)
        {
            if (v == null)
            {
                return "";
            }

            StringBuilder sbText = new StringBuilder();
            bool bFirst = true;
            int count   = 0;
            for (int i = 0; i < v.Length; i ++)
            {
                T item = v[i];
                if (bFirst)
                {
                    bFirst = false;
                    sbText.Append(item.ToString());
                }
                else
                {
                    // count is the item's index, so items 10, 20 and so on start new lines and the
                    // rest are joined by four spaces. Example: 25 items give lines of 10, 10 and 5
                    // items.
                    if ((count % LineBreakerCount) == 0)
                    {
                        sbText.AppendLine();  // Break lines
                    }
                    else
                    {
                        sbText.Append(StringSeparator); // Make sure that the current line is not too long, it is hard to read data.
                    }
                    sbText.Append(item.ToString());
                }
                count ++;
            }
            return sbText.ToString();
        }

        public static string GetStringForPixelFormat(PixelFormat pf)
        {
          // Values not listed below return an empty string.
          string text = "";

          switch (pf)
          {
            case PixelFormat.Alpha:
              text = "Alpha";
              break;
            case PixelFormat.Canonical:
              text = "Canonical (32 bits per pixel)";
              break;
            case PixelFormat.Undefined:
              text = "Not specified";
              break;
            case PixelFormat.Format16bppArgb1555:
              text = "16 bits per pixel, 1 bit for alpha";
              break;
            case PixelFormat.Format16bppGrayScale:
              text = "16 bits per pixel (gray scale)";
              break;
            case PixelFormat.Format16bppRgb555:
              text = "16 bits per pixel";
              break;
            case PixelFormat.Format16bppRgb565:
              text = "16 bits per pixel";
              break;
            case PixelFormat.Format1bppIndexed:
              text = "2 color";
              break;
            case PixelFormat.Format24bppRgb:
              text = "24 bits per pixel (RGB)";
              break;
            case PixelFormat.Format32bppArgb:
              text = "32 bits per pixel (ARGB)";
              break;
            case PixelFormat.Format32bppPArgb:
              text = "32 bits per pixel (premultiplied ARGB)";
              break;
            case PixelFormat.Format32bppRgb:
              text = "32 bits per pixel (RGB)";
              break;
            case PixelFormat.Format48bppRgb:
              text = "48 bits per pixel (RGB)";
              break;
            case PixelFormat.Format4bppIndexed:
              text = "4 bits per pixel";
              break;
            case PixelFormat.Format64bppArgb:
              text = "64 bits per pixel (ARGB)";
              break;
            case PixelFormat.Format64bppPArgb:
              text = "64 bits per pixel (Premultiplied ARGB)";
              break;
            case PixelFormat.Format8bppIndexed:
              text = "8 bits per pixel";
              break;
            case PixelFormat.Gdi:
              text = "GDI color";
              break;
            case PixelFormat.Indexed:
              text = "Indexed color";
              break;
            case PixelFormat.Max:
              text = "Max";
              break;
            case PixelFormat.PAlpha:
              text = "Premultiplied alpha";
              break;
          }
          return text;
        }

        public static string GetImageSrcFromHtmlString(string html)
        {
            const string tag       = "<img";
            const string attr      = "src";

            // Matches the length of "src" and is used to skip past the attribute name.
            const int lenAttr      = 3;

            string url = string.Empty;

            if ( string.IsNullOrWhiteSpace(html))
            {
                return string.Empty;
            }

            // Searching a lowercase copy makes the tag match case-insensitive. The indexes found
            // are then used to cut from the original html, so the URL keeps its case.
            string lowerHtml = html.ToLower();
            int indexTag = lowerHtml.IndexOf(tag);
            if (indexTag < 0)
            {
                return string.Empty;
            }

            // Takes the first "src" after the first "<img". Example: for <IMG SRC='Pic.png'> the
            // tag is at 0, the attribute at 5, the quotes at 9 and 17, and the result is
            // Substring(10, 7), which is "Pic.png".
            int indexAttr = lowerHtml.IndexOf(attr, indexTag + tag.Length);
            if (indexAttr < 0)
            {
                return string.Empty;
            }

            // Starting after "src" skips over the '=' and any spaces up to the first quote of
            // either kind.
            int indexQuote = lowerHtml.IndexOfAny(QuotesArray, indexAttr + lenAttr);
            if (indexQuote < 0)
            {
                return string.Empty;
            }

            int indexEndQuote = lowerHtml.IndexOfAny(QuotesArray, indexQuote + 1);
            if (indexEndQuote < 0)
            {
                return string.Empty;
            }

            // The substring excludes both quote characters.
            url = html.Substring(indexQuote + 1, indexEndQuote - indexQuote - 1);
            return url;
        }

        public static int CalculateNumberOfLines(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }

            // StringSplitOptions.None keeps empty pieces, so "a\nb\n" counts as 3 lines and
            // "a\r\nb" as 2.
            string[] arrayOfLines = text.Split(LineSplitter, StringSplitOptions.None);
            if (arrayOfLines != null)
            {
                return arrayOfLines.Length;
            }
            return 0;
        }

        public static List<string> GetLines(string text)
        {
            List<string> lines = new List<string>();

            if (string.IsNullOrEmpty(text))
            {
                return lines;
            }

            // Splits the same way as CalculateNumberOfLines, so the list's Count matches that
            // method's result for the same text.
            string[] arrayOfLines = text.Split(LineSplitter, StringSplitOptions.None);
            if (arrayOfLines != null)
            {
                foreach(string line in arrayOfLines)
                {
                    lines.Add(line);
                }
            }
            return lines;

        }

        public static string SubstituteNewLineCharacters(string strText)
        {
            // Substitute the literal text "\r\n" by newLine(Environment.NewLine)
            if (string.IsNullOrEmpty(strText))
            {
                return "";
            }
            // Only the full four-character sequence is replaced; a literal "\n" on its own stays
            // as it is.
            return strText.Replace("\\r\\n", Environment.NewLine);
        }

        public static bool IsQuotedString(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return false;
            }
            // Only double quotes count. The trimmed text needs at least 2 characters, so a lone
            // '"' is not quoted, while '""' is.
            strText = strText.Trim();
            int nTextLen = strText.Length;
            if (nTextLen <= 1)
            {
                return false;
            }
            if (strText[0] == '"')
            {
                if (strText[nTextLen - 1] == '"')
                    return true;
            }
            return false;
        }

        public static string UnquoteString(string strText)
        {
            // Example: '  "abc"  ' becomes 'abc', and '" a "' becomes ' a ', because spaces inside
            // the quotes are kept.
            string unquotedText = strText;
            if (IsQuotedString(strText))
            {
                strText = strText.Trim();
                int nLen = strText.Length;
                // Cuts from the trimmed text, so leading or trailing spaces are dropped with the
                // quotes.
                unquotedText = strText.Substring(1, nLen - 1 - 1);
            }
            return unquotedText;
        }

        public static bool EnclosedByBrackets(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return false;
            }
            strText = strText.Trim();
            int nLen = strText.Length;
            if (nLen <= 1)
            {
                return false;
            }
            // The opening and closing characters must be a matching pair. Only the first and last
            // characters are checked, so "(a)(b)" counts as enclosed and "(]" does not.
            if (strText[0] == '(' && strText[nLen - 1] == ')')
            {
                return true;   // ( )
            }
            else if (strText[0] == '[' && strText[nLen - 1] == ']')
            {
                return true;  // [ ]
            }
            else if (strText[0] == '{' && strText[nLen - 1] == '}')
            {
                return true;   // { }
            }
            return false;
        }

        public static string TrimOffEnclosingBrackets(string strText)
        {
            string trimmedText = strText;
            if (EnclosedByBrackets(strText))
            {
                strText = strText.Trim();
                int nLen = strText.Length;
                // Like UnquoteString, cuts from the trimmed text.
                trimmedText = strText.Substring(1, nLen-1-1);
            }
            return trimmedText;
        }

        public static bool EqualsByRemovingSpaces(string str0, string str1, StringComparison comparison)
        {
            // Only leading and trailing whitespace is removed; inner spaces still count. A null
            // string stays null, so null equals only null, while "  " equals "".
            if (!String.IsNullOrEmpty(str0))
            {
                str0 = str0.Trim();
            }
            if (!String.IsNullOrEmpty(str1))
            {
                str1 = str1.Trim();
            }
            return String.Equals(str0, str1, comparison);
        }
    }
}
