/*
 * Static helpers for System.Drawing values: RGB comparison that ignores alpha, per-channel colour
 * averaging, point-list copying and rounding float rectangles to integers; no state is shared.
 */
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Utility
{
    public class UtilData
    {
        /// <summary>
        /// Alpha is not compared, so an opaque and a transparent version of one colour match.
        /// </summary>
        public static bool AreRGBIdentical(Color cr1, Color cr2)
        {
            if ((cr1.R == cr2.R) && (cr1.G == cr2.G) && (cr1.B == cr2.B))
                return true;
            else
                return false;
        }

        public static Color CalcAverageColor(Color[] vColors)
        {
            // An empty array makes nColors zero, so the divisions below throw
            // DivideByZeroException.
            int nColors = vColors.Length;
            // Long totals keep sums from overflowing; each mean truncates, e.g. alphas 255 and 0
            // give 127.
            long totalR = 0, totalG = 0, totalB = 0, totalA = 0;
            int n1, n2, n3, n4;
            for (int i = 0; i < nColors; i++)
            {
                totalA += vColors[i].A;
                totalR += vColors[i].R;
                totalG += vColors[i].G;
                totalB += vColors[i].B;
            }
            n1 = (int)(totalA / nColors);
            n2 = (int)(totalR / nColors);
            n3 = (int)(totalG / nColors);
            n4 = (int)(totalB / nColors);
            return Color.FromArgb(n1, n2, n3, n4);
        }

        public static List<PointF> ClonePoints(List<PointF> pts)
        {
            List<PointF> ptsNew = null;
            if (pts != null)
            {
                ptsNew = new List<PointF>();
                // PointF is a struct, so the new list holds independent copies.
                ptsNew.Capacity = pts.Count;
                foreach (PointF pt in pts)
                    ptsNew.Add(pt);
            }
            return ptsNew;
        }

        public static void CopyTo(List<PointF> ptsFrom, List<PointF> ptsTo)
        {
            if ((ptsFrom == null) || (ptsTo == null))
                return;
            ptsTo.Clear();
            foreach (PointF pt in ptsFrom)
                ptsTo.Add(pt);
        }

        public static Rectangle RectF2Rect(RectangleF fRect)
        {
            Rectangle rt = new Rectangle();
            // Adding 0.5 then casting rounds positive values half-up, e.g. 2.5 to 3, but -1.7
            // becomes -1 as casts truncate toward zero.
            rt.X = (int)(fRect.X + 0.5);
            rt.Y = (int)(fRect.Y + 0.5);
            rt.Width = (int)(fRect.Width + 0.5);
            rt.Height = (int)(fRect.Height + 0.5);
            return rt;
        }

        public static bool IsIntegerRectangle(RectangleF fRect)
        {
            // For RectangleF, Top equals Y, so all four fields are checked.
            if (UtilValue.IsInt32(fRect.X) && UtilValue.IsInt32(fRect.Top) &&
                UtilValue.IsInt32(fRect.Width) && UtilValue.IsInt32(fRect.Height))
                return true;
            else
                return false;
        }
    }
}
