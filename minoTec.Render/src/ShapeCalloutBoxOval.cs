/*
 * Draws a callout whose body is an ellipse and whose pointer is a wedge: a gap is cut into the
 * ellipse outline, and its two edges are closed at the tip point. The content, body-drawer, mask
 * and solid-shadow methods all build this outline with ConstructGraphicsPath and pass it to the
 * inherited path-filling methods. The width of the wedge comes from one of two settings. When
 * ConeAngleForTipBase is zero or more, it is a fixed cone angle. When the cone angle is negative,
 * which is the default of -1, it comes from the tip base size measured along the ellipse.
 */
namespace minoTec.Render
{
    using minoTec.Interface;
    using minoTec.Utility;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class ShapeCalloutBoxOval : ShapeCalloutBoxRect
    {
        /// <summary>
        /// The ConeAngleForTipBase setter clamps to this upper bound, in degrees.
        /// </summary>
        private const double MaxConeAngle = 90.0;
        /// <summary>
        /// A negative value means there is no fixed cone, so CalcOvalBasePoints sizes the wedge
        /// from the tip base size instead.
        /// </summary>
        private double _tipConeAngle = -1.0;

        public double ConeAngleForTipBase
        {
            get => _tipConeAngle;
            // Only the upper bound is enforced. A value of 120 becomes 90, while a negative value
            // such as -5 is kept and switches the outline to the tip-base-size algorithm.
            set
            {
                _tipConeAngle = value;
                if (_tipConeAngle > MaxConeAngle)
                {
                    _tipConeAngle = MaxConeAngle;
                }
            }
        }

        public ShapeCalloutBoxOval()
        {
            _type = (int)ShapeType.CalloutBoxOval;
        }

        public override object Clone()
        {
            // Geometry is copied through SetBox, SetTip and the property setters before the common
            // style data, so the copied cone angle goes through the same clamp.
            ShapeCalloutBoxOval tempRst = new ShapeCalloutBoxOval();
            tempRst.SetBox(_rect);
            tempRst.SetTip(_ptTip);
            tempRst.TipBaseSize = _sizeTipBase;
            tempRst.ConeAngleForTipBase = _tipConeAngle;
            tempRst.CopyCommonDataFrom(this);
            return tempRst;
        }

        public override IShape CloneWithoutEffectResources()
        {
            // The copy order is the same as in Clone, except that the common data step leaves
            // effect resources out of the copy.
            ShapeCalloutBoxOval tempRst = new ShapeCalloutBoxOval();
            tempRst.SetBox(_rect);
            tempRst.SetTip(_ptTip);
            tempRst.TipBaseSize = _sizeTipBase;
            tempRst.ConeAngleForTipBase = _tipConeAngle;
            tempRst.CopyCommonDataWithoutEffectFrom(this);
            return tempRst;
        }

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // The box and tip are stored in image coordinates. Local copies of both are converted
            // to view coordinates before the outline is built, so the stored fields stay
            // unchanged.
            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            // The mask uses a style derived from the shape's own style for the requested mask
            // type, but the outline is the same ellipse-and-wedge path used for normal drawing.
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            using (GraphicsPath pathContent = ConstructGraphicsPath(r, pt))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, pathContent, r, styleSettings);
            }
        }

        /// <summary>
        /// Testing against the ellipse rather than the rectangle means a tip that lies in a corner
        /// of the box but outside the ellipse still gets a wedge.
        /// </summary>
        protected override bool IsPointInBox(RectangleF r, PointF pt)
        {
            return UtilGraphic.IsPointInEllipse(r, pt);
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            using (GraphicsPath path = ConstructGraphicsPath(r, ptTip))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, _styleSettings);
            }
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, IShapeBodyDrawer bodyDrawer)
        {
            using (GraphicsPath path = ConstructGraphicsPath(r, ptTip))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, bodyDrawer);
            }
        }

        /// <summary>
        /// Returns only the ellipse, without a wedge, and the caller must dispose the returned
        /// path.
        /// </summary>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            GraphicsPath tempRst = new GraphicsPath();
            tempRst.AddEllipse(r);
            return tempRst;
        }

        protected override void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            // calculate shadow offset
            double xOffsetShadow, yOffsetShadow;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffsetShadow, out yOffsetShadow);

            // calculate the "shadowized" shape position
            r.Offset((float)xOffsetShadow, (float)yOffsetShadow);
            // Together with the Offset above, this shifts the box and the tip by the same amount.
            // Both are value-type parameters, so the caller's geometry is unchanged.
            UtilGraphic.TranslatePoint(ref ptTip, (float)xOffsetShadow, (float)yOffsetShadow);

            // The shadow reuses the full outline, wedge included, filled with a solid shadow style
            // derived from the shape's style.
            StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            using (GraphicsPath pathContent = ConstructGraphicsPath(r, ptTip))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, pathContent, r, shadowStyleSettings);
            }
        }

        /// <summary>
        /// Instance counterpart of DetermineTipSize. A value of 0 gives no tip, a positive
        /// _sizeTipBase is an absolute size, and a negative one is a percentage of the smaller box
        /// side: -25 on an 80x40 box gives 25/100*40 = 10. Unlike the static version, this result
        /// is not capped.
        /// </summary>
        private float DetermineTheTipSize(Rectangle rBox)
        {
            float sizeTip = 0;
            float sizeTipBase = (float)_sizeTipBase;
            if (sizeTipBase == 0f)
            {
                return 0;
            }
            else if (sizeTipBase > 0)
            {
                return sizeTipBase;
            }
            // calculate the default tip size
            sizeTip = Math.Min(rBox.Height, rBox.Width);
            return (float)(-1.0 * sizeTipBase / 100.0 * sizeTip);
        }

        private GraphicsPath ConstructGraphicsPath(RectangleF rBox, PointF ptTip)
        {
            GraphicsPath tempRst = new GraphicsPath();
            // A tip inside the ellipse has nothing to point at, so the outline is the plain
            // ellipse.
            if (IsPointInBox(rBox, ptTip))
            {
                tempRst.AddEllipse(rBox);
                return tempRst;
            }

            // A box one unit or less wide or tall is handed to inherited helpers instead of the
            // arc math below.
            if (rBox.Width <= 1.0f)
            {
                CreateGraphicsPathForBoxNoWidth(tempRst, rBox, ptTip);
                return tempRst;
            }

            if (rBox.Height <= 1.0f)
            {
                CreateGraphicsPathForBoxNoHeight(tempRst, rBox, ptTip);
                return tempRst;
            }

            PointF ptBase = new PointF();
            // ptBase is where the ellipse meets the line toward the tip. If no intersection is
            // found, the shape falls back to the plain ellipse.
            if (UtilGraphic.IntersectEllipseLine(rBox, ptTip, out ptBase) == false)
            {
                tempRst.AddEllipse(rBox);
                return tempRst;
            }
            double angleStart, angleSweep;
            // Uses this instance's tip base size and cone angle to get an arc that leaves a gap
            // facing the tip.
            CalcOvalBasePoints(rBox, _sizeTipBase, _tipConeAngle, ptBase, ptTip, out angleStart, out angleSweep);
            // AddArc takes the box as the ellipse bounds and the angles in degrees, so the arc
            // covers the whole ellipse except the gap.
            tempRst.AddArc(rBox, (float)angleStart, (float)angleSweep);

            // The last point of the arc is one edge of the gap. Joining it to the tip and then
            // closing the figure back to the arc's start forms the two sides of the wedge.
            PointF pt0 = tempRst.GetLastPoint();
            tempRst.AddLine(pt0.X, pt0.Y, ptTip.X, ptTip.Y);

            tempRst.CloseAllFigures();
            return tempRst;
        }

        /// <summary>
        /// Calculate the start angle and sweep angle.
        /// </summary>
        /// <param name="shape">the shape object which is not guaranteed ShapeType is CalloutBoxOval</param>
        /// <param name="angleStart">start angle in body region</param>
        /// <param name="angleSweep">sweep angle in body region contralcloklwise</param>
        /// <returns>false, the assumption of tip on elliples is broken. Otherwise, it is true</returns>
        public static bool CalcOvalBasePoints(ShapeCalloutBoxOval shape, out double angleStart,
            out double angleSweep)
        {
            // Outputs are zeroed first, so a false return still leaves defined values.
            angleStart = 0.0;
            angleSweep = 0.0;
            if (shape == null)
            {
                return false;
            }
            // Unlike ConstructGraphicsPath, this overload skips the inside-ellipse and thin-box
            // checks and only requires that an intersection is found.
            PointF ptTip = shape.Tip;
            RectangleF rBox = shape.BodyBox;
            PointF ptBase = new PointF();
            if (UtilGraphic.IntersectEllipseLine(rBox, ptTip, out ptBase) == false)
            {
                return false;
            }
            CalcOvalBasePoints(rBox, shape.TipBaseSize, shape.ConeAngleForTipBase, ptBase, ptTip,
                out angleStart, out angleSweep);
            return true;
        }

        public static void CalcOvalBasePoints(RectangleF rBox, double sizeTipBase,
            double tipConeAngle, PointF ptBase, PointF ptTip,
            out double angleStart, out double angleSweep)
        {
            angleStart = 0.0;
            angleSweep = 0.0;
            // A negative cone angle selects the tip-base-size algorithm, while zero or more uses
            // the fixed cone.
            if (tipConeAngle < 0)
            {
                // Using default algorithm for tip size
                float szTip = DetermineTipSize(sizeTipBase, rBox, ptBase);
                // The two edge points are not kept, because only the arc angles are returned.
                CalcDefaultBasePoints(ptBase, szTip, rBox,
                    out PointF pt0, out PointF pt1, out angleStart, out angleSweep);
            }
            else
            {
                // Using specified cone angle as the tip
                double xOval = (rBox.Left + rBox.Right) / 2f;
                double yOval = (rBox.Top + rBox.Bottom) / 2f;
                // This is the angle of the line from the ellipse center to the tip.
                double angleTip = UtilGraphic.CalcLineAngleDegree(new PointF((float)xOval, (float)yOval), ptTip);

                // The gap is centred on the tip direction. With angleTip 0 and a 40 degree cone,
                // the arc starts at 20 and sweeps 320, ending at 340, which leaves 40 degrees open
                // around 0.
                angleStart = angleTip + tipConeAngle / 2.0;
                angleSweep = 360.0 - tipConeAngle;
            }
        }

        /// <summary>
        /// Finds two points on the ellipse around ptBase, spaced according to sizeTip, and turns
        /// them into a start and sweep angle for an arc that skips the short span between them.
        /// </summary>
        private static void CalcDefaultBasePoints(PointF ptBase, float sizeTip,
            RectangleF rBox, out PointF pt0, out PointF pt1,
            out double angleStart, out double angleSweep)
        {
            // find points on the ellipse
            CalloutBoxHelper.FindTipPointsOnEllipse(rBox, sizeTip, ptBase, out pt0, out pt1);

            // calculate render angle
            PointF originOfEllipse = new Point();
            originOfEllipse.X = (rBox.Left + rBox.Right) / 2f;
            originOfEllipse.Y = (rBox.Top + rBox.Bottom) / 2f;
            double angle0 = UtilGraphic.CalcLineAngleDegree(originOfEllipse, pt0);
            double angle1 = UtilGraphic.CalcLineAngleDegree(originOfEllipse, pt1);
            // The difference is folded into the range 0 to 360, so the test below can tell which
            // way the short gap runs.
            double angleDiff = angle0 - angle1;
            if (angleDiff < 0.0)
            {
                angleDiff += 360.0;
            }
            // Here angle0 is ahead of angle1 by less than half a turn, so the gap runs from angle1
            // to angle0 and the arc takes the long way from angle0. For example, angle0 30 and
            // angle1 10 give a start of 30 and a sweep of 340, ending at 10.
            if (angleDiff < 180.0)
            {
                angleStart = angle0;
                angleSweep = 360.0 - angleDiff;
            }
            else
            {
                // Here the gap runs from angle0 to angle1, so the arc starts at angle1 and ends at
                // angle0. For example, angle0 10 and angle1 30 fold to a diff of 340, giving a
                // start of 30 and a sweep of 340. The swap makes pt0 the arc's start point in both
                // branches.
                UtilGraphic.SwapPoints(ref pt0, ref pt1);
                angleStart = angle1;
                angleSweep = angleDiff;
            }
        }

        /// <summary>
        /// Converts the tip base size setting into a length. A value of 0 gives 0, a positive value
        /// is used as is, and a negative value is a percentage of the smaller box side.
        /// </summary>
        private static float DetermineTipSize(double tipBaseSize, RectangleF rBox, PointF ptBase)
        {
            float sizeBase = 0;
            float sizeTip = (float)tipBaseSize;
            if (sizeTip == 0f)
            {
                sizeBase = 0;
            }
            else if (sizeTip > 0)
            {
                sizeBase = sizeTip;
            }
            else
            {
                // calculate the default tip size
                sizeBase = Math.Min(rBox.Width, rBox.Height);
                sizeBase = (float)(-1.0 * sizeTip / 100.0 * sizeBase);
            }

            // The result is capped at the smaller box side. On a 200x100 box, a size of 150
            // becomes 100, and -150 gives 150 before the cap and then 100.
            float minLen = Math.Min(rBox.Width, rBox.Height);
            if (sizeBase > minLen)
            {
                sizeBase = minLen;
            }
            return sizeBase;
        }
    }
}
