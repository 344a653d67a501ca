/*
 * Builds three ovals that step down in size from a box toward a tip point, and keeps a bounding
 * rectangle for each one. UpdateCloudTip first sizes the ovals from the box. It then puts the big
 * oval near the box, the small one on the tip and the mid one between them, and refreshes the
 * rectangles. _vOval and _vExtents share index order (0 big, 1 mid, 2 small), and every method
 * that moves or resizes an oval ends with UpdateExtents.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class CloudTip
    {
        /// <summary>
        /// Semi-axis sizes as fractions of the box width and height. For a 200 by 100 box the big
        /// oval gets semi-axes 16.8 and 8.4, the mid one 10.92 and 5.46, and the small one 5.544
        /// and 2.772.
        /// </summary>
        private const double RatioOvalBig = 0.084d;
        private const double RatioOvalMid = 0.0546d;
        private const double RatioOvalSmall = 0.02772d;
        /// <summary>
        /// Fraction of the way from the base point to the tip where the big oval's center is
        /// placed.
        /// </summary>
        private const double CenterPositionRatio = 0.2d;

        private EllipseDef    _ovalSmall;
        private EllipseDef    _ovalMid;
        private EllipseDef    _ovalBig;
        /// <summary>
        /// Index order must match _vExtents, because UpdateExtents pairs the two lists by index.
        /// </summary>
        private List<EllipseDef> _vOval;
        private List<RectangleF> _vExtents;

        public EllipseDef BigOval
        {
            get { return _ovalBig; }
            set
            {
                _ovalBig = value;
                _vOval[0] = value;
                UpdateExtents();
            }
        }

        public EllipseDef MidOval
        {
            get { return _ovalMid; }
            set
            {
                _ovalMid = value;
                _vOval[1] = value;
                UpdateExtents();
            }
        }

        public EllipseDef SmallOval
        {
            get { return _ovalSmall; }
            set
            {
                _ovalSmall = value;
                _vOval[2] = value;
                UpdateExtents();
            }
        }

        /// <summary>
        /// The list holds the same instances as the fields, so the Set and CopyFrom methods change
        /// values in place; the property setters replace both the field and its entry in the
        /// list.
        /// </summary>
        public CloudTip()
        {
            _ovalBig = new EllipseDef();
            _ovalMid = new EllipseDef();
            _ovalSmall = new EllipseDef();
            _vOval = new List<EllipseDef>();
            _vOval.Add(_ovalBig);
            _vOval.Add(_ovalMid);
            _vOval.Add(_ovalSmall);

            // Three placeholder rectangles are added so that UpdateExtents can assign by index;
            // this list is never grown afterwards.
            _vExtents = new List<RectangleF>();
            _vExtents.Add(new RectangleF());
            _vExtents.Add(new RectangleF());
            _vExtents.Add(new RectangleF());
        }

        /// <summary>
        /// The ovals must be sized before CalcMidPoint, which reads the axes of the big and small
        /// ovals. Example: base point (0,0) and tip (100,50) put the big center at (20,10) and the
        /// small center at (100,50).
        /// </summary>
        public void UpdateCloudTip(RectangleF rBox, PointF ptTip)
        {
            UpdateOvelSize(rBox);

            PointF pt2 = CalcBasePoint(rBox, ptTip);

            _ovalBig.XCenter = (ptTip.X - pt2.X) * CenterPositionRatio + pt2.X;
            _ovalBig.YCenter = (ptTip.Y - pt2.Y) * CenterPositionRatio  + pt2.Y;

            _ovalSmall.XCenter = ptTip.X;
            _ovalSmall.YCenter = ptTip.Y;

            CalcMidPoint(_ovalSmall, _ovalBig, _ovalMid);
            UpdateExtents();
        }

        /// <summary>
        /// Hands back a new list filled from _vExtents rather than the field itself, so callers
        /// cannot replace the stored rectangles.
        /// </summary>
        public List<RectangleF> GetOvalsExtent()
        {
            List<RectangleF> vNewExtents = new List<RectangleF>();
            UtilCollections.CopyArray(_vExtents, vNewExtents);

            return vNewExtents;
        }

        public void SetBigOval(EllipseDef data)
        {
            _ovalBig.CopyFrom(data);
            UpdateExtents();
        }

        public void SetMidOval(EllipseDef data)
        {
            _ovalMid.CopyFrom(data);
            UpdateExtents();
        }

        public void SetSmallOval(EllipseDef data)
        {
            _ovalSmall.CopyFrom(data);
            UpdateExtents();
        }

        /// <summary>
        /// Moves every oval by the same offset without changing its size, then refreshes the
        /// rectangles.
        /// </summary>
        public void Translate(double deltaX, double deltaY)
        {
            foreach (EllipseDef ovalDef in _vOval)
            {
                ovalDef.XCenter += deltaX;
                ovalDef.YCenter += deltaY;
            }

            UpdateExtents();
        }

        /// <summary>
        /// A null source leaves this tip unchanged.
        /// </summary>
        public void CopyFrom(CloudTip data)
        {
            if (data != null)
            {
                _ovalBig.CopyFrom(data.BigOval);
                _ovalMid.CopyFrom(data.MidOval);
                _ovalSmall.CopyFrom(data.SmallOval);

                UpdateExtents();
            }
        }

        private void UpdateExtents()
        {
            int nCount = _vOval.Count;
            for (int i = 0; i < nCount; ++i)
            {
                _vExtents[i] = ConstructRectangleForEllipse(_vOval[i]);
            }
        }

        /// <summary>
        /// Width scales AxisA and height scales AxisB for every oval, so the ovals stretch with the
        /// box's aspect ratio.
        /// </summary>
        private void UpdateOvelSize(RectangleF r)
        {
            double heightAvg = r.Height;
            double widthAvg = r.Width;

            _ovalBig.AxisA = widthAvg * RatioOvalBig;
            _ovalBig.AxisB = heightAvg * RatioOvalBig;

            _ovalMid.AxisA = widthAvg * RatioOvalMid;
            _ovalMid.AxisB = heightAvg * RatioOvalMid;

            _ovalSmall.AxisA = widthAvg * RatioOvalSmall;
            _ovalSmall.AxisB = heightAvg * RatioOvalSmall;
        }

        /// <summary>
        /// Uses the point IntersectEllipseLine returns for the box and the tip. When it reports no
        /// intersection, the box center is used instead.
        /// </summary>
        private PointF CalcBasePoint(RectangleF rBox, PointF ptTip)
        {
            PointF ptTemp;

            if (!UtilGraphic.IntersectEllipseLine(rBox, ptTip, out ptTemp))
            {
                return UtilGraphic.GetRectangleCenter(rBox);
            }
            else
            {
                return ptTemp;
            }
        }

        /// <summary>
        /// Places the mid oval halfway across the gap between the facing edges of the big and small
        /// ovals. When the centers share X or share Y, the gap comes straight from the axis
        /// lengths; otherwise the edge distances are measured along the line joining the centers.
        /// </summary>
        private void CalcMidPoint(EllipseDef ovalSmall, EllipseDef ovalBig, EllipseDef ovalMid)
        {
            if (UtilValue.DoubleValueIdentical(ovalSmall.XCenter, ovalBig.XCenter))
            {
                ovalMid.XCenter = (ovalSmall.XCenter + ovalBig.XCenter) / 2.0d;

                // Small oval below: this takes the midpoint of the big oval's bottom edge and the
                // small oval's top edge. Example: big at Y 0 with AxisB 10 and small at Y 50 with
                // AxisB 4 give edges at 10 and 46, so the mid center is at 28.
                if (ovalSmall.YCenter > ovalBig.YCenter)
                {
                    ovalMid.YCenter = (ovalBig.YCenter + ovalSmall.YCenter 
                            + ovalBig.AxisB - ovalSmall.AxisB) / 2.0d;
                }
                else
                {
                    ovalMid.YCenter = (ovalBig.YCenter + ovalSmall.YCenter
                            - ovalBig.AxisB + ovalSmall.AxisB) / 2.0d;
                }
            }
            else if (UtilValue.DoubleValueIdentical(ovalSmall.YCenter, ovalBig.YCenter))
            {
                ovalMid.YCenter = (ovalSmall.YCenter + ovalBig.YCenter) / 2.0d;

                if (ovalSmall.XCenter > ovalBig.XCenter)
                {
                    ovalMid.XCenter = (ovalBig.XCenter + ovalSmall.XCenter
                           + ovalBig.AxisA - ovalSmall.AxisA) / 2.0d;
                }
                else
                {
                    ovalMid.XCenter = (ovalBig.XCenter + ovalSmall.XCenter
                           - ovalBig.AxisA + ovalSmall.AxisA) / 2.0d;
                }
            }
            else if (UtilValue.IsZero(ovalSmall.AxisA) || UtilValue.IsZero(ovalSmall.AxisB))
            {
                ovalMid.XCenter = (ovalBig.XCenter + ovalSmall.XCenter) / 2.0d;
                ovalMid.YCenter = (ovalBig.YCenter + ovalSmall.YCenter) / 2.0d;
            }
            else
            {
                // The centers differ in both X and Y here, so distBase is not zero. factor is the
                // distance from the big center to the gap midpoint, as a fraction of distBase.
                // Example: distBase 100, dist1 20 and dist2 6 put the edges at 20 and 94 from the
                // big center, giving factor 114/200 = 0.57.
                double distBase = UtilGraphic.CalcDistance(ovalBig.XCenter, ovalBig.YCenter, 
                                       ovalSmall.XCenter, ovalSmall.YCenter);
                double dist1 = CalcIntersectSegmentSemiLength(ovalBig, ovalSmall.Center);
                double dist2 = CalcIntersectSegmentSemiLength(ovalSmall, ovalBig.Center);

                double factor = (distBase + dist1 - dist2) / (2.0d * distBase);
                ovalMid.XCenter = CalcMidPoint(ovalSmall.XCenter, ovalBig.XCenter, factor);
                ovalMid.YCenter = CalcMidPoint(ovalSmall.YCenter, ovalBig.YCenter, factor);
            }
        }

        /// <summary>
        /// A ratio of 0 returns pos1 and a ratio of 1 returns pos0, so a factor measured from the
        /// big center moves toward the small one.
        /// </summary>
        private double CalcMidPoint(double pos0, double pos1, double ratio)
        {
            return pos1 - (pos1 - pos0) * ratio;
        }

        /// <summary>
        /// Returns the distance from the oval's center to where its outline meets the line toward
        /// ptEnd. It falls back to half the rectangle width when no intersection is reported.
        /// </summary>
        private double CalcIntersectSegmentSemiLength(EllipseDef oval, PointF ptEnd)
        {
            RectangleF r = ConstructRectangleForEllipse(oval);
            double semiLength = r.Width / 2.0f;
            PointF pt;

            if (UtilGraphic.IntersectEllipseLine(r, ptEnd, out pt))
            {
                semiLength = UtilGraphic.CalcDistForPoints(UtilGraphic.GetRectangleCenter(r), pt);
            }

            return semiLength;
        }

        /// <summary>
        /// AxisA and AxisB are semi-axes, so they are doubled to build a rectangle centered on the
        /// oval.
        /// </summary>
        private RectangleF ConstructRectangleForEllipse(EllipseDef oval)
        {
            float width = (float)(oval.AxisA * 2.0d);
            float height = (float)(oval.AxisB * 2.0d);

            return UtilGraphic.CreateRectangleFAtCenter(oval.Center, width, height);
        }
    }
}
