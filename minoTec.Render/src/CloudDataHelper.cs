/*
 * Static helpers that move a cloud outline or a cloud tip into another coordinate frame in place.
 * RelateToPoint subtracts a reference point from every vertex so that point becomes the origin.
 * The conversion methods pass every polyline vertex, oval center and oval axis through CoordHelper
 * with the given IImageSpaceConverter. Null cloud data, tips and polylines are ignored.
 */
using System;
using minoTec.Interface;
using System.Drawing;

namespace minoTec.Render
{
    internal class CloudDataHelper
    {
        public static void RelateToPoint(CloudData data, PointF pt)
        {
            if (data == null)
            {
                return;
            }

            foreach (PolylineData line in data.CurveLines)
            {
                RelateToPoint(line, pt);
            }
            RelateToPoint(data.Border, pt);
        }

        public static void RelateToPoint(CloudTip data, PointF pt)
        {
            if (data != null)
            {
                // A tip is shifted through its own Translate by the negated point, giving the same
                // result as the per-vertex subtraction used for polylines.
                data.Translate(0f - pt.X, 0f - pt.Y);
            }
        }

        public static void ConvertCloudData2ViewCoord(IImageSpaceConverter imageSpaceConverter, CloudData data)
        {
            if (data == null)
            {
                return;
            }
            foreach (PolylineData line in data.CurveLines)
            {
                ConvertLine2ViewCoord(imageSpaceConverter, line);
            }

            ConvertLine2ViewCoord(imageSpaceConverter, data.Border);
        }

        public static void ConvertCloudTip2ViewCoord(IImageSpaceConverter imageSpaceConverter, CloudTip data)
        {
            // One EllipseDef serves as a scratch buffer for all three ovals. Each oval is copied
            // in, converted, and written back through the tip's setter before the next oval
            // overwrites the buffer.
            EllipseDef def = new EllipseDef();
            if (data != null)
            {
                def.CopyFrom(data.BigOval);
                ConvertEllipseDef2ViewCoord(imageSpaceConverter, def);
                data.SetBigOval(def);

                def.CopyFrom(data.MidOval);
                ConvertEllipseDef2ViewCoord(imageSpaceConverter, def);
                data.SetMidOval(def);

                def.CopyFrom(data.SmallOval);
                ConvertEllipseDef2ViewCoord(imageSpaceConverter, def);
                data.SetSmallOval(def);
            }
        }

        #region Private Members

        private static void RelateToPoint(PolylineData line, PointF ptRelative)
        {
            if (line == null)
            {
                return;
            }
            for (int i = 0, n = line.PointCount; i < n; i++)
            {
                // PointF is a value type, so the indexer yields a copy that must be changed and
                // stored back. For example, (120, 80) relative to (100, 50) becomes (20, 30).
                PointF pt = line[i];
                pt.X -= ptRelative.X;
                pt.Y -= ptRelative.Y;
                line[i] = pt;
            }
        }        
      
        // Convert from drawing coords to viewcoords
        private static void ConvertLine2ViewCoord(IImageSpaceConverter imageSpaceConverter, PolylineData line)
        {
            if (line == null)
            {
                return;
            }
            for (int i = 0, n = line.PointCount; i < n; i++)
            {
                PointF pt = line[i];
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);
                line[i] = pt;
            }
        }
        
        private static void ConvertEllipseDef2ViewCoord(IImageSpaceConverter imageSpaceConverter,EllipseDef data)
        {
            // The center is converted as a position. Both axes go through the distance conversion
            // because they are lengths, not locations.
            PointF ptCenter = data.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            data.Center = ptCenter;
            data.AxisA = CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, (float)data.AxisA);
            data.AxisB = CoordHelper.ConvertDistance2ViewCoord(imageSpaceConverter, (float)data.AxisB);

        }


        #endregion
    }
}
