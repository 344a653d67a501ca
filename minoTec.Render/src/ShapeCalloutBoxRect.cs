using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Interface;
using minoTec.Utility;

///////////////////////////////////////////////////////////////////////////

namespace minoTec.Render
{
    /// <summary>
    /// Shape Rectangle with a tip.
    /// </summary>
    public class ShapeCalloutBoxRect : ShapeRectangle
    {
        protected PointF _ptTip;
        protected List<PointF> _ptsTipTriangle;

        /// <summary>
        /// Size of the tip base.
        /// 2006-01-21
        /// </summary>
        protected double _sizeTipBase = -20;

        /// <summary>
        /// Gets or sets the size of the base of the tip.
        /// If it is negative, its absolute value is considered as a percentage.
        /// </summary>
        public double TipBaseSize
        {
            get
            {
                return _sizeTipBase;
            }

            set
            {
                _sizeTipBase = value;
                // -100 already means the whole edge, so anything lower is raised to it. This
                // setter does not rebuild the triangle; that happens on the next geometry change.
                if (_sizeTipBase < -100)
                {
                    _sizeTipBase = -100; // cannot be lower than -100%
                }
            }
        }

        /// <summary>
        /// The position of the tip base center on an edge, which the tip base belongs to.
        /// Less than 0 means the center of the base is positioned at the center of the edge.
        /// Otherwise the center of the tip base is at the deteminedated position to the top or left of the edge.
        /// 2006-01-21
        /// </summary>
        protected double _tipBasePos;

        /// <summary>
        /// Gets and sets the position of the tip.
        /// </summary>
        public double TipBasePosition
        {
            get
            {
                return _tipBasePos;
            }

            set
            {
                _tipBasePos = value;
                // Only the upper bound is clamped. Any negative value means the base is centered
                // on its edge, and 1 means the right or bottom end.
                if (_tipBasePos > 1)
                {
                    _tipBasePos = 1;
                }

                UpdateTipTriangle();
            }
        }

        //////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeCalloutBoxRect"/> class.
        /// </summary>
        public ShapeCalloutBoxRect()
        {
            _type = (int)ShapeType.CalloutBoxRect;

            _ptTip = new PointF();

            _isRounded = false;
            _cornerRadius = 0;

            // -1 selects a centered base. The box is still empty here, so the triangle starts as
            // null.
            _tipBasePos = -1;
            UpdateTipTriangle();
        }

        /// <summary>
        /// Draws the shape.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShape(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Draws the shape within transformation.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Draws the shape in current image space.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="bodyDrawer">An instance of IShapeBodyDrawer.</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            // ---------------- convert logical coordinates to view ---------------//

            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            // The box and tip are converted separately into view coordinates before the path is
            // built, so the path and corner radius are all in view units.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            // -------------------------------------------------------------------//

            // Draw content shadow
            DrawContentShadow(g, imageSpaceConverter, r, pt);

            // Draw content glow
            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, r, pt);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, r, pt, bodyDrawer);
            }
        }

        /// <summary>
        /// Determines whether the specified point is in the box.
        /// 2006-10-15
        /// </summary>
        /// <param name="r">The rectangle.</param>
        /// <param name="pt">The point.</param>
        /// <returns>
        /// 	<c>true</c> if point is in the box; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsPointInBox(RectangleF r, PointF pt)
        {
            // This one test decides both whether a tip is drawn and whether a triangle is kept, so
            // overriding it changes both.
            return r.Contains(pt);
        }

        /// <summary>
        /// Gets and sets the rectangle of shape.
        /// </summary>
        public override RectangleF Extent
        {
            get
            {
                float left = _rect.Left, top = _rect.Top, right = _rect.Right, bottom = _rect.Bottom;

                // Only the side the tip lies beyond is grown; a tip inside the box leaves the
                // extent equal to _rect.
                if (_ptTip.X < left)
                {
                    left = _ptTip.X;
                }
                else if (_ptTip.X >= right)
                {
                    // A tip at or beyond the right edge adds 1 so the tip's own pixel column is
                    // inside the extent. Example: Right 100, tip X 100 gives right 101.
                    right = _ptTip.X + 1.0f;
                }

                if (_ptTip.Y < top)
                {
                    top = _ptTip.Y;
                }
                else if (_ptTip.Y >= bottom)
                {
                    bottom = _ptTip.Y + 1.0f;
                }

                return new RectangleF(left, top, right - left, bottom - top);
            }
        }

        /// <summary>
        /// Gets and sets the box part.
        /// 2009-03-19
        /// </summary>
        public override RectangleF BodyBox
        {
            get
            {
                return _rect;
            }

            set
            {
                // The tip stays fixed while the box changes, so the side and base may change and
                // must be rebuilt.
                _rect = value;

                // Need update the tip position
                UpdateTipTriangle();
            }
        }

        /// <summary>
        ///  Gets the center of the shape body.
        /// </summary>
        /// <value>The center.</value>
        public override PointF Center
        {
            get
            {
                // The center is that of the box alone, not of the extent including the tip.
                // Flipping and transformed drawing pivot on it.
                return UtilGraphic.CalcRectangleFCenter(this.BodyBox);
            }
        }

        /// <summary>
        /// Gets the tip of the shape.
        /// </summary>
        public virtual PointF Tip
        {
            get
            {
                return _ptTip;
            }

            set
            {
                _ptTip = value;

                UpdateTipTriangle();
            }
        }

        public List<PointF> TipTriangle
        {
            get
            {
                return this._ptsTipTriangle;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A deep copy of shape.</returns>
        public override object Clone()
        {
            ShapeCalloutBoxRect curvObj = new ShapeCalloutBoxRect();

            curvObj.SetBox(this._rect);
            curvObj.SetTip(this._ptTip);

            // The size setter does not rebuild the triangle, but the position setter does. Setting
            // the size first means the rebuilt triangle already uses the copied size.
            curvObj.TipBaseSize = this._sizeTipBase;
            curvObj.TipBasePosition = this._tipBasePos;

            curvObj.TipBaseSize = this._sizeTipBase;

            curvObj.IsRounded = this._isRounded;
            curvObj.RoundCornerRadius = this._cornerRadius;

            curvObj.CopyCommonDataFrom(this);

            return curvObj;
        }

        /// <summary>
        /// Clones the shape without effect resources such as filtered image.
        /// </summary>
        /// <returns></returns>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeCalloutBoxRect curvObj = new ShapeCalloutBoxRect();

            curvObj.SetBox(this._rect);
            curvObj.SetTip(this._ptTip);

            // The size is set before the position so the rebuild in TipBasePosition uses the
            // copied size.
            curvObj.TipBaseSize = this._sizeTipBase;
            curvObj.TipBasePosition = this._tipBasePos;

            curvObj.TipBaseSize = this._sizeTipBase;

            curvObj.IsRounded = this._isRounded;
            curvObj.RoundCornerRadius = this._cornerRadius;

            curvObj.CopyCommonDataWithoutEffectFrom(this);

            return curvObj;
        }

        /// <summary>
        /// Moves the shape.
        /// </summary>
        /// <param name="xDelta">Delta by x.</param>
        /// <param name="yDelta">Delta by y.</param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            this._rect.X += xDelta;
            this._rect.Y += yDelta;

            this._ptTip.X += xDelta;
            this._ptTip.Y += yDelta;

            // The whole shape moves by one delta, so the cached triangle is shifted rather than
            // recomputed.
            UtilGraphic.TranslatePoints(_ptsTipTriangle, xDelta, yDelta);
        }

        /// <summary>
        /// Translates the shape body without concerning tip.
        /// </summary>
        /// <param name="xDelta">The x delta.</param>
        /// <param name="yDelta">The y delta.</param>
        public override void TranslateMainBody(double xDelta, double yDelta)
        {
            this._rect.X = (float)(this._rect.X + xDelta);
            this._rect.Y = (float)(this._rect.Y + yDelta);

            // Only the box moves and the tip stays put, so the side and base must be recomputed.
            this.UpdateTipTriangle();
        }

        /// <summary>
        /// Fills the shape with current image.
        /// 2006-10-19
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The image space converter.</param>
        /// <param name="objGP">The path.</param>
        /// <param name="r">The view rectangle.</param>
        protected override void FillCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, GraphicsPath objGP, RectangleF r)
        {
            // Fill with basic settings
            if (objGP != null)
            {
                using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings))
                {
                    if (brush != null)
                    {
                        g.FillPath(brush, objGP);
                    }
                }
            }

            // Draw content with picture
            if (_picBox != null)
            {
                // The picture is clipped to the box rectangle from CreateGraphicsPathForContent,
                // so it does not extend into the tip.
                using (var setter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(r)))
                {
                    FillWithCurImageHelper.DrawImage(g, _picBox.GetImage(), imageSpaceConverter, r, _styleSettings.FillSettings.FillWithCurrentImageSettings);
                }
            }
        }

        /// <summary>
        /// Flips the shape.
        /// </summary>
        /// <param name="flip">The flip result.</param>
        public override void FlipShape(FlipResult flip)
        {
            var tmpThis = this;

            // Only the tip is mirrored, about the box center. The box is symmetric about its own
            // center, so it stays where it is.
            PointF pt = Center;

            // Flip tip
            PointF ptTip = tmpThis._ptTip;
            // Resources are rebuilt only when FlipPoint reports a change.
            if (UtilFlip.FlipPoint(pt, ref ptTip, flip))
            {
                // Update
                SetTip(ptTip);

                UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }

        /// <summary>
        /// Construct the graphics path.
        /// </summary>
        /// <param name="rBox">The rectangle of the box.</param>
        /// <param name="ptTip">The point of the tip.</param>
        /// <param name="cornerRadius">The corner radius.</param>
        /// <returns>Graphics path.</returns>
        protected GraphicsPath ConstructGraphicsPath(RectangleF rBox, PointF ptTip, float cornerRadius)
        {
            GraphicsPath gpPath = new GraphicsPath();

            // Handle exception
            if (IsPointInBox(rBox, ptTip))
            {
                DrawHelper.DrawRoundRectOnPath(gpPath, rBox, cornerRadius);

                return gpPath;
            }

            // Handle exception
            if (rBox.Width <= 1)
            {
                CreateGraphicsPathForBoxNoWidth(gpPath, rBox, ptTip);

                return gpPath;
            }

            // Handle exception
            if (rBox.Height <= 1)
            {
                CreateGraphicsPathForBoxNoHeight(gpPath, rBox, ptTip);

                return gpPath;
            }

            // Calc tip
            PointF GetPt;
            BoxSide side;

            // The side is chosen from the tip's direction. _tipBasePos may then move the base
            // center along that side, away from where the tip points.
            this.GetStartingPointOnBox(rBox, ptTip, out GetPt, out side); // It also considers that the
            // tip base may not locate at the center.

            // Get size of the base.
            float sizeTip = DetermineTipSize(rBox, side, GetPt);

            // Ajust the point
            AdjustTipStartingPoint(ref GetPt, sizeTip, cornerRadius, rBox);

            // Calc the two points
            PointF pt0, pt1;

            CalcBasePoints(GetPt, side, sizeTip, cornerRadius, rBox, out pt0, out pt1);

            // Draw
            if (cornerRadius <= 0)
            {
                CalloutBoxHelper.DrawCalloutBoxRectOnPath(gpPath, rBox, ptTip, pt0, pt1, side);
            }
            else
            {
                CalloutBoxHelper.DrawCalloutBoxRoundRectOnPath(gpPath, rBox, ptTip, pt0, pt1, cornerRadius, side);
            }

            return gpPath;
        }

        /// <summary>
        /// Creates the graphics path for the content of the shape.
        /// </summary>
        /// <param name="r">the region where the path is constructed in.</param>
        /// <returns>Graphics path for the contentof the shape.</returns>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            GraphicsPath gp = new GraphicsPath();

            // The content path is the plain rectangle without rounding or tip; image fills are
            // clipped to it.
            gp.AddRectangle(r);

            return gp;
        }

        /// <summary>
        /// Creates the graphics path for the parts which are not overlap the next bar.
        /// </summary>
        /// <param name="gpPath">The graphics path.</param>
        /// <param name="rBox">The rectangle.</param>
        /// <param name="ptTip">The tip.</param>
        protected void CreateGraphicsPathForBoxNoWidth(GraphicsPath gpPath, RectangleF rBox, PointF ptTip)
        {
            gpPath.AddLine(rBox.Left, rBox.Top, rBox.Left, rBox.Bottom);

            gpPath.AddLine(rBox.Left, rBox.Bottom, rBox.Left, (rBox.Top + rBox.Bottom) / 2.0f);

            gpPath.AddLine(rBox.Left, (rBox.Top + rBox.Bottom) / 2.0f, ptTip.X, ptTip.Y);

            gpPath.AddLine(ptTip.X, ptTip.Y, rBox.Left, (rBox.Top + rBox.Bottom) / 2.0f);

            gpPath.CloseFigure();
        }

        /// <summary>
        /// Creates the graphics path for the parts which are not overlap the next bar.
        /// </summary>
        /// <param name="gpPath">The graphics path.</param>
        /// <param name="rBox">The rectangle.</param>
        /// <param name="ptTip">The tip.</param>
        protected void CreateGraphicsPathForBoxNoHeight(GraphicsPath gpPath, RectangleF rBox, PointF ptTip)
        {
            gpPath.AddLine(rBox.Left, rBox.Top, rBox.Right, rBox.Top);

            gpPath.AddLine(rBox.Right, rBox.Top, (rBox.Left + rBox.Right) / 2.0f, rBox.Top);

            gpPath.AddLine((rBox.Left + rBox.Right) / 2.0f, rBox.Top, ptTip.X, ptTip.Y);

            gpPath.AddLine(ptTip.X, ptTip.Y, (rBox.Left + rBox.Right) / 2.0f, rBox.Top);

            gpPath.CloseFigure();
        }

        /// <summary>
        /// Adjusts the tip starting point.
        /// </summary>
        /// <param name="pt">The point.</param>
        /// <param name="sizeTip">The size of pip.</param>
        /// <param name="cornerRadius">The corner radius.</param>
        /// <param name="rBox">The bounding box.</param>
        private void AdjustTipStartingPoint(ref PointF pt, float sizeTip, float cornerRadius, RectangleF rBox)
        {
            float halfTip = sizeTip / 2;

            // A radius that does not fit in half the width or half the height is treated as zero.
            // No shift is applied then, because the corners are not rounded as far as this method
            // is concerned.
            if (cornerRadius <= 0 || cornerRadius >= rBox.Width / 2 || cornerRadius >= rBox.Height / 2)
            {
                cornerRadius = 0;
            }

            // Adjust the point
            if (cornerRadius <= 0)
            {
                return;
            }

            // r and x bound the straight part of the top and bottom edges; y and b bound the
            // straight part of the left and right edges. Example: Left 0, Right 100, radius 10
            // gives r = 10 and x = 90.
            float r = rBox.Left + cornerRadius; // boundary of left or right
            float x = rBox.Right - cornerRadius;

            float y = rBox.Top + cornerRadius; // boundary of top or bottom
            float b = rBox.Bottom - cornerRadius;

            // Exact float equality works here because the base point was placed on the edge by
            // assigning rBox.Left or rBox.Right (or Top/Bottom) directly.
            if (pt.X == rBox.Left || pt.X == rBox.Right) // on left or right
            {
                if (pt.Y - halfTip < y)
                {
                    pt.Y = y + halfTip; // cannot be less than boundary

                    if (pt.Y + halfTip > b)
                    {
                        // The base is wider than the straight segment, so it cannot fit on either
                        // end. It is centered instead, and CalcBasePoints then clips both ends.
                        pt.Y = (y + b) / 2; // is too close to the middle of boundary
                    }
                }

                if (pt.Y + halfTip > b)
                {
                    pt.Y = b - halfTip;

                    if (pt.Y - halfTip < y)
                    {
                        pt.Y = (y + b) / 2; // is too close to the middle of boundary
                    }
                }
            }
            else if (pt.Y == rBox.Top || pt.Y == rBox.Bottom) // on top or bottom
            {
                // Example: straight part 10..90, base 20 wide (halfTip 10), center X 15. The
                // center moves to 20, so the base spans 10..30.
                if (pt.X - halfTip < r)
                {
                    pt.X = r + halfTip; // cannot be less than left

                    if (pt.X + halfTip > x)
                    {
                        pt.X = (r + x) / 2; // too close to the middle of boundary
                    }
                }

                if (pt.X + halfTip > x)
                {
                    pt.X = x - halfTip;

                    if (pt.X - halfTip < r)
                    {
                        pt.X = (r + x) / 2;
                    }
                }
            }
        }

        /// <summary>
        /// Translates the control point.
        /// </summary>
        /// <param name="indexControlPoint">Index of the control point.</param>
        /// <param name="xDelta">The x delta.</param>
        /// <param name="yDelta">The y delta.</param>
        private void TranslateControlPointForBox(int indexControlPoint, float xDelta, float yDelta)
        {
            float ttLeft = _rect.Left;
            float ttTop = _rect.Top;
            float ttRight = _rect.Right;
            float ttBottom = _rect.Bottom;

            switch (indexControlPoint)
            {
                case 0:
                    ttLeft += xDelta;
                    ttTop += yDelta;
                    break;
                case 1:
                    ttTop += yDelta;
                    break;
                case 2:
                    ttRight += xDelta;
                    ttTop += yDelta;
                    break;
                case 3:
                    ttRight += xDelta;
                    break;
                case 4:
                    ttRight += xDelta;
                    ttBottom += yDelta;
                    break;
                case 5:
                    ttBottom += yDelta;
                    break;
                case 6:
                    ttLeft += xDelta;
                    ttBottom += yDelta;
                    break;
                case 7:
                    ttLeft += xDelta;
                    break;
            }

            // Each handle moves only the edges it owns. Handles 0 to 7 go clockwise from top-left;
            // odd indices are edge midpoints that move a single edge.
            UtilGraphic.UpdateRectangle(ref _rect, ttLeft, ttTop, ttRight, ttBottom, true);

            // Need update the tip position
            UpdateTipTriangle();
        }

        /// <summary>
        /// Clacluates the two base points.
        /// </summary>
        /// <param name="ptBase">The base point.</param>
        /// <param name="side">The side.</param>
        /// <param name="sizeTip">The size of tip.</param>
        /// <param name="cornerRadius">The corner radius.</param>
        /// <param name="rBox">The bounding box.</param>
        /// <param name="pt0">The returned pt0.</param>
        /// <param name="pt1">The returned pt1.</param>
        private void CalcBasePoints(PointF ptBase, BoxSide side, float sizeTip, float cornerRadius, RectangleF rBox, out PointF pt0, out PointF pt1)
        {
            float halfTip = sizeTip / 2;

            if (cornerRadius <= 0)
            {
                cornerRadius = 0;
            }

            // If the radius does not fit the box, both base points collapse onto the base center
            // and the tip becomes a line. Unlike AdjustTipStartingPoint, the radius is not reset
            // to zero here.
            if (cornerRadius >= rBox.Width / 2 || cornerRadius >= rBox.Height / 2)
            {
                pt0 = ptBase;
                pt1 = ptBase;

                return;
            }

            float left = rBox.Left + cornerRadius;
            float right = rBox.Right - cornerRadius;

            float top = rBox.Top + cornerRadius;
            float bottom = rBox.Bottom - cornerRadius;

            pt0 = new PointF();
            pt1 = new PointF();

            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    pt0.X = side == BoxSide.Left ? rBox.Left : rBox.Right;
                    pt1.X = pt0.X;

                    pt0.Y = ptBase.Y - halfTip;
                    // Each end of the base is clipped to the straight part of the edge, so the
                    // base never cuts into a rounded corner. The result can be narrower than
                    // sizeTip.
                    if (pt0.Y <= top)
                    {
                        // Out of boundary
                        pt0.Y = top;
                    }

                    pt1.Y = ptBase.Y + halfTip;
                    if (pt1.Y >= bottom)
                    {
                        // Out of boundary
                        pt1.Y = bottom;
                    }

                    break;

                case BoxSide.Top:
                case BoxSide.Bottom:
                    pt0.X = ptBase.X - halfTip;
                    if (pt0.X <= left)
                    {
                        // Out of boundary
                        pt0.X = left;
                    }

                    pt1.X = ptBase.X + halfTip;
                    if (pt1.X >= right)
                    {
                        // Out of boundary
                        pt1.X = right;
                    }

                    pt0.Y = side == BoxSide.Top ? rBox.Top : rBox.Bottom;
                    pt1.Y = pt0.Y;

                    break;
            }
        }

        /// <summary>
        /// Gets the starting point on box.
        /// </summary>
        /// <param name="rect">The rect.</param>
        /// <param name="ptTip">The tip.</param>
        /// <param name="ptBase">The pt base.</param>
        /// <param name="side">The side.</param>
        private void GetStartingPointOnBox(RectangleF rect, PointF ptTip, out PointF ptBase, out BoxSide side)
        {
            CalloutBoxHelper.GetStartingPointOnBox(rect, ptTip.X, ptTip.Y, out ptBase, out side);

            // Get the posistion of the tip base.
            // 2007-01-21
            if (_tipBasePos >= 0)
            {
                switch (side)
                {
                    case BoxSide.Top:
                    case BoxSide.Bottom:
                        ptBase.X = (float)(rect.X + _tipBasePos * rect.Width);

                        break;
                    case BoxSide.Left:
                    case BoxSide.Right:
                        ptBase.Y = (float)(rect.Y + _tipBasePos * rect.Height);

                        break;
                }
            }
        }

        /// <summary>
        /// Determines the size of the tip.
        /// </summary>
        /// <param name="side">The side.</param>
        /// <param name="rBox">The bounding rectangle.</param>
        /// <param name="ptBase">The base point of tip.</param>
        /// <returns>Size of the tip with pixel.</returns>
        protected virtual float DetermineTipSize(RectangleF rBox, BoxSide side, PointF ptBase)
        {
            float sizeTip = (float)CalcPhysicalTipBaseSize(rBox, side, _sizeTipBase);

            float wMax;

            switch (side)
            {
                case BoxSide.Top:
                case BoxSide.Bottom:
                    wMax = rBox.Width;
                    break;
                default:
                    wMax = rBox.Height;
                    break;
            }

            // The base is never wider than the edge it sits on. Example: a fixed 300 on a top edge
            // 200 wide gives 200.
            if (sizeTip > wMax)
            {
                sizeTip = wMax;
            }

            return sizeTip;
        }

        /// <summary>
        /// Updates tip triangle.
        /// </summary>
        protected virtual void UpdateTipTriangle()
        {
            RectangleF rect = _rect;
            PointF tip = this._ptTip;

            // The triangle exists only for a tip outside a box with positive size. Otherwise it is
            // set to null, so readers of TipTriangle must accept null.
            if (!this.IsPointInBox(rect, tip) && rect.Width > 0 && rect.Height > 0) // normal - tip is outside box
            {
                // Calc tip
                PointF GetPt;
                BoxSide side;

                this.GetStartingPointOnBox(rect, tip, out GetPt, out side); // It also considers that the
                // tip base may not locate at the center.

                // Get size of the base.
                float sizeTip = DetermineTipSize(rect, side, GetPt);

                // Calc the two points
                PointF pt0, pt1;

                CalcBasePoints(GetPt, side, sizeTip, (float)this._cornerRadius, rect, out pt0, out pt1);

                // An existing three-point list is updated in place, so a reference taken from
                // TipTriangle keeps seeing the current points.
                if (this._ptsTipTriangle == null || this._ptsTipTriangle.Count != 3)
                {
                    this._ptsTipTriangle = new List<PointF>();

                    this._ptsTipTriangle.Add(tip);
                    this._ptsTipTriangle.Add(pt0);
                    this._ptsTipTriangle.Add(pt1);
                }
                else
                {
                    this._ptsTipTriangle[0] = tip;
                    this._ptsTipTriangle[1] = pt0;
                    this._ptsTipTriangle[2] = pt1;
                }
            }
            else
            {
                // exception
                this._ptsTipTriangle = null;
            }
        }
        
        /// <summary>
        /// Gets the size of the physical tip base.
        /// </summary>
        /// <param name="rBox">The obj rect.</param>
        /// <param name="side">The side.</param>
        /// <param name="sizeTipBase">The size tip base.</param>
        /// <returns></returns>
        public static double CalcPhysicalTipBaseSize(RectangleF rBox, BoxSide side, double sizeTipBase)
        {
            double sizePixel = 0;

            // Zero or positive means pixels. Negative means a percentage of the edge the base sits
            // on. Example: -20 on a top edge 150 wide gives 30 pixels.
            if (sizeTipBase >= 0)
            {
                sizePixel = sizeTipBase;
            }
            else
            {
                if (side == BoxSide.Top || side == BoxSide.Bottom)
                {
                    sizePixel = (float)((-1 * sizeTipBase / 100.0) * rBox.Width);
                }
                else
                {
                    sizePixel = (float)((-1 * sizeTipBase / 100.0) * rBox.Height);
                }
            }

            return sizePixel;
        }

        /// <summary>
        /// Gets the size of the logical tip base.
        /// </summary>
        /// <param name="rBox">The obj rect.</param>
        /// <param name="side">The side.</param>
        /// <param name="physicalSizeTipBase">Size of the physical tip base.</param>
        /// <returns></returns>
        public static double CalcLogicalTipBaseSize(RectangleF rBox, BoxSide side, double physicalSizeTipBase)
        {
            double sizePercent = 0;

            if (side == BoxSide.Top || side == BoxSide.Bottom)
            {
                if (rBox.Width > 0)
                {
                    // This is the inverse of CalcPhysicalTipBaseSize and returns the
                    // negative-percentage form. Example: 30 pixels on width 150 gives -20. An
                    // empty edge returns 0.
                    sizePercent = (0 - physicalSizeTipBase) / rBox.Width * 100;
                }
            }
            else
            {
                if (rBox.Height > 0)
                {
                    sizePercent = (0 - physicalSizeTipBase) / rBox.Height * 100;
                }
            }

            return sizePercent;
        }

        /// <summary>
        /// Sets the box.
        /// </summary>
        /// <param name="r">The rectangle.</param>
        public virtual void SetBox(RectangleF r)
        {
            // Since it is not boundary based, we neeed not do bounding check here

            this._rect = r;

            this.UpdateTipTriangle();
        }

        /// <summary>
        /// Sets the box.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="top">The top.</param>
        /// <param name="right">The right.</param>
        /// <param name="bottom">The bottom.</param>
        public virtual void SetBox(float left, float top, float right, float bottom)
        {
            // Since it is not boundary based, we neeed not do bounding check here

            UtilGraphic.UpdateRectangle(ref this._rect, left, top, right, bottom, true);

            this.UpdateTipTriangle();
        }

        /// <summary>
        /// Sets the tip
        /// </summary>
        /// <param name="ptTip">The new point of tip.</param>
        public virtual void SetTip(PointF ptTip)
        {
            // Since it is not boundary based, we neeed not do bounding check here

            this._ptTip = ptTip;

            this.UpdateTipTriangle();
        }

        public virtual void SetTip(float x, float y)
        {
            // Since it is not boundary based, we neeed not do bounding check here

            this._ptTip.X = x;
            this._ptTip.Y = y;

            this.UpdateTipTriangle();
        }

        /// <summary>
        /// Sets the tip.
        /// </summary>
        /// <param name="ptTip">The point.</param>
        public virtual void SetTipAndUpdateResource(PointF ptTip)
        {
            this.SetTip(ptTip);

            // Unlike SetTip, this also rebuilds the effect resources, so shadows and masks follow
            // the new tip.
            this.UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// Calcs the tip base points.
        /// </summary>
        public void CalcTipBasePoints(out PointF ptBaseCenter, out PointF ptBaseWidth, out BoxSide side)
        {
            // The base center already includes the _tipBasePos shift from GetStartingPointOnBox;
            // the block below applies the same rule again.
            this.GetStartingPointOnBox(_rect, _ptTip, out ptBaseCenter, out side); // Consider the position influence.

            if (_tipBasePos >= 0)
            {
                switch (side)
                {
                    case BoxSide.Left:
                    case BoxSide.Right:
                        ptBaseCenter.Y = (float)(_rect.Y + _tipBasePos * _rect.Height);
                        break;
                    case BoxSide.Top:
                    case BoxSide.Bottom:
                        ptBaseCenter.X = (float)(_rect.X + _tipBasePos * _rect.Width);
                        break;
                }
            }

            // ptBaseWidth starts at the center and is moved along the edge by half the base width,
            // toward the left or top.
            ptBaseWidth = ptBaseCenter;

            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    // Zero falls into the percentage branch as well and gives no offset.
                    if (_sizeTipBase > 0)
                    {
                        ptBaseWidth.Y = (float)(ptBaseCenter.Y - _sizeTipBase / 2);
                    }
                    else
                    {
                        // Dividing a negative percentage by 200 gives half the base width,
                        // pointing upward. Example: -20 with height 50 moves the point 5 up from
                        // the center.
                        ptBaseWidth.Y = (float)(ptBaseCenter.Y + _sizeTipBase / 200 * _rect.Height);
                    }

                    // The half-width point is kept at or below the box's top edge.
                    if (ptBaseWidth.Y < _rect.Y)
                    {
                        ptBaseWidth.Y = _rect.Y;
                    }

                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    if (_sizeTipBase > 0)
                    {
                        ptBaseWidth.X = (float)(ptBaseCenter.X - _sizeTipBase / 2);
                    }
                    else
                    {
                        ptBaseWidth.X = (float)(ptBaseCenter.X + _sizeTipBase / 200 * _rect.Width);
                    }

                    // The half-width point is kept at or right of the box's left edge.
                    if (ptBaseWidth.X < _rect.X)
                    {
                        ptBaseWidth.X = _rect.X;
                    }

                    break;
            }
        }

        /// <summary>
        /// Draws the shadow of the content.
        /// 2008-09-19
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="r">The rectangle.</param>
        /// <param name="ptTip">The point of tip.</param>
        protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            if (this.IsNecessaryToDrawShadow())
            {
                if (this.IsBlurShadow)
                {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    DrawSolidContentShadow(g, imageSpaceConverter, r, ptTip);
                }
            }
        }

        /// <summary>
        /// Draws the shadow of the content with solid shadow.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="r">The rectangle.</param>
        /// <param name="ptTip">The point of tip.</param>
        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            // Calc corner radius first.
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);

            // Calc the offset
            double xDelta, yDelta;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xDelta, out yDelta);

            // Offset the object
            r.Offset((float)xDelta, (float)yDelta);

            // The tip is offset together with the box so the shadow keeps the same shape as the
            // body.
            UtilGraphic.TranslatePoint(ref ptTip, (float)xDelta, (float)yDelta);

            // Create style setting for shadow
            var settings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            using (GraphicsPath gpPath = ConstructGraphicsPath(r, ptTip, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, gpPath, r, settings);
            }
        }

        /// <summary>
        /// Draws the shape in current image space.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="bodyDrawer">An instance of IShapebodyDrawer.</param>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            // ---------------- convert logical coordinates to view ---------------//

            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            PointF ptCenter = this.Center;

            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

            // The view coordinates are made relative to the converted body center, so the caller's
            // transform rotates or scales about that center. The conversion must happen before
            // this step.
            UtilGraphic.RelateToPoint(ref r, ptCenter);
            UtilGraphic.RelateToPoint(ref pt, ptCenter);

            // -------------------------------------------------------------------//

            // Draw content shadow
            DrawContentShadow(g, imageSpaceConverter, r, pt);

            // Draw content glow
            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, r, pt);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, r, pt, bodyDrawer);
            }
        }

        /// <summary>
        /// Draws the content of the shape.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="r">The bounding rectangle.</param>
        /// <param name="ptTip">The tip.</param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip)
        {
            // Calc corner radius first.
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);

            using (GraphicsPath objGP = ConstructGraphicsPath(r, ptTip, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, objGP, r, _styleSettings);
            }
        }

        /// <summary>
        /// Draws the content of the shape.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="r">The bounding rectangle.</param>
        /// <param name="ptTip">The tip.</param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, IShapeBodyDrawer bodyDrawer)
        {
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);

            using (GraphicsPath objGP = ConstructGraphicsPath(r, ptTip, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, objGP, bodyDrawer);
            }
        }

        /// <summary>
        /// Draws the shape mask.
        /// </summary>
        /// <param name="g">The graphics object.</param>
        /// <param name="imageSpaceConverter">The rendering context object.</param>
        /// <param name="maskType"></param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // Calc corner radius first.
            float cornerRadius = CalculateActualCornerRadius(imageSpaceConverter);

            // ---------------- convert logical coordinates to view ---------------//

            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            // -------------------------------------------------------------------//

            var settings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            // Draw rotated image
            using (GraphicsPath objGP = ConstructGraphicsPath(r, pt, cornerRadius))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, objGP, r, settings);
            }
        }

        protected void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, GraphicsPath path)
        {
            if (path != null)
            {
                using (Brush brush = DrawHelper.CreateBrush(_styleSettings.FillSettings))
                {
                    if (brush != null)
                    {
                        g.FillPath(brush, path);
                    }
                }
            }

            // The embedded image is clipped to the box rectangle, not the callout path, so the tip
            // keeps only the brush fill drawn above.
            using (var setter = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(r)))
            {
                switch (_styleSettings.FillSettings.EmbeddedImage.ImageFillType)
                {
                    case ImageFillType.Stretch:
                        ImageDrawer drawer = _resManager.GetImageDrawer(ImageResourceType.ShapeFill);
                        // A missing drawer skips the stretched image without an error.
                        drawer?.Draw(g, r, _styleSettings.FillSettings.EmbeddedImage.Alpha,
                            _styleSettings.FillSettings.EmbeddedImage.StretchSettings,
                            imageSpaceConverter.ZoomFactor);
                        break;
                    case ImageFillType.Tile:
                        using (Brush brushTile = DrawHelper.CreateTextureBrush(_resManager.GetImage(ImageResourceType.ShapeFill), _styleSettings.FillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
                        {
                            if (brushTile != null)
                            {
                                g.FillRectangle(brushTile, r);
                            }
                        }
                        break;
                }
            }
        }
    }
}
