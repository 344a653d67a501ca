/*
 * Models a connector made of three axis-aligned segments between two stored end points, with the
 * bend placed at a fractional position between them. ElbowLineData holds the end points, the elbow
 * orientation and that fraction. Outline, extent, length and point queries all rebuild the four
 * corner points from it through ConstructOutlinePoints. UpdateShapeData, UpdateMidPointPos,
 * TranslateShape and FlipShape write the data first and then refresh the inherited _pts cache and
 * its rounded corners. FlipData is a static helper that rewrites the end points of a data object
 * in place.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeElbowLine : ShapeLine
    {
        /// <summary>
        /// Source of truth for the geometry: only the two end points, the elbow type and the
        /// midpoint fraction are stored, and the two inner corners are derived from them.
        /// </summary>
        private ElbowLineData _data;

        /// <summary>
        /// The setter swaps the reference directly and does not rebuild _pts, whereas
        /// UpdateShapeData copies values into the existing object and refreshes the cached points.
        /// </summary>
        public ElbowLineData ElbowLineData
        {
            get { return _data; }
            set { _data = value; }
        }

        public override RectangleF Extent
        {
            // Recomputed on every read from the four outline points, so it always follows the
            // current data.
            get { return UtilGraphic.CalcExtents(ConstructOutlinePoints(_data)); }
        }

        public override RectangleF BodyBox
        {
            get { return UtilGraphic.CalcExtents(ConstructOutlinePoints(_data)); }
            // Assignments are discarded because the box is fully determined by the elbow data.
            set { }
        }

        public override List<PointF> Points
        {
            // Returns a freshly built list on each read, and the setter ignores its value, so
            // editing the returned list does not change the shape.
            get { return GetData(); }
            set { }
        }

        public override int PointCount
        {
            get { return 4; }
        }

        #region Constructor

        public ShapeElbowLine()
        {
            _type = (int)ShapeType.ElbowLine;
            _data = new ElbowLineData();
        }

        #endregion

        /// <summary>
        /// get end points
        /// </summary>
        public List<PointF> GetEndPoints()
        {
            // These are the stored ends, not the derived elbow corners.
            return new List<PointF> { _data.Point1, _data.Point2 };
        }

        /// <summary>
        /// Shape data
        /// </summary>
        public void UpdateShapeData(ElbowLineData data)
        {
            // Values are copied into the existing _data instead of keeping the caller's object, so
            // later changes to the argument do not reach this shape.
            _data.CopyFrom(data);
            UpdatePointsWithData();

            // not change shape shadow
            //
            UpdateShapeEffectResource(ShapeSettingsType.None);
        }

        public void GetShapeData(ElbowLineData data)
        {
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// The fraction is measured from Point1 towards Point2, so 0 puts the bend at Point1 and 1
        /// puts it at Point2.
        /// </summary>
        public void UpdateMidPointPos(double pos)
        {
            _data.MidPointPosition = pos;
            UpdatePointsWithData();
        }

        #region IShape

        public override object Clone()
        {
            var clone = new ShapeElbowLine();
            clone.UpdateShapeData(ElbowLineData);
            clone.CopyCommonDataFrom(this);
            // Points are rebuilt a second time, after the common data has been copied.
            clone.UpdatePointsWithData();

            return clone;
        }

        public override IShape CloneWithoutEffectResources()
        {
            var clone = new ShapeElbowLine();
            clone.UpdateShapeData(ElbowLineData);
            clone.CopyCommonDataWithoutEffectFrom(this);

            return clone;
        }

        /// <summary>
        /// Only the end points move; the bend follows because it is stored as a fraction between
        /// them. For example, shifting by 10 in X also shifts a horizontal elbow's bend X by 10.
        /// </summary>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            PointF p1 = _data.Point1;
            PointF p2 = _data.Point2;

            UtilGraphic.TranslatePoint(ref p1, xDelta, yDelta);
            UtilGraphic.TranslatePoint(ref p2, xDelta, yDelta);

            _data.Point1 = p1;
            _data.Point2 = p2;

            UpdatePointsWithData();
        }

        public override LengthMeasurement CalcLength()
        {
            PointF[] pts = ConstructOutlinePoints(_data);
            return LengthMeasurementHelper.CalcLengthForLines(pts, false, true);
        }

        public override void FlipShape(FlipResult flip)
        {
            // FlipData works on a copy, and UpdateShapeData then applies it, which also refreshes
            // the points and the effect resource.
            var data = new ElbowLineData();
            data.CopyFrom(_data);
            FlipData(data, flip);

            UpdateShapeData(data);
        }

        public override void SetData(List<PointF> pts)
        {

        }

        public override List<PointF> GetData()
        {
            PointF[] pts = ConstructOutlinePoints(_data);
            var lstPts = new List<PointF>();
            foreach (PointF p in pts)
            {
                lstPts.Add(p);
            }

            return lstPts;
        }

        public override PointF GetPoint(int index)
        {
            // Builds the four outline points on each call, so valid indices are 0 to 3.
            List<PointF> pts = GetData();
            int ptsCount = pts.Count;
            if (index < 0 || index >= ptsCount)
            {
                throw (new System.IndexOutOfRangeException());
            }

            return pts[index];
        }

        public override void AddPoint(PointF pt)
        {

        }

        #endregion

        #region Private

        /// <summary>
        /// Rebuilds the inherited _pts cache from _data and then recalculates the rounded corners
        /// that depend on it.
        /// </summary>
        private void UpdatePointsWithData()
        {
            PointF[] pts = ConstructOutlinePoints(_data);
            _pts.Clear();
            _pts.AddRange(pts);
            UpdateRoundCornerPoints();
        }

        /// <summary>
        /// For Horizontal, the bend X is Point1.X + (Point2.X − Point1.X) × MidPointPosition. With
        /// (0,0), (100,50) and 0.5 the result is (0,0), (50,0), (50,50), (100,50). Any other type
        /// bends along Y instead.
        /// </summary>
        public static PointF[] ConstructOutlinePoints(ElbowLineData data)
        {
            double co = 0f;
            PointF p1, p2;
            if (data.ElbowType == ElbowLineType.Horizontal)
            {
                co = data.Point1.X + (data.Point2.X - data.Point1.X) * data.MidPointPosition;

                p1 = new PointF((float)co, data.Point1.Y);
                p2 = new PointF((float)co, data.Point2.Y);
            }
            else
            {
                co = data.Point1.Y + (data.Point2.Y - data.Point1.Y) * data.MidPointPosition;

                p1 = new PointF(data.Point1.X, (float)co);
                p2 = new PointF(data.Point2.X, (float)co);
            }
            return new PointF[] { data.Point1, p1, p2, data.Point2 };
        }

        public static bool FlipData(ElbowLineData data, FlipResult flip)
        {
            // Returns false and leaves the data untouched on null or no flip. Otherwise it returns
            // true even when the elbow type matches no case, and then the data stays the same.
            if (data == null || flip == FlipResult.None)
            {
                return false;
            }

            // make a copy of data
            //
            var dataNew = new ElbowLineData();
            dataNew.CopyFrom(data);

            PointF p1 = data.Point1;
            PointF p2 = data.Point2;

            switch (data.ElbowType)
            {
                case ElbowLineType.Horizontal:
                    {
                        switch (flip)
                        {
                            // Exchanges the X coordinates while each end keeps its Y, so (0,0) and
                            // (100,50) become (100,0) and (0,50).
                            case FlipResult.FlipY:
                                dataNew.Point1 = new PointF(p2.X, p1.Y);
                                dataNew.Point2 = new PointF(p1.X, p2.Y);
                                break;

                            // Exchanges the Y coordinates while each end keeps its X.
                            case FlipResult.FlipX:
                                dataNew.Point1 = new PointF(p1.X, p2.Y);
                                dataNew.Point2 = new PointF(p2.X, p1.Y);
                                break;

                            // Swapping the ends mirrors the bend too, because the fraction is not
                            // changed. A horizontal elbow from (0,0) to (100,50) at 0.3 bends at X
                            // 30, and after the swap it bends at 100 − 100 × 0.3 = 70.
                            case FlipResult.FlipXY:
                                dataNew.Point1 = p2;
                                dataNew.Point2 = p1;
                                break;
                        }
                    }
                    break;

                // Same end-point rewrites as the horizontal case; only the derived bend axis
                // differs.
                case ElbowLineType.Vertical:
                    {
                        switch (flip)
                        {
                            case FlipResult.FlipY:
                                dataNew.Point1 = new PointF(p2.X, p1.Y);
                                dataNew.Point2 = new PointF(p1.X, p2.Y);
                                break;

                            case FlipResult.FlipX:
                                dataNew.Point1 = new PointF(p1.X, p2.Y);
                                dataNew.Point2 = new PointF(p2.X, p1.Y);
                                break;

                            case FlipResult.FlipXY:
                                dataNew.Point1 = p2;
                                dataNew.Point2 = p1;
                                break;
                        }
                    }
                    break;
            }

            // Written back into the caller's object, so FlipData mutates its argument.
            data.CopyFrom(dataNew);
            return true;
        }

        #endregion
    }
}
