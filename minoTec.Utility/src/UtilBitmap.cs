/*
 * Reads and writes Bitmap pixels either as row-major Color arrays, width entries per row from the
 * top, or as raw byte blocks in the bitmap's own pixel format. Reads lock the region, copy each
 * row without its stride padding into one buffer, and decode that buffer row by row; 1, 4 and 8
 * bpp indexed, 24bpp RGB and 32bpp ARGB are decoded through DecodeColors, while other formats fall
 * back to Bitmap.GetPixel. Writes go the other way: Colors are packed into BGR or BGRA bytes and
 * copied into a locked region, and only 24bpp RGB and 32bpp ARGB targets accept them. Helpers
 * build bitmaps from Color data, extract or scale alpha, and copy regions.
 */
using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using minoTec.Interface;

namespace minoTec.Utility
{
    public class UtilBitmap
    {
        public static Color[] GetBitmapPixels(Bitmap bmp, Rectangle rect)
        {
            Color[] vColors = null;

            if (bmp == null || rect.Width <= 0 || rect.Height <= 0)
            {
                return null;
            }

            // The region is not checked here, so how an out-of-bounds region ends depends on the
            // path chosen by pixel format.
            if (IsPixelFormatSupported(bmp.PixelFormat))
            {
                return GetBitmapPixelsDirect(bmp, rect);
            }

            return GetBitmapPixelsIndirect(bmp, rect);
        }

        public static Color[] GetBitmapPixels(Bitmap bmp)
        {
            Color[] vColors = null;
            if (bmp == null || bmp.Width <= 0 || bmp.Height <= 0)
            {
                return null;
            }

            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);

            if (IsPixelFormatSupported(bmp.PixelFormat))
            {
                return GetBitmapPixelsDirect(bmp, rect);
            }

            return GetBitmapPixelsIndirect(bmp, rect);
        }

        public static Color[] GetBitmapPixelsDirect(Bitmap bmp, Rectangle rect)
        {
            Color[] vColors = null;
            // Decodes one packed row at a time: buf holds rows back to back without stride
            // padding, nPixelCountPerRow holds the byte length of one row, and pixel row r is
            // written into vColors from r * rect.Width. Only formats IsPixelFormatSupported
            // accepts may reach here, as DecodeColors throws NotSupportedException for others.
            byte[] buf = GetBitmapPixelsArray(bmp, rect);
            if (buf == null)
            {
                return null;
            }

            int nPixelCountPerRow = UtilPixelFormat.CalcBytesForImageRow(bmp.PixelFormat, rect.Width);

            int nColsPerRow = rect.Width;
            int nRowCount = rect.Height;

            vColors = new Color[nColsPerRow * nRowCount];

            int nCount = buf.Length;
            int nIndex = 0;
            int nColorIndex = 0;

            // Stops when the buffer runs out, so the number of decoded rows follows from
            // buf.Length divided by the row byte count.
            while (nIndex < nCount)
            {
                DecodeColors(bmp.PixelFormat, bmp.Palette, buf, nIndex, nColsPerRow, vColors, nColorIndex * nColsPerRow);

                nIndex += nPixelCountPerRow;
                ++nColorIndex;
            }

            return vColors;
        }

        public static Color[] GetBitmapPixelsDirect(Bitmap bmp)
        {
            if (bmp == null || bmp.Width <= 0 || bmp.Height <= 0)
            {
                return null;
            }

            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            return GetBitmapPixelsDirect(bmp, rect);
        }

        public static Color[] GetBitmapPixelsIndirect(Bitmap bmp, Rectangle rect)
        {
            // Works for any pixel format at the cost of one GetPixel call per pixel; coordinates
            // outside the bitmap make GetPixel throw.
            int nWidth = rect.Width;
            int nHeight = rect.Height;

            Color[] vColors = new Color[nWidth * nHeight];

            int nIndex = 0;
            for (int row = rect.Y, nRows = rect.Bottom; row < nRows; row++)
            {
                for (int col = rect.X, nCols = rect.Right; col < nCols; col++)
                {
                    vColors[nIndex++] = bmp.GetPixel(col, row);
                }
            }

            return vColors;
        }

        public static Color GetPixel(Bitmap bmp, int x, int y)
        {
            Color[] vColors = new Color[1];

            int nWidth = bmp.Width;
            int nHeight = bmp.Height;
            // Unlike the other readers, which return null, an out-of-range position throws.
            if (x < 0 || x >= nWidth || y < 0 || y >= nHeight)
            {
                throw new Exception("Pixel is not in the dimension of the bitmap.");
            }

            Rectangle rect = new Rectangle(x, y, 1, 1);
            // A 1x1 block away from the origin is read through a clone in GetBitmapPixelsArray, so
            // position (x, y) becomes the clone's only pixel.
            byte[] buf = GetBitmapPixelsArray(bmp, rect);

            if (IsPixelFormatSupported(bmp.PixelFormat))
            {
                DecodeColors(bmp.PixelFormat, bmp.Palette, buf, 0, 1, vColors, 0);
                return vColors[0];
            }

            return bmp.GetPixel(x, y);
        }

        public static byte[] GetBitmapPixelsArray(Bitmap bmp, Rectangle rect)
        {
            // Returns the region's bytes in the bitmap's native encoding with each row's stride
            // padding dropped. Only the top-left corner is checked against the bitmap; a region
            // running past the right or bottom edge is left for Clone or LockBits to reject.
            if (bmp == null || rect.Width <= 0 || rect.Height <= 0)
            {
                return null;
            }

            if (rect.X < 0 || rect.X >= bmp.Width || rect.Y < 0 || rect.Y >= bmp.Height)
            {
                return null;
            }

            // libgdiplus (Mono) writes a locked sub-rectangle back at the bitmap's origin on
            // UnlockBits, even a read-only one, so a region is read from a copy of it.
            if (rect.Location != Point.Empty)
            {
                using (Bitmap part = bmp.Clone(rect, bmp.PixelFormat))
                {
                    // The clone is disposed once its bytes are copied, and the recursive call
                    // stops because its region starts at the origin.
                    return GetBitmapPixelsArray(part, new Rectangle(Point.Empty, rect.Size));
                }
            }

            int nRowBytes = UtilPixelFormat.CalcBytesForImageRow(bmp.PixelFormat, rect.Width);
            int nBufSize = UtilPixelFormat.CalcBytesForImageBlock(bmp.PixelFormat, rect.Width, rect.Height);

            byte[] buf = new byte[nBufSize];

            BitmapData bmd = bmp.LockBits(rect, ImageLockMode.ReadOnly, bmp.PixelFormat);
            IntPtr p = bmd.Scan0;
            int nPixelPerRow = rect.Width;
            int nRows = rect.Height;

            int nBufIndex = 0;

            for (int i = 0; i < nRows; i++)
            {
                // Stride, the byte distance between rows in the locked data, can exceed nRowBytes
                // because GDI+ pads rows, so only nRowBytes are taken and the pointer then moves a
                // full stride.
                Marshal.Copy(p, buf, nBufIndex, nRowBytes);
                nBufIndex += nRowBytes;
                p = UtilPointer.Add(p, bmd.Stride);
            }

            // The bitmap stays locked, and unusable by other calls, until UnlockBits runs.
            bmp.UnlockBits(bmd);

            return buf;
        }

        public static byte[] GetBitmapPixelsArray(Bitmap bmp)
        {
            byte[] buf = null;
            if (bmp != null)
            {
                Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
                buf = GetBitmapPixelsArray(bmp, rect);
            }

            return buf;
        }

        // set bitmap pixels
        public static void SetBitmapPixels(Bitmap bmp, Rectangle rect, byte[] buf)
        {
            // buf must be packed exactly as GetBitmapPixelsArray produces it; a null buffer, a
            // wrong length or a bad region makes the call return without writing anything.
            if (bmp == null || rect.Width <= 0 || rect.Height <= 0 || rect.X < 0 || rect.X >= bmp.Width || rect.Y < 0 || rect.Y >= bmp.Height || buf == null)
            {
                return;
            }

            int nRowBytes = UtilPixelFormat.CalcBytesForImageRow(bmp.PixelFormat, rect.Width);
            int nBufSize = UtilPixelFormat.CalcBytesForImageBlock(bmp.PixelFormat, rect.Width, rect.Height);

            if (buf.Length != nBufSize)
            {
                return;
            }

            // libgdiplus (Mono) also writes a locked sub-rectangle back at the bitmap's origin, so
            // a region inside the bitmap is written through a lock of the whole bitmap, starting
            // at the region's place in it.
            int bitsPerPixel = Image.GetPixelFormatSize(bmp.PixelFormat);
            // Locking the whole bitmap needs whole-byte pixels so the region's left edge falls on
            // a byte; for 1 and 4 bpp formats, and for regions at the origin, the region itself is
            // locked.
            bool lockWhole = rect.Location != Point.Empty && bitsPerPixel >= 8
                && rect.Right <= bmp.Width && rect.Bottom <= bmp.Height;
            Rectangle rectLock = lockWhole ? new Rectangle(0, 0, bmp.Width, bmp.Height) : rect;
            // ReadWrite fills the locked buffer with the current pixels, so the part outside the
            // region is written back unchanged.
            BitmapData bmd = bmp.LockBits(rectLock, lockWhole ? ImageLockMode.ReadWrite : ImageLockMode.WriteOnly, bmp.PixelFormat);
            IntPtr p = bmd.Scan0;
            if (lockWhole)
            {
                // Moves to the region's first byte: for 32bpp at (2, 3) that is 3 * Stride + 2 * 4
                // bytes past Scan0.
                p = UtilPointer.Add(p, rect.Y * bmd.Stride + rect.X * (bitsPerPixel / 8));
            }
            int nPixelPerRow = rect.Width;
            int nRows = rect.Height;

            int nBufIndex = 0;

            for (int i = 0; i < nRows; i++)
            {
                Marshal.Copy(buf, nBufIndex, p, nRowBytes);
                nBufIndex += nRowBytes;
                p = UtilPointer.Add(p, bmd.Stride);
            }

            bmp.UnlockBits(bmd);

            return;
        }

        public static bool SetBitmap24Pixels(Bitmap bmp, Rectangle rect, Color[] vColors)
        {
            int nHeight = rect.Height;
            int nWidth = rect.Width;

            // Requires an exact Format24bppRgb bitmap and one Color per region pixel in row-major
            // order; alpha in the colors is dropped. True reports only that these checks passed,
            // since SetBitmapPixels returns silently on its own checks.
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format24bppRgb ||
                nHeight <= 0 || nWidth == 0 || vColors == null || vColors.Length != (nHeight*nWidth))
            {
                return false;
            }

            byte[] bufEncoded = EncodeColors24(vColors);
            SetBitmapPixels(bmp, rect, bufEncoded);

            return true;
        }

        public static bool SetBitmap32Pixels(Bitmap bmp, Rectangle rect, Color[] vColors)
        {
            int nHeight = rect.Height;
            int nWidth = rect.Width;

            // Same contract as SetBitmap24Pixels but for Format32bppArgb, keeping each color's
            // alpha.
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format32bppArgb || 
                nHeight <= 0 || nWidth == 0 || vColors == null || vColors.Length != (nHeight*nWidth))
            {
                return false;
            }

            byte[] bufEncoded = EncodeColors32(vColors);
            SetBitmapPixels(bmp, rect, bufEncoded);

            return true;
        }

        public static bool SetBitmap24Pixels(Bitmap bmp, Color[] vColors)
        {
            if (bmp == null)
            {
                return false;
            }

            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            return SetBitmap24Pixels(bmp, rect, vColors);
        }

        public static bool SetBitmap32Pixels(Bitmap bmp, Color[] vColors)
        {
            if (bmp == null)
            {
                return false;
            }

            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            return SetBitmap32Pixels(bmp, rect, vColors);
        }

        public static bool SetBitmapPixels(Bitmap bmp, Color[] vColors)
        {
            if (bmp == null || vColors == null)
            {
                return false;
            }

            bool bRetVal = false;
            // Other pixel formats, indexed ones included, return false without writing.
            switch (bmp.PixelFormat)
            {
                case PixelFormat.Format32bppArgb:
                    bRetVal = SetBitmap32Pixels(bmp, vColors);
                    break;
                case PixelFormat.Format24bppRgb:
                    bRetVal = SetBitmap24Pixels(bmp, vColors);
                    break;                
            }

            return bRetVal;
        }

        public static Color[] CreateColorPixels(int width, int height, Color cr)
        {
            // Null for a non-positive size; otherwise width * height copies of cr, laid out for
            // the setters here.
            if (width <= 0 || height <= 0)
            {
                return null;
            }

            int count = width * height;
            Color[] pixels = new Color[count];

            for (int i = 0; i < count; i++)
            {
                pixels[i] = cr;
            }

            return pixels;
        }

        public static Bitmap CreateBitmapFromPixels(int width, int height, Color[] vPixels)
        {
            // Always makes a Format32bppArgb bitmap that the caller owns and must dispose; vPixels
            // holds rows of width colors from the top.
            if (width <= 0 || height <= 0 || vPixels == null || vPixels.Length != (width*height))
            {
                return null;
            }

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            SetBitmap32Pixels(bmp, vPixels);

            return bmp;
        }

        public static Bitmap CreateBitmap32FromPixels(Color[,] vPixels)
        {
            Bitmap bmp = null;
            if (vPixels == null)
            {
                return null;
            }

            // The first dimension is rows, so a [2, 3] array gives a bitmap 3 pixels wide and 2
            // tall.
            int nRows = vPixels.GetLength(0);
            int nCols = vPixels.GetLength(1);

            if (nCols <= 0 || nRows <= 0)
            {
                return null;
            }

            bmp = new Bitmap(nCols, nRows, PixelFormat.Format32bppArgb);
            Color[] vColors = new Color[nCols * nRows];

            for (int row = 0; row < nRows; row++)
            {
                for (int col = 0; col < nCols; col++)
                {
                    vColors[row * nCols + col] = vPixels[row, col];
                }
            }

            SetBitmap32Pixels(bmp, vColors);
            return bmp;
        }

        // create a perfect copy of a 32BPP bitmap
        public static Bitmap Create32bppBitmapFrom(Bitmap srcBmp)
        {
            // Any readable source format is converted through Color values, so indexed or 24bpp
            // sources come out as 32bpp ARGB; a null or empty source gives null.
            Bitmap bmp = null;
            int nWidth = srcBmp?.Width ?? 0;
            int nHeight = srcBmp?.Height ?? 0;

            if (nWidth > 0 && nHeight > 0)
            {
                bmp = new Bitmap(nWidth, nHeight, PixelFormat.Format32bppArgb);

                Color[] vColors = GetBitmapPixels(srcBmp);
                SetBitmap32Pixels(bmp, vColors);
            }

            return bmp;
        }

        public static byte[,] GetAlphaFromBitmap(Bitmap bmp)
        {
            // Returns alpha indexed [row, col]. It uses the direct reader, so formats outside the
            // five decoded ones throw NotSupportedException, and 24bpp sources yield 255
            // everywhere because Color.FromArgb with three components is opaque.
            if (bmp == null)
            {
                return null;
            }

            int nWidth = bmp.Width;
            int nHeight = bmp.Height;

            Color[] vPixels = GetBitmapPixelsDirect(bmp);
            if (vPixels == null)
            {
                return null;
            }

            if (vPixels.Length != (nWidth * nHeight))
            {
                throw new System.Exception("Error in getting bitmap pixels.");
            }

            byte[,] alpha = new byte[nHeight, nWidth];

            int nIndex = 0;
            for (int row = 0; row < nHeight; row++)
            {
                for (int col = 0; col < nWidth; col++)
                {
                    alpha[row, col] = vPixels[nIndex].A;
                    ++nIndex;
                }
            }

            return alpha;
        }

        public static Bitmap CloneImage(Bitmap source, Rectangle section, PixelFormat pixelFormat)
        {
            // Copies section of source into a new bitmap of the source's format that the caller
            // owns; the resolution is copied so DrawImage keeps the section at its pixel size
            // instead of rescaling. Graphics.FromImage throws for indexed formats.
            if (source == null || section.Width <= 0 || section.Height <= 0)
            {
                return null;
            }

            Bitmap target = new Bitmap(section.Width, section.Height, source.PixelFormat);
            target.SetResolution(source.HorizontalResolution, source.VerticalResolution);

            Graphics graphicDest = Graphics.FromImage(target);
            try
            {
                // Draw a portion of *source* into *target*
                graphicDest.DrawImage(source, 0, 0, section, GraphicsUnit.Pixel);

                return target;
            }
            finally
            {
                if (graphicDest != null)
                {
                    graphicDest.Dispose();
                }
            }
        }

        public static void AdjustBitmapAlpha(Bitmap bmp, int alpha)
        {
            // Only Format32bppArgb bitmaps change: alpha 0 or below clears every pixel to
            // transparent, 1 to 254 scales each pixel's alpha by alpha / 255, and 255 or above
            // leaves the bitmap untouched.
            if (bmp == null || bmp.PixelFormat != PixelFormat.Format32bppArgb)
            {
                return;
            }

            if (alpha <= 0)
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Transparent);
                }
                
            }
            else if (alpha < 255)
            {
                Color[] vColors = UtilBitmap.GetBitmapPixelsDirect(bmp);

                int nCount = vColors?.Length ?? 0;
                for (int i = 0; i < nCount; i++)
                {
                    vColors[i] = AdjustColorAlpha(vColors[i], alpha);
                }

                UtilBitmap.SetBitmap32Pixels(bmp, vColors);
            }
        }

        // Adjust alpha value of a Color object to a specified alpha value
        //
        public static Color AdjustColorAlpha(Color cr, int alpha)
        {
            // Scales rather than replaces: an existing alpha of 200 with alpha 128 gives 200 * 128
            // / 255 + 0.5, about 100.9, before ClampToByte; RGB comes from cr.
            return Color.FromArgb((int)(UtilValueRange.ClampToByte(cr.A * alpha / 255.0 + 0.5)), cr);
        }

        // Pixel formats decoded directly; any other format falls back to GetPixel:
        //     1bppIndexed
        //     4bppIndexed
        //     8bppIndexed
        //     24bppRgb
        //     32bppArgb
        //
        private static bool IsPixelFormatSupported(PixelFormat pixelFormat)
        {
            bool bSupported = false;
            // These cases must stay in step with those of DecodeColors, which throws for any
            // format not listed there.
            switch (pixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                case PixelFormat.Format1bppIndexed:
                case PixelFormat.Format4bppIndexed:
                case PixelFormat.Format8bppIndexed:
                case PixelFormat.Format32bppArgb:
                    bSupported = true;
                    break;
            }

            return bSupported;
        }

        private static void DecodeColors(PixelFormat pixelFormat, ColorPalette palette, byte[] buf, int nStart, int nPixelCount,
                                           Color[] vColors, int nColorStartAt)
        {
            // Decodes nPixelCount pixels starting at byte nStart of buf into vColors from
            // nColorStartAt; palette is read only by the indexed formats.
            switch (pixelFormat)
            {
                case PixelFormat.Format1bppIndexed:
                    DecodeColors1(palette, buf, nStart, nPixelCount, vColors, nColorStartAt);
                    break;
                case PixelFormat.Format4bppIndexed:
                    DecodeColors4(palette, buf, nStart, nPixelCount, vColors, nColorStartAt);
                    break;
                case PixelFormat.Format8bppIndexed:
                    DecodeColors8(palette, buf, nStart, nPixelCount, vColors, nColorStartAt);
                    break;
                case PixelFormat.Format24bppRgb:
                    DecodeColors24(buf, nStart, nPixelCount, vColors, nColorStartAt);
                    break;
                case PixelFormat.Format32bppArgb:
                    DecodeColors32(buf, nStart, nPixelCount, vColors, nColorStartAt);
                    break;
                default:
                    throw new NotSupportedException(string.Format("Pixel format '{0}' is not supported!", pixelFormat));
            }
        }

        // Decode color from the input buffer starting at nStart.
        //
        private static void DecodeColors1(ColorPalette palette, byte[] buf, int nStart, int nPixelCount, 
                                            Color[] vColors, int nColorArrayPos)
        {
            int nIndex = nStart;
            int nIndexColor = nColorArrayPos;

            int nBits;
            byte bData;
            // Pixels are packed most significant bit first: the byte 0b10100000 gives palette
            // entries 1, 0, 1, 0, 0, 0, 0, 0.
            int nByteCount = nPixelCount / 8;
            for (int i = 0; i < nByteCount; i++)
            {
                bData = buf[nIndex];

                for (int j = 7; j >= 0; j--)
                {
                    nBits = (bData >> j) & 0x01;
                    vColors[nIndexColor] = palette.Entries[nBits];
                    ++nIndexColor;
                }

                ++nIndex;
            }

            // Leftover pixels take the top bits of one more byte: 10 pixels read one full byte,
            // then bits 7 and 6 of the next.
            nBits = nPixelCount % 8;
            if (nBits > 0)
            {
                bData = buf[nIndex];
                for (int j = 7; j >= (8 - nBits); j--)
                {
                    int index = (bData >> j) & 0x01;
                    vColors[nIndexColor] = palette.Entries[index];
                    ++nIndexColor;
                }
            }
        }

        private static void DecodeColors4(ColorPalette palette, byte[] buf, int nStart, int nPixelCount, Color[] vColors, 
                                            int nColorArrayPos)
        {
            int nIndex = nStart;
            int nIndexColor = nColorArrayPos;
            int nPairCount = nPixelCount / 2;
            int index1, index2;

            for (int i = 0; i < nPairCount; i++)
            {
                // The high nibble is the left pixel, so 0x3A gives entries 3 then 10; an odd count
                // takes the last pixel from the high nibble of the final byte.
                index1 = buf[nIndex] >> 4;
                index2 = buf[nIndex] & 0x0F;
                vColors[nIndexColor] = palette.Entries[index1];
                vColors[nIndexColor+1] = palette.Entries[index2];
                nIndexColor += 2;

                ++nIndex;
            }

            if ((nPixelCount % 2) == 1)
            {
                index1 = buf[nIndex] >> 4;
                vColors[nIndexColor] = palette.Entries[index1];
            }
        }

        private static void DecodeColors8(ColorPalette palette, byte[] buf, int nStart, int nPixelCount, Color[] vColors,
                                            int nColorArrayPos)
        {
            int nIndex = nStart;
            int nIndexColor = nColorArrayPos;
            int nColorIndex;

            for (int i = 0; i < nPixelCount; i++)
            {
                // One byte per pixel, used directly as the palette index.
                nColorIndex = buf[nIndex];
                vColors[nIndexColor] = palette.Entries[nColorIndex];
                ++nIndexColor;
                ++nIndex;
            }
        }

        private static void DecodeColors24(byte[] buf, int nStart, int nPixelCount, Color[] vColors,
                                            int nColorArrayPos)
        {
            int nIndex = nStart;
            int nIndexColor = nColorArrayPos;

            byte bB, bG, bR;

            for (int i = 0; i < nPixelCount; i++)
            {
                // 24bpp data is stored blue, green, red in memory; the decoded color is opaque.
                bB = buf[nIndex];
                bG = buf[nIndex + 1];
                bR = buf[nIndex + 2];
                vColors[nIndexColor] = Color.FromArgb(bR, bG, bB);

                ++nIndexColor;
                nIndex += 3;
            }
        }

        private static void DecodeColors32(byte[] buf, int nStart, int nPixelCount, Color[] vColors,
                                            int nColorArrayPos)
        {
            int nIndex = nStart;
            int nIndexColor = nColorArrayPos;

            byte bR, bG, bB, bA;

            for (int i = 0; i < nPixelCount; i++)
            {
                // 32bpp ARGB data is stored blue, green, red, alpha in memory.
                bB = buf[nIndex];
                bG = buf[nIndex + 1];
                bR = buf[nIndex + 2];
                bA = buf[nIndex + 3];

                vColors[nIndexColor] = Color.FromArgb(bA, bR, bG, bB);

                ++nIndexColor;
                nIndex += 4;
            }
        }

        /// <summary>
        /// Inverse of DecodeColors24: three bytes per color, alpha dropped, no row padding.
        /// </summary>
        private static byte[] EncodeColors24(Color[] vColors)
        {
            if (vColors == null)
            {
                return null;
            }

            int nColorCount = vColors.Length;
            byte[] buf = new byte[nColorCount * 3];
            int nIndex = 0;

            for (int i = 0; i < nColorCount; i++)
            {
                buf[nIndex] = vColors[i].B;
                buf[nIndex + 1] = vColors[i].G;
                buf[nIndex + 2] = vColors[i].R;

                nIndex += 3;
            }

            return buf;
        }

        /// <summary>
        /// Inverse of DecodeColors32: Color.FromArgb(128, 10, 20, 30) becomes the bytes 30, 20, 10,
        /// 128.
        /// </summary>
        private static byte[] EncodeColors32(Color[] vColors)
        {
            if (vColors == null)
            {
                return null;
            }

            int nColorCount = vColors.Length;
            byte[] buf = new byte[nColorCount * 4];
            int nIndex = 0;

            for (int i = 0; i < nColorCount; i++)
            {
                buf[nIndex] = vColors[i].B;
                buf[nIndex + 1] = vColors[i].G;
                buf[nIndex + 2] = vColors[i].R;
                buf[nIndex + 3] = vColors[i].A;

                nIndex += 4;
            }

            return buf;
        }
    }
}
