/*
 * Maps GDI+ PixelFormat values to bits per pixel, palette size, alpha and deep-colour flags. It
 * also works out byte counts for pixel rows and blocks from the bit depth. Row sizes are rounded
 * up to whole bytes but are not padded to any stride alignment. Formats outside the listed cases
 * make GetBitDepth throw NotSupportedException, so the size calculators throw for them too
 * whenever the count is positive.
 */
using System;
using System.Drawing.Imaging;

namespace minoTec.Utility
{
    public class UtilPixelFormat
    {
        public static byte GetBitDepth(PixelFormat pixelFormat)
        {
            byte bpp = 0;

            switch (pixelFormat)
            {
                case PixelFormat.Format1bppIndexed:
                    bpp = 1;
                    break;
                case PixelFormat.Format4bppIndexed:
                    bpp = 4;
                    break;
                case PixelFormat.Format8bppIndexed:
                    bpp = 8;
                    break;

                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format16bppRgb555:
                case PixelFormat.Format16bppRgb565:
                case PixelFormat.Format16bppArgb1555:
                    bpp = 16;
                    break;

                case PixelFormat.Format24bppRgb:
                    bpp = 24;
                    break;

                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Format32bppRgb:
                    bpp = 32;
                    break;

                case PixelFormat.Format48bppRgb:
                    bpp = 48;
                    break;

                case PixelFormat.Format64bppArgb:
                case PixelFormat.Format64bppPArgb:
                    bpp = 64;
                    break;

                // Undefined, Canonical, and bare flag values such as Indexed or Alpha all end up
                // here.
                default:
                    throw new NotSupportedException(string.Format("Pixel format '{0}' is not supported!", pixelFormat));
            }
            return bpp;
        }

        public static int GetIndexColorCount(PixelFormat pixelFormat)
        {
            // The flag test runs first, so a non-indexed format gets the more specific error
            // message. The switch then only has to cover the three indexed formats.
            if ( !IsIndexed(pixelFormat) )
            {
                throw new NotSupportedException(string.Format("Cannot retrieve color count for a non-indexed format '{0}'.", pixelFormat));
            }

            int colorCount;
            switch (pixelFormat)
            {
                case PixelFormat.Format1bppIndexed:
                    colorCount = 2;
                    break;
                case PixelFormat.Format4bppIndexed:
                    colorCount = 16;
                    break;
                case PixelFormat.Format8bppIndexed:
                    colorCount = 256;
                    break;
                default:
                    throw new NotSupportedException(string.Format("Pixel format '{0}' not supported!", pixelFormat));
            }
            return colorCount;
        }

        public static bool IsIndexed(PixelFormat pixelFormat)
        {
            // Indexed is a flag bit in the PixelFormat value, so this tests the bit rather than
            // comparing against specific formats.
            return (pixelFormat & PixelFormat.Indexed) == PixelFormat.Indexed;
        }

        public static bool HasAlpha(PixelFormat pixelFormat)
        {
            // A format counts as having alpha when it carries either flag bit, straight or
            // premultiplied.
            if ( (pixelFormat & PixelFormat.Alpha) == PixelFormat.Alpha
                || (pixelFormat & PixelFormat.PAlpha) == PixelFormat.PAlpha
                )
            {
                return true;
            }
            return false;
        }

        public static bool IsDeepColor(PixelFormat pixelFormat)
        {
            switch (pixelFormat)
            {
                // These formats all use 16 bits per channel: one gray channel, three RGB channels,
                // or four ARGB channels.
                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format48bppRgb:
                case PixelFormat.Format64bppPArgb:
                case PixelFormat.Format64bppArgb:
                    return true;
            }
            return false;
        }

        public static int CalcBytesForImageRow(PixelFormat pixelFormat, int nPixelCounts)
        {
            // A non-positive count returns 0 before the format is looked at, so an unsupported
            // format does not throw in that case.
            if (nPixelCounts <= 0)
            {
                return 0;
            }

            byte bitDepth = GetBitDepth(pixelFormat);
            // Rounds up to whole bytes. Example: 1 bpp with 10 pixels gives (10 + 7) / 8 = 2
            // bytes, and 24 bpp with 3 pixels gives (72 + 7) / 8 = 9 bytes.
            return (bitDepth * nPixelCounts + 7) / 8;
        }

        public static int CalcBytesForImageBlock(PixelFormat pixelFormat, int nCols, int nRows)
        {
            if (nCols <= 0 || nRows <= 0)
            {
                return 0;
            }

            int bytesPerRow = CalcBytesForImageRow(pixelFormat, nCols);
            // Example: 4 bpp with 5 columns gives (20 + 7) / 8 = 3 bytes per row, so 3 rows take 9
            // bytes.
            int bytesPerBlock = bytesPerRow * nRows;

            return bytesPerBlock;
        }
    }
}
