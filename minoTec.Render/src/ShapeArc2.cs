using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Arc defined by a start point, an end point and a signed bulge distance. The bounding box and
    /// angles of the base class are derived values, recomputed by UpdateArcData. When the bulge is
    /// below MinMidDistance, or the two end points coincide, the shape is drawn and measured as a
    /// straight line.
    /// </summary>
    public class ShapeArc2 : ShapeArc
    {
        /// <summary>
        /// when the distance &lt; this, we'll consider it represent no mid point at all
        /// </summary>
        public const double MinMidDistance = 1e-10;

        private PointF _ptStart;
        private PointF _ptEnd;
        /// <summary>
        /// The sign chooses the side of the chord; the value is kept as given and only clamped when
        /// it is used, to within plus or minus half the chord length.
        /// </summary>
        private double _midDistance;    // this is the distance from mid point to the middle of start and end points

        public PointF StartingPoint
        {
            get
            {
                return _ptStart;
            }
            set
            {
                _ptStart = value;
                // Every setter recomputes the derived box and angles, so the base-class fields
                // never go stale after a point or distance change.
                UpdateArcData();
            }
        }

        public PointF EndingPoint
        {
            get
            {
                return _ptEnd;
            }
            set
            {
                _ptEnd = value;
                UpdateArcData();
            }
        }

        public PointF MidPoint
        {
            get
            {
                // mid point will be calculated with mid points and distance
                PointF ptCenter = UtilGraphic.CalcLineCenter(this.StartingPoint, this.EndingPoint);

                // note the mid point can't locates outside the line
                double dist = this._midDistance;

                // always clamp the distance here
                dist = ClampMidPointDistance(this.StartingPoint, this.EndingPoint, dist);

                // determine if the distance is positive
                bool isPositiveDist;
                // Zero counts as positive here; the perpendicular point then lies at the chord
                // center itself.
                if (dist >= 0)
                {
                    isPositiveDist = true;
                }
                else
                {
                    dist = -dist;   // always get positive distance
                    isPositiveDist = false;
                }

                // calc mid point
                PointF ptMid = new PointF();
                // The clamped distance is used, so the returned point never sits farther from the
                // chord than half its length; that limit gives at most a half circle.
                UtilGraphic.ConstructPerpendicularPoint(ptCenter, this.EndingPoint, dist, out ptMid, isPositiveDist);

                return ptMid;
            }
        }

        public double MidPointDistance
        {
            get
            {
                return _midDistance;
            }
            set
            {
                _midDistance = value;
                UpdateArcData();
            }
        }

        /// <summary>
        /// the center is the middle of start and end points
        /// </summary>
        public override PointF Center
        {
            get
            {
                return UtilGraphic.CalcLineCenter(this.StartingPoint, this.EndingPoint);
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public ShapeArc2()
        {
            _type = (int)ShapeType.Arc2;

            // A zero distance starts the shape out as a straight line.
            _midDistance = 0;
        }

        /// <summary>
        /// set arc2 data
        /// </summary>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="midDistance"></param>
        public void SetArc2Data(PointF ptStart, PointF ptEnd, double midDistance)
        {
            this.StartingPoint = ptStart;
            this.EndingPoint = ptEnd;

            this.MidPointDistance = midDistance;
            // This call repeats work already done by the setters; each setter also recomputes
            // using whatever points have been set so far.
            UpdateArcData();

            UpdateShapeEffectResource();
        }

        /// <summary>
        /// move the mid point to here
        /// </summary>
        /// <param name="pt"></param>
        public void SetMidPoint(PointF pt)
        {
            // Because the distance is measured perpendicular to the chord, a point past either end
            // of the chord still only sets the bulge, and it is capped at half the chord length.
            this.MidPointDistance = CalcMidPointDistance(this._ptStart, this._ptEnd, pt);
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            ShapeArc2 obj = new ShapeArc2();

            // The setters are used so the derived arc data is rebuilt on the copy.
            obj.StartingPoint = this.StartingPoint;
            obj.EndingPoint = this.EndingPoint;
            obj.MidPointDistance = this.MidPointDistance;

            obj.CopyCommonDataFrom(this);

            return obj;
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeArc2 obj = new ShapeArc2();

            obj.StartingPoint = this.StartingPoint;
            obj.EndingPoint = this.EndingPoint;
            obj.MidPointDistance = this.MidPointDistance;

            obj.CopyCommonDataWithoutEffectFrom(this);

            return obj;
        }
        
        /// <summary>
        /// overload
        /// </summary>
        /// <param name="xDelta"></param>
        /// <param name="yDelta"></param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Moving both points by the same amount leaves the chord length and the bulge
            // unchanged; only the box needs recomputing.
            UtilGraphic.TranslatePoint(ref _ptStart, xDelta, yDelta);
            UtilGraphic.TranslatePoint(ref _ptEnd, xDelta, yDelta);

            // mid distance doesn't need change

            // update
            UpdateArcData();
        }
        
        #region draw shape

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            // disable settings of ArcShape class, use special
            if (HasArc(this))
            {
                // The arc case delegates to the base class, which draws with the overrides of
                // DrawContent in this class.
                base.DrawShape(g, imageSpaceConverter, bodyDrawer);
            }
            // draw line
            else
            {
                Arc2Data data = GetDataInViewCoord(imageSpaceConverter);

                DrawLineShadow(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint);

                // draw glow
                DrawContentGlow(g, imageSpaceConverter);

                // draw
                if (bodyDrawer == null)
                {
                    DrawLine(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint, _styleSettings.LineSettings);
                }
                else
                {
                    DrawLine(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint, bodyDrawer.LineSettings);
                }
            }
        }

        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            // disable settings of ArcShape class, use special
            if (HasArc(this))
            {
                // This calls base.DrawShape, not base.DrawShapeWithTransformation, so the arc
                // branch skips making the rectangle relative to the center.
                base.DrawShape(g, imageSpaceConverter, bodyDrawer);
            }
            // draw line
            else
            {
                Arc2Data data = GetDataInViewCoord(imageSpaceConverter);

                // The line branch draws in view coordinates with no center-relative offset.
                DrawLineShadow(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint);

                // draw glow
                DrawContentGlow(g, imageSpaceConverter);

                // draw
                if (bodyDrawer == null)
                {
                    DrawLine(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint, _styleSettings.LineSettings);
                }
                else
                {
                    DrawLine(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint, bodyDrawer.LineSettings);
                }
            }
        }

        /// <summary>
        /// draw shape mask
        /// </summary>
        /// <param name="g"></param>
        /// <param name="maskType"></param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            if (g == null) return;

            if (HasArc(this))
            {
                base.DrawShapeMask(g, imageSpaceConverter, maskType);
            }
            else
            {
                // get data
                Arc2Data data = GetDataInViewCoord(imageSpaceConverter);

                StyleSettings styleSettingsForMask = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
                // In the line branch the mask is a straight line in the mask style, matching what
                // is drawn.
                DrawLine(g, imageSpaceConverter, data.StartingPoint, data.EndingPoint, styleSettingsForMask.LineSettings);
            }
        }

        #endregion

        #region length calculation

        public override LengthMeasurement CalcLength()
        {
            LengthMeasurement result = null;

            // arc case
            if (HasArc(this))
            {
                // radius
                double radius = this.BodyBox.Width / 2.0;

                // use the angle to calculate the arc length
                double curveLen = 2 * Math.PI * radius * this.SweepAngle / 360.0;

                result = new LengthMeasurement();
                result.AddSegment(curveLen);
            }
            // line
            else
            {
                // A flat arc is measured as the straight chord.
                result = LengthMeasurementHelper.CalcLengthForLine(this._ptStart, this._ptEnd);
            }

            return result;
        }

        #endregion

        #region draw shape content

        /// <summary>
        /// draw content of shape
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // for angle arc, it must be in view coordinate
            ShapeHelper.DrawArcInViewCoord(g, imageSpaceConverter, r, _angleStart, _angleSweep, _styleSettings.LineSettings);
        }

        /// <summary>
        /// draw content of shape
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            // for angle arc, it must be in view coordinate
            ShapeHelper.DrawArcInViewCoord(g, imageSpaceConverter, r, _angleStart, _angleSweep, styleSettings.LineSettings);
        }

        /// <summary>
        /// draw content of shape
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="bodyDrawer"></param>
        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer)
        {
            // for angle arc, it must be in view coordinate
            ShapeHelper.DrawArcInViewCoord(g, imageSpaceConverter, r, _angleStart, _angleSweep, bodyDrawer.LineSettings);
        }

        #endregion

        #region transformation

        //--------------------------- flip -------------------------------//

        /// <summary>
        /// override
        /// </summary>
        /// <param name="flip"></param>
        public override void FlipShape(FlipResult flip)
        {
            List<PointF> ptsAll = new List<PointF>();
            ptsAll.Add(this.StartingPoint);
            ptsAll.Add(this.EndingPoint);

            if (UtilFlip.FlipPoints(ptsAll, flip))
            {
                this.StartingPoint = ptsAll[0];
                this.EndingPoint = ptsAll[1];

                // update mid distance
                if (flip == FlipResult.FlipX || flip == FlipResult.FlipY)
                {
                    // A horizontal or vertical mirror swaps which side of the chord lies to the
                    // left, so the bulge sign flips to keep the curve on the mirrored side; XYFlip
                    // keeps the sign.
                    this.MidPointDistance = -this.MidPointDistance;
                }

                // update data
                UpdateArcData();

                // re-construct geometry since path needs to be changed 
                // just like rotate
                UpdateShapeEffectResource();
            }
        }

        #endregion

        #region transformation

        /// <summary>
        /// update arc data after any change
        /// </summary>
        private void UpdateArcData()
        {
            RectangleF rBox;
            double incAngle, sweepAngle;
            // On failure the angles are left as they were; only the box is reset, to the extent of
            // the two end points.
            if (CalcArc(StartingPoint, EndingPoint, MidPointDistance,
                out rBox, out incAngle, out sweepAngle))
            {
                this.BodyBox = rBox;
                this.StartAngle = incAngle;
                this.SweepAngle = sweepAngle;
            }
            else
            {
                this.BodyBox = UtilGraphic.CalcExtents2(new PointF[] { this.StartingPoint, this.EndingPoint });
            }
        }

        #endregion

        #region view coord

        /// <summary>
        /// get arc2 data in view coordinate
        /// </summary>
        /// <returns></returns>
        private Arc2Data GetDataInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            Arc2Data data = new Arc2Data();

            if (imageSpaceConverter == null)
            {
                data.StartingPoint = this.StartingPoint;
                data.EndingPoint = this.EndingPoint;
                data.MidPointDistance = this.MidPointDistance;
            }
            else
            {
                data.StartingPoint = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, this.StartingPoint);
                data.EndingPoint = ImageSpaceConverterHelper.ImageToView(imageSpaceConverter, this.EndingPoint);
                // The distance is scaled separately because it is a length, not a position.
                data.MidPointDistance = imageSpaceConverter.DistanceImageToView(this.MidPointDistance);
            }

            return data;
        }

        #endregion

        #region draw line

        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptStart, PointF ptEnd,
            OutlineSettings settings)
        {
            ShapeHelper.DrawStraightLineInViewCoord(g, imageSpaceConverter, ptStart, ptEnd, settings);
        }

        #endregion

        #region draw shadow

        /// <summary>
        /// Draw shadow for current shape content
        /// </summary>
        /// <param name="g"></param>
        private void DrawLineShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptStart, PointF ptEnd)
        {
            // 1. which shadow?
            if (!IsNecessaryToDrawShadow()) return;
            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                DrawSolidLineShadow(g, imageSpaceConverter, ptStart, ptEnd);
            }
        }

        /// <summary>
        /// Draw solid shadow
        /// </summary>
        /// <param name="g"></param>
        private void DrawSolidLineShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptStart, PointF ptEnd)
        {
            // calculate offset
            double xOffset, yOffset;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);

            // offset
            UtilGraphic.TranslatePoint(ref ptStart, (float)xOffset, (float)yOffset);
            UtilGraphic.TranslatePoint(ref ptEnd, (float)xOffset, (float)yOffset);

            // create style
            StyleSettings r2 = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            // draw
            DrawLine(g, imageSpaceConverter, ptStart, ptEnd, r2.LineSettings);
        }

        #endregion

        #region ArcShape helper

        /// <summary>
        /// calc arc with given parameters
        /// this will be used in:
        ///  - design of Arc2
        ///  - IChart2D
        /// </summary>
        /// <returns>if no arc (start==end), return false</returns>
        public static bool CalcArc(PointF ptStart, PointF ptEnd, double midPointDistance, 
            out RectangleF rBox, out double angleStart, out double angleSweep)
        {
            // These defaults are returned when there is no arc: an empty box at the start point
            // and zero angles.
            rBox = new RectangleF(ptStart, new Size(0, 0));
            angleStart = 0;
            angleSweep = 0;

            // Clamping to half the chord caps the bulge at a half circle; a larger value would
            // describe a major arc, which this form cannot represent.
            midPointDistance = ClampMidPointDistance(ptStart, ptEnd, midPointDistance);

            // no arc
            if (!HasArc(ptStart, ptEnd, midPointDistance)) return false;

            // if a negative distance, we'll reverse the order of mid point
            if (midPointDistance < 0)
            {
                // Swapping the ends for a negative bulge lets the center be built on one fixed
                // side and keeps the sweep positive from start to end.
                PointF pt = ptStart;
                ptStart = ptEnd;
                ptEnd = pt;
            }

            // calc arc center
            double xCenter, yCenter;
            // The distance passed may still be negative; CalcArcCenter's radius formula divides by
            // it, and the result is squared afterwards.
            CalcArcCenter(ptStart, ptEnd, midPointDistance, out xCenter, out yCenter);
            PointF ptCenter = new PointF((float)xCenter, (float)yCenter);

            // get extents of arc
            double diameter = (UtilGraphic.CalcDistance(ptStart.X, ptStart.Y, xCenter, yCenter)) * 2;           //  times 2, get diameter
            rBox = UtilGraphic.CreateRectangleFAtCenter(ptCenter, (float)diameter, (float)diameter);


            // start and sweep angle
            angleStart = UtilGraphic.CalcLineAngleDegree(ptCenter, ptStart);
            double angleEnd = UtilGraphic.CalcLineAngleDegree(ptCenter, ptEnd);
            // The sweep is normalized so that wrapping past 0/360 degrees still gives the intended
            // span.
            angleSweep = UtilValue.NormalizeRotation(angleEnd - angleStart);
            

            return true;
        }

        /// <summary>
        /// calc center of the arc from the chord and the mid point distance
        /// </summary>
        private static void CalcArcCenter(PointF ptStart, PointF ptEnd, double midPointDistance,
            out double xCenter, out double yCenter)
        {
            // half length of the chord
            double halfLen = UtilGraphic.CalcDistForPoints(ptStart, ptEnd) / 2.0;

            // radius from half chord and mid point distance
            double radius = (halfLen * halfLen / midPointDistance + midPointDistance) / 2.0;

            // distance from middle of the chord to the arc center
            double squareDist = radius * radius - halfLen * halfLen;
            // Rounding can make the radius fall just under half the chord, which makes this
            // difference negative; it is treated as 0, putting the center at the chord middle,
            // which is the half-circle case.
            double centerDist = squareDist <= 0 ? 0 : Math.Sqrt(squareDist);

            PointF ptCenter = new PointF();
            PointF ptChordCenter = new PointF((ptStart.X + ptEnd.X) / 2f, (ptStart.Y + ptEnd.Y) / 2f);
            // The center lies on the perpendicular through the chord middle, on the fixed side
            // chosen by false, which the point swap for negative bulges relies on.
            UtilGraphic.ConstructPerpendicularPoint(ptChordCenter, ptEnd, centerDist, out ptCenter, false);

            xCenter = ptCenter.X;
            yCenter = ptCenter.Y;
        }

        /// <summary>
        /// if no mid point distance, no arc (start and end will be linear)
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public static bool HasArc(ShapeArc2 shape)
        {
            bool bHasArc = false;

            if (shape != null)
            {
                bHasArc = HasArc(shape.StartingPoint, shape.EndingPoint, shape.MidPointDistance);
            }
            
            return bHasArc;
        }

        /// <summary>
        /// if no mid point distance, no arc (start and end will be linear)
        /// </summary>
        private static bool HasArc(PointF ptStart, PointF ptEnd, double midPointDistance)
        {
            // if the same point
            if (ptStart == ptEnd) return false;
            
            // no mid distance
            return !(Math.Abs(midPointDistance) < MinMidDistance);
        }

        /// <summary>
        /// get shape data from current Arc2
        /// </summary>
        /// <param name="data"></param>
        public static void GetShapeData(ShapeArc2 shape, Arc2Data data)
        {
            if (shape == null || data == null) return;

            data.StartingPoint = shape.StartingPoint;
            data.EndingPoint = shape.EndingPoint;
            data.MidPointDistance = shape.MidPointDistance;
        }

        /// <summary>
        /// calculate mid point distance
        /// </summary>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="ptMid"></param>
        /// <returns></returns>
        public static double CalcMidPointDistance(PointF ptStart, PointF ptEnd, PointF ptMid)
        {
            double dist = UtilVector2D.DistToLine(ptStart, ptEnd, ptMid);
            // This is half the chord length, despite the name, so the result matches the cap in
            // ClampMidPointDistance.
            double lineLen = UtilGraphic.CalcDistForPoints(ptStart, ptEnd) / 2.0;
            if (dist > lineLen)
            {
                dist = lineLen;
            }

            // side determination
            PointLinePosition pos = UtilGraphic.DeterminePointOnLineSide(ptStart, ptEnd, ptMid);
            // Points on the Right side give a negative distance; points lying on the line stay
            // positive.
            if (pos == PointLinePosition.Right)
            {
                dist = -dist;
            }

            return dist;
        }

        #endregion

        #region util

        /// <summary>
        /// clamp mid point distance
        /// </summary>
        /// <param name="ptStart"></param>
        /// <param name="ptEnd"></param>
        /// <param name="midPointDistance"></param>
        /// <returns></returns>
        private static double ClampMidPointDistance(PointF ptStart, PointF ptEnd, double midPointDistance)
        {
            double dist = midPointDistance;
            double lineLen = UtilGraphic.CalcDistForPoints(ptStart, ptEnd) / 2.0;
            // Zero-length chords clamp every distance to 0.
            if (dist > lineLen)
            {
                dist = lineLen;
            }
            else if (dist < -lineLen)
            {
                dist = -lineLen;
            }

            return dist;
        }

        #endregion
    }
}
