/*
 * Builds the nine-point outline of a flat arrow whose head has two width settings: one sets where
 * the shaft ends and the other sets where the outer barbs sit, so the head can sweep back past the
 * shaft end. Each per-direction instance override passes the rectangle and the stored widths to a
 * static builder for that direction. Each builder clears the list and fills it from one rear
 * corner of the shaft, through the head and tip, to the opposite rear corner.
 * ValidateOutlinePoints lets callers test candidate widths before applying them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapeFlatArrow2 : ShapeFlatArrow
    {
        #region "életciklus" 
        /// <summary>
        /// Defaults to a right-pointing arrow. All three widths come from Constants and are used as
        /// fractions of the bounding rectangle's extent.
        /// </summary>
        public ShapeFlatArrow2() : base()
        {
            _type = (int)ShapeType.FlatArrow2;
            _direction = ArrowDirection.Right;
            _headWidth = Constants.DefaultFlatArrowHeadWidth1;
            _baseWidth = Constants.DefaultFlatArrowBaseWidth;
            _headWidth2 = Constants.DefaultFlatArrowHeadWidth2;
        }
        /// <summary>
        /// Uses the same width defaults as the parameterless constructor, with only the direction
        /// chosen by the caller.
        /// </summary>
        public ShapeFlatArrow2(ArrowDirection direction) : base()
        {
            _type = (int)ShapeType.FlatArrow2;
            _direction = direction;
            _headWidth = Constants.DefaultFlatArrowHeadWidth1;
            _baseWidth = Constants.DefaultFlatArrowBaseWidth;
            _headWidth2 = Constants.DefaultFlatArrowHeadWidth2;
        }

        public override object Clone()
        {
            ShapeFlatArrow2 newObj = new ShapeFlatArrow2();
            // SetData takes two corners, so Right and Bottom are passed rather than width and
            // height.
            newObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            newObj.BaseWidth= _baseWidth;
            newObj.HeadWidth = _headWidth;
            newObj.HeadWidth2 = _headWidth2;
            newObj.Direction = _direction;
            newObj.CopyCommonDataFrom(this);
            // The outline is rebuilt last, after the widths, direction and common data are all
            // set, so the points match the clone's own geometry.
            newObj.UpdateOutlinePoints();
            return newObj;
        }

        public override IShape CloneWithoutEffectResources()
        {
            var newObj = new ShapeFlatArrow2();
            newObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            newObj.BaseWidth = _baseWidth;
            newObj.HeadWidth = _headWidth;
            newObj.HeadWidth2 = _headWidth2;
            newObj.Direction = _direction;
            // Copies the shared data except effect resources; unlike Clone, this path makes no
            // UpdateOutlinePoints call.
            newObj.CopyCommonDataWithoutEffectFrom(this);
            return newObj;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Each direction override forwards the current fields to the static builder of the same
        /// direction; those builders take the widths as arguments instead of reading instance
        /// state.
        /// </summary>
        protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsRight(r, _baseWidth, _headWidth, _headWidth2, pts);
            
        }
        protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsLeft(r, _baseWidth, _headWidth, _headWidth2, pts);

        }
        protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsUp(r, _baseWidth, _headWidth, _headWidth2, pts);
        }
        protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePointsDown(r, _baseWidth, _headWidth, _headWidth2, pts);
        }
        #endregion

        #region Public Static Methods
        // determines if the outline points will be desirable. The point is that if
        // the head width definitions are too small, then the outline will
        // be folded twice. 
        public static bool ValidateOutlinePoints(RectangleF r, ArrowDirection direction, double baseWidth, double headWidth, double headWidth2)
        {
            bool valid = false;
            // The list comes from CalcOutlinePoints. A null list, or one of any length other than
            // nine, is rejected before indices 2 and 3 are read.
            List<PointF> pts = CalcOutlinePoints(r, direction, baseWidth, headWidth, headWidth2);
            if(pts == null)
            {
                return false;
            }
            if (pts.Count != 9)
            {
                return false;
            }
            // Index 3 is the first barb and index 2 the inner corner where the shaft meets the
            // back of the head. The barb must not lie further back along the arrow than that
            // corner, and the corner must fall inside r. RectangleF.Contains excludes the right
            // and bottom edges, so a corner lying exactly on them fails.
            switch (direction)
            {
                case ArrowDirection.Left: 
                    valid = pts[3].X <= pts[2].X && r.Contains(pts[2]);
                    break;
                case ArrowDirection.Up:
                    valid = pts[3].Y <= pts[2].Y && r.Contains(pts[2]);
                    break;
                case ArrowDirection.Down:
                    valid = pts[3].Y >= pts[2].Y && r.Contains(pts[2]);
                    break;
                default:
                    // Right, and any value not listed above, uses the rightward test.
                    valid = pts[3].X >= pts[2].X && r.Contains(pts[2]);
                    break;
            }
            return valid;
        }
        #endregion

        #region Private Static Methods
        private static void ConstructOutlinePointsRight(RectangleF r, double baseWidth, double headWidth, double headWidth2,
            List<PointF> pts)
        {
            double l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom;
            // dHeightOffset is the gap between each rectangle edge and the shaft. With height 100
            // and baseWidth 0.4 it is 30, so with t at 0 the shaft spans y 30 to 70.
            double dHeightOffset = r.Height * (1 - baseWidth) / 2;
            pts.Clear();
            pts.Add(new PointF((float)(l), (float)(t + dHeightOffset)));
            // point 2
            float x = (float)(l + r.Width * (1 - headWidth));
            // The shaft's upper edge ends headWidth of the width short of the right edge; width
            // 200 and headWidth 0.3 give x 140. This point and the copy added after it fill
            // indices 1 and 2; index 2 is a placeholder, overwritten once the barb at index 3 is
            // known.
            float y = pts[0].Y;
            pts.Add(new PointF(x, y));
            // point 3
            pts.Add(new PointF(x, y));
            // point 4
            x = (float)(l + r.Width * (1 - headWidth2));
            // The upper barb sits on the top edge, headWidth2 of the width from the right.
            // headWidth2 0.4 on width 200 gives x 120, behind the shaft end at 140, so the head
            // sweeps back. ConstrainPoint is applied against r before the point is stored.
            y = (float)t;
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));
            // point 5
            PointF ptSource = new PointF((float)(rt), (float)((t + b) / 2));
            // The inner corner depends on the slope of the barb-to-tip edge. dx is the head length
            // from the shaft end to the tip and dy is half the shaft height; the sin and cos of
            // the edge angle combine them into the offset passed to ConstructPerpendicularPoint.
            double angle = UtilGraphic.CalcLineAngle(pts[3], ptSource);
            double dx = (rt - pts[1].X);
            double dy = baseWidth / 2 * r.Height;
            double dCompensation = Math.Sin(angle) * dx - Math.Cos(angle) * dy;
            PointF ptPerpend = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pts[3], ptSource, dCompensation, out ptPerpend, false);
            // keep point 5 vertically within the specified range (otherwise it may cause problems)
            if (ptPerpend.Y > pts[1].Y)
            {
                // pts[1].Y is the shaft's upper edge; capping Y there keeps the inner corner from
                // lying below it.
                ptPerpend.Y = pts[1].Y;
            }
            pts[2] = ptPerpend;
            // point 6
            x = (float)(rt);
            // Tip at the middle of the right edge.
            y = (float)((t + b) / 2);
            pts.Add(new PointF(x, y));
            // point 7
            x = pts[3].X;
            // The lower barb reuses the upper barb's X on the bottom edge.
            y = (float)(b);
            pts.Add(new PointF(x, y));
            // point 8
            x = pts[2].X;
            // Mirrors the inner corner across the horizontal midline: with t 0, b 100 and corner Y
            // 25, this gives 75.
            y = (float)(b - pts[2].Y + t);
            pts.Add(new PointF(x, y));
            // point 9
            x = pts[1].X;
            // The lower end of the shaft is at the same X as the upper end.
            y = (float)(b - dHeightOffset);
            pts.Add(new PointF(x, y));
            // point 10
            x = (float)l;
            // Closes on the left edge at the shaft's lower Y, taken from the point just added at
            // index 7.
            y = pts[7].Y;
            pts.Add(new PointF(x, y));
        }
        private static void ConstructOutlinePointsLeft(RectangleF r, double baseWidth, double headWidth, double headWidth2,
            List<PointF> pts)
        {
            double l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom;
            // Mirror image of the rightward builder: the shaft starts at the right edge, headWidth
            // and headWidth2 are measured from the left, and the tip is at the middle of the left
            // edge.
            double dHeightOffset = r.Height * (1 - baseWidth) / 2;
            pts.Clear();
            pts.Add(new PointF((float)(rt), (float)(t + dHeightOffset)));
            // point 2
            float x = (float)(l + r.Width * headWidth);
            float y = pts[0].Y;
            pts.Add(new PointF(x, y));
            // point 3
            pts.Add(new PointF(x, y));
            // point 4
            x = (float)(l + r.Width * headWidth2);
            y = (float)t;
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));
            // point 5
            PointF ptSource = new PointF((float)(l), (float)((t + b) / 2));
            double angle = UtilGraphic.CalcLineAngle(pts[3], ptSource);
            double dx = pts[1].X - l;
            double dy = baseWidth / 2 * r.Height;
            // Unlike the rightward builder, the dy term is added and true is passed as the last
            // argument of ConstructPerpendicularPoint.
            double dCompensation = Math.Sin(angle) * dx + Math.Cos(angle) * dy;
            PointF ptPerpend = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pts[3], ptSource, dCompensation, out ptPerpend, true);
            // keep point 5 vertically within the specified range (otherwise it may cause problems)
            if (ptPerpend.Y > pts[1].Y)
            {
                // Caps the inner corner at the shaft's upper edge, as in the rightward builder.
                ptPerpend.Y = pts[1].Y;
            }
            pts[2] = ptPerpend;
            // point 6
            x = (float)(l);
            y = (float)((t + b) / 2);
            pts.Add(new PointF(x, y));
            // point 7
            x = pts[3].X;
            y = (float)(b);
            pts.Add(new PointF(x, y));
            // point 8
            x = pts[2].X;
            y = (float)(b - pts[2].Y + t);
            pts.Add(new PointF(x, y));
            // point 9
            x = pts[1].X;
            y = (float)(b - dHeightOffset);
            pts.Add(new PointF(x, y));
            // point 10
            x = (float)rt;
            // Closes on the right edge at the shaft's lower Y.
            y = pts[7].Y;
            pts.Add(new PointF(x, y));
        }
        private static void ConstructOutlinePointsUp(RectangleF r, double baseWidth, double headWidth, double headWidth2,
            List<PointF> pts)
        {
            double l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom;
            // Vertical version: dWidthOffset is the horizontal gap on each side of the shaft.
            // headWidth and headWidth2 are fractions of the height measured down from the top,
            // where the tip sits.
            double dWidthOffset = r.Width * (1 - baseWidth) / 2;
            double dHeight = r.Height;
            double dHeadHeight = dHeight * headWidth;
            pts.Clear();
            pts.Add(new PointF((float)(l + dWidthOffset), (float)(b)));
            // point 2
            float x = pts[0].X;
            float y = (float)(t + dHeadHeight);
            pts.Add(new PointF(x, y));
            // point 3
            pts.Add(new PointF(x, y));
            // point 4
            x = (float)(l);
            // Left barb. With height 100 and headWidth2 0.4 it sits at y 40, below the shaft end
            // at y 30 given by headWidth 0.3.
            y = (float)(t + r.Height * headWidth2);
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));
            // point 5
            PointF ptSource = new PointF((float)(l + rt) / 2, (float)t);
            double angle = UtilGraphic.CalcLineAngle(pts[3], ptSource);
            // stupid hack: angle is calculated according to a horizontal line, this time we
            // need one that is vertical, so do some adjustments...
            angle = UnitConverter.Degree2Radian(90) - (UnitConverter.Degree2Radian(360) - angle);
            double dy = (pts[1].Y - t);
            double dx = baseWidth / 2 * r.Width;
            double dCompensation = Math.Sin(angle) * dy - Math.Cos(angle) * dx;
            PointF ptPerpend = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pts[3], ptSource, dCompensation, out ptPerpend, false);
            // keep point 5 horizontally within the specified range (otherwise it may cause problems)
            if (ptPerpend.X > pts[1].X)
            {
                // Caps the inner corner at the shaft's left edge so it never lies right of it.
                ptPerpend.X = pts[1].X;
            }
            pts[2] = ptPerpend;
            // point 6
            x = (float)((l + rt) / 2);
            y = (float)(t);
            pts.Add(new PointF(x, y));
            // point 7
            x = (float)(rt);
            y = pts[3].Y;
            pts.Add(new PointF(x, y));
            // point 8
            x = (float)(rt - pts[2].X + l);
            y = pts[2].Y;
            pts.Add(new PointF(x, y));
            // point 9
            x = (float)(rt - dWidthOffset);
            y = pts[1].Y;
            pts.Add(new PointF(x, y));
            // point 10
            x = pts[7].X;
            // Closes on the bottom edge under the shaft's right side.
            y = (float)(b);
            pts.Add(new PointF(x, y));
        }
        private static void ConstructOutlinePointsDown(RectangleF r, double baseWidth, double headWidth, double headWidth2,
            List<PointF> pts)
        {
            double l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom;
            double dWidthOffset = r.Width * (1 - baseWidth) / 2;
            double dHeight = r.Height;
            double dHeadHeight = dHeight * headWidth;
            pts.Clear();
            pts.Add(new PointF((float)(l + dWidthOffset), (float)(t)));
            // point 2
            float x = pts[0].X;
            // The shaft ends headWidth of the height above the bottom edge, where the tip sits.
            float y = (float)(b - dHeadHeight);
            pts.Add(new PointF(x, y));
            // point 3
            pts.Add(new PointF(x, y));
            // point 4
            x = (float)(l);
            y = (float)(b - r.Height * headWidth2);
            UtilGraphic.ConstrainPoint(r, ref x, ref y);
            pts.Add(new PointF(x, y));
            // point 5
            PointF ptSource = new PointF((float)(l + rt) / 2, (float)b);
            double angle = UtilGraphic.CalcLineAngle(pts[3], ptSource);
            // stupid hack: angle is calculated according to a horizontal line, this time we
            // need one that is vertical, so do some adjustments...
            angle = UnitConverter.Degree2Radian(90) - angle;
            double dy = (b - pts[1].Y);
            double dx = baseWidth / 2 * r.Width;
            double dCompensation = Math.Sin(angle) * dy - Math.Cos(angle) * dx;
            PointF ptPerpend = new PointF();
            UtilGraphic.ConstructPerpendicularPoint(pts[3], ptSource, dCompensation, out ptPerpend, false);
            // keep point 5 horizontally within the specified range (otherwise it may cause problems)
            if (ptPerpend.X > pts[1].X)
            {
                // Caps the inner corner at the shaft's left edge, as in the upward builder.
                ptPerpend.X = pts[1].X;
            }
            pts[2] = ptPerpend;
            // point 6
            x = (float)((l + rt) / 2);
            y = (float)(b);
            pts.Add(new PointF(x, y));
            // point 7
            x = (float)(rt);
            y = pts[3].Y;
            pts.Add(new PointF(x, y));
            // point 8
            x = (float)(rt - pts[2].X + l);
            y = pts[2].Y;
            pts.Add(new PointF(x, y));
            // point 9
            x = (float)(rt - dWidthOffset);
            y = pts[1].Y;
            pts.Add(new PointF(x, y));
            // point 10
            x = pts[7].X;
            // Closes on the top edge above the shaft's right side.
            y = (float)(t);
            pts.Add(new PointF(x, y));
        }
        #endregion
    } 
}
