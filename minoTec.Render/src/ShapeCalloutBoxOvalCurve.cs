/*
 * Draws an oval callout whose pointer is a curved line rather than a wedge. A quadratic Bezier
 * runs between the tip and a point on the ellipse chosen by BasePointAngle, bent by
 * BezierControlPoint. The curve is kept as a cached list of interpolation points in
 * _vBezierCurvePoints. UpdateCurveInterpolationPoints rebuilds that list when the tip, box, base
 * angle or control point is assigned through the setters here, and when the shape is translated.
 * Drawing copies the list to an array and converts it and the box to view coordinates. It then
 * draws shadow, glow and content in that order, stroking the curve over the filled ellipse.
 */
namespace minoTec.Render
{
    using minoTec.Curve;
    using minoTec.Interface;
    using minoTec.Utility;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class ShapeCalloutBoxOvalCurve : ShapeCalloutBoxOval
    {
        /// <summary>
        /// Cached polyline of the curve in stored shape coordinates. Drawing code converts copies
        /// of it, never the list itself.
        /// </summary>
        protected List<PointF> _vBezierCurvePoints;
        /// <summary>
        /// Position of the curve's start on the ellipse, passed to UtilGraphic.CalcPointOnEllipse,
        /// with a default of 150.
        /// </summary>
        private double _basePointAngle;
        /// <summary>
        /// A single instance is reused to compute the interpolation points on every update.
        /// </summary>
        private QuadraticBezier _quadraticBezier;
        private PointF _bezierCurveControlPoint;

        public override PointF Tip
        {
            set
            {
                // Assigning the tip rebuilds the cached curve, because the curve's end point has
                // moved.
                _ptTip = value;
                UpdateCurveInterpolationPoints();
            }
        }

        public override RectangleF BodyBox
        {
            set
            {
                // The base point lies on the ellipse, so a new box moves the curve's start and the
                // curve must be rebuilt.
                _rect = value;
                UpdateCurveInterpolationPoints();
            }
        }

        public double BasePointAngle
        {
            get => _basePointAngle;
            set
            {
                _basePointAngle = value;
                UpdateCurveInterpolationPoints();
            }
        }

        /// <summary>
        /// Gets or sets the bezier curve control point.
        /// </summary>
        /// <value>
        /// The bezier curve control point.
        /// </value>
        public PointF BezierControlPoint
        {
            get => _bezierCurveControlPoint;
            set
            {
                _bezierCurveControlPoint = value;
                UpdateCurveInterpolationPoints();
            }
        }
        public List<PointF> CurvePoints
        {
            // Reading this returns the cache itself, not a copy.
            get { return _vBezierCurvePoints; }
            // Direct assignment replaces the cache without recomputing it. The next change to the
            // tip, box, angle or control point, or a translation, overwrites it.
            set { _vBezierCurvePoints = value; }
        }

        public ShapeCalloutBoxOvalCurve()
        {
            _type = (int)ShapeType.CalloutBoxOvalCurve;
            _basePointAngle = 150.0;
            // The control point starts at the origin, and the cache stays empty until the first
            // update.
            _bezierCurveControlPoint = new PointF();
            _vBezierCurvePoints = new List<PointF>();
            _quadraticBezier = new QuadraticBezier();
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Passing a null body drawer selects the drawing path that uses the shape's own style
            // settings.
            DrawShape(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter,
            IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            // convert to screen coordinate
            float xBox = _rect.X;
            float yBox = _rect.Y;
            float widthBox = _rect.Width;
            float heightBox = _rect.Height;

            RectangleF rBox = new RectangleF(xBox, yBox, widthBox, heightBox);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rBox);
            // ToArray copies the cache, so the in-place view conversion below leaves the stored
            // coordinates untouched.
            PointF[] arPtBezierPoints = _vBezierCurvePoints.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, arPtBezierPoints);

            // draw the shadow
            DrawContentShadow(g, imageSpaceConverter, rBox, arPtBezierPoints);

            // draw the content
            DrawContentGlow(g, imageSpaceConverter);
            // Without a body drawer, the shape's own style fills and strokes it. With one, the
            // drawer paints the body inside an ellipse clip and supplies the line settings.
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rBox, arPtBezierPoints);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rBox, arPtBezierPoints, bodyDrawer);
            }
        }

        protected override void DrawShapeWithTransformation(Graphics g,
            IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            // convert to screen coordinate
            float xBox = _rect.X;
            float yBox = _rect.Y;
            float widthBox = _rect.Width;
            float heightBox = _rect.Height;

            RectangleF rBox = new RectangleF(xBox, yBox, widthBox, heightBox);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rBox);
            PointF[] arPtBezierPoints = _vBezierCurvePoints.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, arPtBezierPoints);

            // get center
            PointF ptCenter = Center;
            // The center is converted to view coordinates too, so it matches the box and curve
            // points that are made relative to it.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

            // set the coordinate center in center
            UtilGraphic.RelateToPoint(ref rBox, ptCenter);
            // The box and curve points are both re-expressed relative to the same view-space
            // center, so they stay in step with each other.
            UtilGraphic.RelateToPoint(arPtBezierPoints, ptCenter);

            // draw the shadow
            DrawContentShadow(g, imageSpaceConverter, rBox, arPtBezierPoints);

            // draw the content
            DrawContentGlow(g, imageSpaceConverter);
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rBox, arPtBezierPoints);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rBox, arPtBezierPoints, bodyDrawer);
            }
        }

        public override object Clone()
        {
            ShapeCalloutBoxOvalCurve tempRst = new ShapeCalloutBoxOvalCurve();
            tempRst.SetBox(_rect);
            tempRst.SetTip(_ptTip);
            // SetTip, BasePointAngle and BezierControlPoint each rebuild the curve. The last
            // rebuild runs after the box, tip and angle have been copied, so the clone's cache
            // matches the original's geometry.
            tempRst.BasePointAngle = _basePointAngle;
            tempRst.BezierControlPoint = _bezierCurveControlPoint;
            tempRst.CopyCommonDataFrom(this);
            return tempRst;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeCalloutBoxOvalCurve tempRst = new ShapeCalloutBoxOvalCurve();
            // The copy order is the same as in Clone, except that common data is copied without
            // effect resources.
            tempRst.SetBox(_rect);
            tempRst.SetTip(_ptTip);
            tempRst.BasePointAngle = _basePointAngle;
            tempRst.BezierControlPoint = _bezierCurveControlPoint;
            tempRst.CopyCommonDataWithoutEffectFrom(this);
            return tempRst;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            _rect.X += xDelta;
            _rect.Y += yDelta;

            // The tip and control point move by the same delta as the box, and the base point is
            // derived from the box. The rebuilt curve is therefore the old one shifted by that
            // delta.
            UtilGraphic.TranslatePoint(ref _ptTip, xDelta, yDelta);
            UtilGraphic.TranslatePoint(ref _bezierCurveControlPoint, xDelta, yDelta);
            UpdateCurveInterpolationPoints();
        }

        public override void TranslateMainBody(double xDelta, double yDelta)
        {
            // The base class moves the body, and the curve is rebuilt afterwards so its start
            // follows the ellipse.
            base.TranslateMainBody(xDelta, yDelta);
            UpdateCurveInterpolationPoints();
        }

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // Inherited corner-radius state is refreshed for the current converter before the mask
            // is drawn.
            CalculateActualCornerRadius(imageSpaceConverter);

            // convert to screen coordinate
            float xBox = _rect.X;
            float yBox = _rect.Y;
            float widthBox = _rect.Width;
            float heightBox = _rect.Height;

            RectangleF rBox = new RectangleF(xBox, yBox, widthBox, heightBox);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rBox);
            PointF[] arPtBezierPoints = _vBezierCurvePoints.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, arPtBezierPoints);

            // The mask covers both the ellipse and the curve, drawn with a mask-specific style
            // derived from the shape's style.
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            DrawContent(g, imageSpaceConverter, rBox, arPtBezierPoints, styleSettings);
        }

        public override void FlipShape(FlipResult flip)
        {
            // flip the tip point
            PointF ptTip = _ptTip;
            // The tip and control point are mirrored about the shape center and assigned through
            // SetTip and the property setter, each of which rebuilds the curve.
            UtilFlip.FlipPoint(Center, ref ptTip, flip);
            SetTip(ptTip);

            // flip the bezier control point
            PointF ptControl = _bezierCurveControlPoint;
            UtilFlip.FlipPoint(Center, ref ptControl, flip);
            BezierControlPoint = ptControl;

            // flip the base point angle
            BasePointAngle = UtilFlip.FlipAngle2(_basePointAngle, flip);
            // The base angle is mirrored too, so the curve's start moves to the mirrored side of
            // the ellipse. Effect resources are then refreshed once for the changed geometry.
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        public override void SetTip(PointF ptTip)
        {
            _ptTip = ptTip;
            UpdateCurveInterpolationPoints();
        }

        /// <summary>
        /// Left empty because this shape has no triangular tip; the curve takes its place.
        /// </summary>
        protected override void UpdateTipTriangle()
        {
            // empty implementation
        }

        public PointF GetBasePointPhysicalPosition()
        {
            // Returns the point on the stored box's ellipse at the base angle, in the same
            // coordinates as _rect.
            return UtilGraphic.CalcPointOnEllipse(_rect, _basePointAngle);
        }

        public void UpdateCurveInterpolationPoints()
        {
            PointF ptp0 = GetBasePointPhysicalPosition();
            // Replaces the cache with a new list computed from the base point, the tip and the
            // control point.
            _vBezierCurvePoints = _quadraticBezier.CalcInterpolationPoints(ptp0, _ptTip, _bezierCurveControlPoint);
        }

        /// <summary>
        /// Configures the callout box oval curve data.
        /// </summary>
        /// <param name="ptTip">The pt tip.</param>
        /// <param name="basePointAngle">The base point angle.</param>
        /// <param name="bezierCurveControlPoint">The bezier curve control point.</param>
        public void SetCalloutBoxOvalCurveData(PointF ptTip, double basePointAngle,
            PointF bezierCurveControlPoint)
        {
            // Each of the three assignments rebuilds the curve, and only the last rebuild sees all
            // three new values. Effect resources are refreshed once, at the end.
            SetTip(ptTip);
            BasePointAngle = basePointAngle;
            BezierControlPoint = bezierCurveControlPoint;

            // update corresponding effect resource
            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF[] ptsCurve)
        {
            DrawContent(g, imageSpaceConverter, r, ptsCurve, _styleSettings);
        }

        /// <summary>
        /// The body is drawn first and the curve second, so the line lies on top of the filled
        /// ellipse and its outline.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF[] ptsCurve, StyleSettings styleSettings)
        {
            // draw body
            DrawBody(g, imageSpaceConverter, r, styleSettings);

            // draw line
            DrawLine(g, imageSpaceConverter, ptsCurve, styleSettings.LineSettings);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF[] ptsCurve, IShapeBodyDrawer bodyDrawer)
        {
            // The clip limits the drawer's body painting to the ellipse. It applies only inside
            // the using block, so the outline and curve drawn afterwards are not clipped.
            using (new AutoClipRegionSetter(g, DrawHelper.CreateEllipsePath(r)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, r);
            DrawLine(g, imageSpaceConverter, ptsCurve, bodyDrawer.LineSettings);
        }

        private void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            DrawBody(g, imageSpaceConverter, r, _styleSettings);
        }

        private void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, StyleSettings styleSettings)
        {
            // Fill types not listed here draw no fill, but the text block and outline below are
            // still drawn.
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush br = DrawHelper.CreateBrush(
                        styleSettings.FillSettings, r))
                    {
                        // A null brush skips only the fill and does not stop the rest of the
                        // drawing.
                        if (br != null)
                        {
                            g.FillEllipse(br, r);
                        }
                    }
                    break;
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, r, null);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, null, r);
                    break;
            }

            // draw text block
            using (GraphicsPath path = DrawHelper.CreateEllipsePath(r))
            {
                // The ellipse path is passed to the inherited text routine together with the box,
                // and the outline is drawn after it, over both fill and text.
                DrawTextBlock(g, imageSpaceConverter, r, path);
            }

            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, r);
        }

        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            DrawLine(g, imageSpaceConverter, pts, _styleSettings.LineSettings);
        }

        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter,
            PointF[] pts, OutlineSettings lineSettings)
        {
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, pts, lineSettings);
        }

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF[] pts)
        {
            // Nothing is drawn when the inherited check says no shadow is needed. A blur shadow
            // goes to the inherited routine, which does not receive the curve points.
            if (IsNecessaryToDrawShadow() == false)
            {
                return;
            }

            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
                return;
            }

            DrawSolidContentShadow(g, imageSpaceConverter, r, pts);
        }

        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF[] pts)
        {
            // The points are cloned because the translation below works in place and the caller
            // reuses the same array to draw the real content afterwards. A null array stays null.
            PointF[] ptTips = pts == null ? null : (PointF[])pts.Clone();
            CalculateActualCornerRadius(imageSpaceConverter);

            // calculate shadow offset
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out double xOffsetShadow, out double yOffsetShadow);

            // calculate the "shadowized" shape position
            r.Offset((float)xOffsetShadow, (float)yOffsetShadow);
            // r is a value-type parameter, so its Offset stays local, and the box and curve move
            // by the same offset.
            UtilGraphic.TranslatePoints(ptTips, (float)xOffsetShadow, (float)yOffsetShadow);

            StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            // The shadow is the full content, body and curve together, drawn with a solid shadow
            // style derived from the shape's style.
            DrawContent(g, imageSpaceConverter, r, ptTips, shadowStyleSettings);
        }
    }
}
