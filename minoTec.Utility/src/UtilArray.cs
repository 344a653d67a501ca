/*
 * In-place and copying helpers for arrays and lists that hold image-like data. Flat
 * one-dimensional buffers are read as row-major grids of width times height, where index row *
 * width + col holds one cell, and the flip and rotate methods rearrange cells within that layout;
 * two-dimensional arrays are indexed [row, col]. Several methods return quietly on null or
 * out-of-range arguments instead of throwing, and none keeps state.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Imaging;

using minoTec.Interface;

namespace minoTec.Utility
{
    public class UtilArray
    {
        public static void CopyArray(byte[,] bufSrc, byte[,] bufDest, int colStartAt, int rowStartAt)
        {
            // Places bufSrc with its top-left cell at (rowStartAt, colStartAt) in bufDest; only
            // negative offsets are rejected, so a 2x3 source at row 4, column 1 needs bufDest to
            // span at least rows 4-5 and columns 1-3, else indexing throws.
            if (bufSrc == null || bufDest == null || colStartAt < 0 || rowStartAt < 0)
            {
                return;
            }

            int nSrcRow = bufSrc.GetLength(0);
            int nSrcCol = bufSrc.GetLength(1);

            for (int i = 0; i < nSrcRow; i++)
            {
                for (int j = 0; j < nSrcCol; j++)
                {
                    bufDest[rowStartAt + i, colStartAt + j] = bufSrc[i,j];
                }
            }
        }

        public static void LoopCopyArray<T>(List<T> srcArray, List<T> destArray, int startIndex, int endIndex)
        {
            // Copies the inclusive range startIndex..endIndex, wrapping past the end when
            // startIndex is the greater; with 5 items, start 3 and end 1 give items 3, 4, 0, 1.
            if (srcArray == null || destArray == null)
            {
                return;
            }

            int nCount = srcArray.Count;
            // Invalid indices return before Clear, leaving destArray as it was.
            if (startIndex < 0 || startIndex >= nCount || endIndex < 0 || endIndex >= nCount)
            {
                return;
            }

            destArray.Clear();

            if (startIndex == endIndex)
            {
                destArray.Add(srcArray[startIndex]);
                return;
            }

            if (startIndex < endIndex)
            {
                destArray.Capacity = endIndex - startIndex + 1;
                for (int i = startIndex; i <= endIndex; i++)
                {
                    destArray.Add(srcArray[i]);
                }
            }
            else
            {
                // The wrapped length is (endIndex - startIndex + 1) + nCount; the example above
                // gives 1 - 3 + 1 + 5 = 4.
                destArray.Capacity = endIndex - startIndex + 1 + nCount;

                for (int i = startIndex; i < nCount; i++)
                {
                    destArray.Add(srcArray[i]);
                }

                for (int i = 0; i <= endIndex; i++)
                {
                    destArray.Add(srcArray[i]);
                }
            }
        }

        public static void InitArray<T>(T[] buf, T value)
        {
            int nCount = (buf != null) ? buf.Length : 0;
            for (int i = 0; i < nCount; i++)
            {
                buf[i] = value;
            }
        }

        public static void InitArray<T>(T[,] buf, T value)
        {
            int nRow = buf?.GetLength(0) ?? 0;
            int nCol = buf?.GetLength(1) ?? 0;

            for (int i = 0; i < nRow; i++)
            {
                for (int j = 0; j < nCol; j++)
                {
                    buf[i, j] = value;
                }
            }
        }

        public static void VerticalFlipArray<T>(T[] buf, int width, int height)
        {
            // Swaps row i with row height - 1 - i, so an odd height leaves the middle row
            // untouched; buf must hold at least width * height items.
            int nSize = width * height;
            int nHalfRow = height / 2;

            for (int i = 0; i < nHalfRow; i++)
            {
                int nTopStart = i * width;
                // Start of the mirrored row: for width 3 and height 3, row 0 at index 0 pairs with
                // index 9 - 0 - 3 = 6.
                int nBottomStart = nSize - nTopStart - width;

                for (int j = 0; j < width; j++)
                {
                    T tempValue = buf[nBottomStart];
                    buf[nBottomStart] = buf[nTopStart];
                    buf[nTopStart] = tempValue;

                    ++nTopStart;
                    ++nBottomStart;
                }
            }
        }

        public static void HorizontalFlipArray<T>(T[] buf, int width, int height)
        {
            // Swaps column j with column width - 1 - j in every row, stepping both indices by
            // width to move down one row.
            int nHalfCol = width / 2;

            for (int j = 0; j < nHalfCol; j++)
            {
                int nLeftIndex = j;
                int nRightIndex = (width - nLeftIndex - 1);

                for (int i = 0; i < height; i++)
                {
                    T tempValue = buf[nRightIndex];
                    buf[nRightIndex] = buf[nLeftIndex];
                    buf[nLeftIndex] = tempValue;

                    nLeftIndex += width;
                    nRightIndex += width;
                }
            }
        }

        public static void RevertArray<T>(T[] buf)
        {
            // Reverses the whole array in place; a null or single-item array is left as it is.
            int nCount = (buf != null) ? buf.Length : 0;
            int nHalfCount = nCount / 2;

            for (int i=0; i<nHalfCount; i++)
            {
                T tempValue = buf[i];
                int nRevIndex = nCount - 1 - i;

                buf[i] = buf[nRevIndex];
                buf[nRevIndex] = tempValue;
            }
        }

        public static void RotateArray90<T>(T[] buf, int width, int height)
        {
            // Turns the grid a quarter turn clockwise: the result is height cells wide and width
            // rows tall, so width 3, height 2 holding [a b c / d e f] becomes [d a / e b / f c]. A
            // separate buffer is needed because every cell moves, and a buffer whose length is not
            // width * height is left unchanged.
            if (buf == null || width <= 0 || height <= 0)
            {
                return;
            }

            int nSize = width * height;
            if (nSize != buf.Length)
            {
                return;
            }

            T[] bufRotated = new T[nSize];
            int srcIndex = 0;

            for (int i=0; i<height; i++)
            {
                // Source row i lands in column height - 1 - i of the result; each step along the
                // source row moves down one result row of height cells.
                int dstIndex = height - i - 1;
                for (int j = 0; j < width; j++)
                {
                    bufRotated[dstIndex] = buf[srcIndex];

                    ++srcIndex;
                    dstIndex += height;
                }
            }

            bufRotated.CopyTo(buf, 0);
        }

        public static void RotateArray270<T>(T[] buf, int width, int height)
        {
            // Turns the grid a quarter turn counter-clockwise, so [a b c / d e f] becomes [c f / b
            // e / a d]; source row i is read from its last cell backwards into result column i.
            if (buf == null || width <= 0 || height <= 0)
            {
                return;
            }

            int nSize = width * height;
            if (nSize != buf.Length)
            {
                return;
            }

            T[] bufRotated = new T[nSize];
            int srcIndex = 0;

            for (int i = 0; i < height; i++)
            {
                srcIndex = (i + 1) * width - 1;

                int dstIndex = i;
                for (int j = 0; j < width; j++)
                {
                    bufRotated[dstIndex] = buf[srcIndex];

                    --srcIndex;
                    dstIndex += height;
                }
            }

            bufRotated.CopyTo(buf, 0);
        }

        public static bool SwapItems<T>(List<T> array, int index1, int index2)
        {
            // Returns true whenever both indices are in range, including when they are equal and
            // nothing moves.
            bool bRetVal = false;
            if (array == null)
            {
                return false;
            }

            int count = array.Count;
            if (index1 >= 0 && index1 < count && index2 >= 0 && index2 < count)
            {
                if (index1 != index2)
                {
                    T temp = array[index1];
                    array[index1] = array[index2];
                    array[index2] = temp;
                }

                bRetVal = true;
            }

            return bRetVal;
        }

        public static void AddPoint(List<PointF> pts, double x, double y)
        {
            // Coordinates are narrowed to float, so precision beyond float is lost.
            pts.Add(new PointF((float)x, (float)y));
        }

        // perform a shallow copy
        public static List<T> CloneArray<T>(List<T> array)
        {
            // A null list gives null rather than an empty list.
            if (array == null)
            {
                return null;
            }

            List<T> retArray = new List<T>();
            retArray.AddRange(array);
            return retArray;
        }
    }
}
