/*
 * Abstract base for shapes whose outline is a list of points computed from the bounding rectangle
 * `_rect` by the overridable `ConstructOutlinePoints`. Every geometry setter and `TranslateShape`
 * calls `UpdateOutlinePoints`, which rebuilds `_ptsOutline`, then the round-corner points, then
 * the effect resources. Drawing takes the outline (or the round-corner points when enabled and the
 * zoom is positive) and converts a copy to view coordinates. It then draws the shadow, glow, body
 * fill or supplied body drawer, text and border in that order. Length and area are measured on a
 * fresh outline built from `_rect`, so rounded corners do not affect them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// this is the base shape for many polygon-based shapes such as ellipse, regular polygon, star, etc
    /// </summary>
    public abstract class ShapeRegularPolygon : Shape
    {
        /// <summary>
        /// Also serves as the upper bound in `ConstrainXStartPosition`, so the stored start
        /// position stays within [0, 0.5].
        /// </summary>
        public const double DefaultXStartPosition = 0.5;
        protected double _xStartPosition = 0.5;

        /// <summary>
        /// Cached outline in image coordinates, refilled in place. `OutlinePoints` returns this
        /// same list instance, so holders of it see later rebuilds.
        /// </summary>
        protected List<PointF> _ptsOutline;

        //////////////////////////Data
        public RectangleF Box
        {
            get { return _rect; }
            // Same behaviour as the `Extent` setter: the new box is stored and the outline rebuilt
            // from it.
            set
            {
                _rect = value;
                UpdateOutlinePoints();
            }
        }

       

        public List<PointF> OutlinePoints
        {
            get { return _ptsOutline; }
        }

        public double XStartPosition
        {
            get { return _xStartPosition; }
            set
            {
                _xStartPosition = value;
                // The value is clamped before the rebuild so subclasses construct points from a
                // value in range.
                ConstrainXStartPosition();
                UpdateOutlinePoints();
            }
        }

        public override RectangleF BodyBox
        {
            get { return base.BodyBox; }
            set
            {
                base.BodyBox = value;
                // The outline is rebuilt after the base setter so the points follow the new body
                // box.
                UpdateOutlinePoints();
            }
        }

        public override RectangleF Extent
        {
            get { return _rect; }
            set
            {
                _rect = value;
                UpdateOutlinePoints();
            }
        }

       public ShapeRegularPolygon()
            : base()
        {
            _xStartPosition = DefaultXStartPosition;
            this._type = (int)ShapeType.Polygon;
            // Starts empty and is only filled when a geometry change calls `UpdateOutlinePoints`.
            this._ptsOutline = new List<PointF>();
        }
        #region Accessing data

        public virtual void SetData(float left, float top, float right, float bottom)
        {
            UtilGraphic.UpdateRectangle(ref _rect, left, top, right, bottom, true);
            // The outline is rebuilt from the updated `_rect`.
            UpdateOutlinePoints();
        }

        public void SetBox(RectangleF r)
        {
            // Routed through `Extent` so the outline is rebuilt.
            this.Extent = r;
        }

        public void SetBox(float left, float top, float right, float bottom)
        {
            // The edges are converted to a size. For example, left 10, right 40, top 5 and bottom
            // 25 give a 30 by 20 box at (10, 5).
            this.Extent = new RectangleF(left, top, right - left, bottom - top);
        }

        public virtual RectangleF GetData()
        {
            return _rect;
        }
        #endregion

        /// <summary>
        /// This is actual dratw call
        /// in view coordinate
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // A null body drawer selects the fill path driven by the shape's own style settings.
            DrawShape(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            RectangleF r = _rect;

            // The points are already in view coordinates. A null array, or one with fewer than two
            // points, draws nothing at all.
            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            {
                if (pts != null)
                {
                    if (pts.Length > 1)
                    {
                        // The shadow goes first so the body painted after it covers it.
                        DrawContentShadow(g, imageSpaceConverter, pts);

                        DrawContentGlow(g, imageSpaceConverter);

                        if (bodyDrawer == null)
                        {
                            DrawContent(g, imageSpaceConverter, pts);
                        }
                        else
                        {
                            DrawContent(g, imageSpaceConverter, pts, bodyDrawer);
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// we first transform the points based on the view coordinate
        /// then translate all such points based on the center before drawing
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            RectangleF r = _rect;

            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            PointF p = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref p);
            // The points are shifted to be relative to the view-space centre, matching a graphics
            // context whose origin has been moved to that centre.
            UtilGraphic.RelateToPoint(pts, p);
            {
                DrawContentShadow(g, imageSpaceConverter, pts);

                DrawContentGlow(g, imageSpaceConverter);

                if (bodyDrawer == null)
                {
                    DrawContent(g, imageSpaceConverter, pts);
                }
                else
                {
                    DrawContent(g, imageSpaceConverter, pts, bodyDrawer);
                }
            }
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Only the box moves. The outline is then recomputed from the moved box, not shifted
            // point by point.
            _rect.X += xDelta;
            _rect.Y += yDelta;

            UpdateOutlinePoints();
        }

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            if (g == null)
                return;

            // fill the part
            RectangleF r = _rect;
            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);

            // Mask drawing reuses the normal fill, text and border routine, but with settings
            // derived for the requested mask type.
            StyleSettings settings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings,maskType);

            DrawContent(g, imageSpaceConverter, pts, settings);
        }

        public override LengthMeasurement CalcLength()
        {
            List<PointF> pts = new List<PointF>();
            // A fresh list is built so that measuring neither reads the rounded drawing points nor
            // disturbs the cached outline.
            this.ConstructOutlinePoints(_rect, pts);
            return LengthMeasurementHelper.CalcLengthForLines(pts, true, true);
        }

        public override double CalcArea()
        {
            List<PointF> pts = new List<PointF>();
            this.ConstructOutlinePoints(_rect, pts);
            return AreaMeasurementHelper.CalcAreaForPolygon(pts);
        }

        public override void UpdateRoundCornerPoints()
        {
            // This works from `_ptsOutline`, so it must run after the outline has been rebuilt.
            _roundConersManager.UpdatePoints(_ptsOutline, _styleSettings.EffectSettings.RoundCorners, true);
        }
        #region protected helper functions

        protected void UpdateOutlinePoints()
        {
            // Order matters: the outline first, then the round corners derived from it, then the
            // effect resources that depend on the final shape.
            this.ConstructOutlinePoints(_rect, _ptsOutline);
            UpdateRoundCornerPoints();
            this.UpdateShapeEffectResource(ShapeSettingsType.All);
        }
        #endregion

        #region fill body and draw outline of polygon
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            DrawContent(g, imageSpaceConverter, pts, _styleSettings);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, StyleSettings styleSettings)
        {
            if (pts == null || pts.Length <= 1)
                return;

            // Fill types other than these four paint no body, but the text and border below are
            // still drawn.
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    //automatically calculate the extents of path
                    RectangleF r1 = UtilGraphic.CalcExtents(pts);
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r1))
                    {
                        if (br != null)
                        {
                            g.FillPolygon(br, pts);
                        }
                    }
                    break;
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, pts);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, pts);
                    break;
            }
            // draw text
            DrawTextBlock(g, imageSpaceConverter, pts);

            // draw border
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, pts);
        }

        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, IShapeBodyDrawer bodyDrawer)
        {
            // The body drawer is clipped to the polygon path. The border is drawn after the clip
            // is released, so it is not cut off.
            using (AutoClipRegionSetter ap = new AutoClipRegionSetter(g, DrawHelper.CreatePolygonPath(pts)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            // draw border
            ShapeHelper.DrawPolygon(g, imageSpaceConverter, bodyDrawer.LineSettings, pts);
        }

        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            // Text is skipped when the shape does not need it or the outline has fewer than two
            // points.
            if (!(this.IsNecessaryToDrawBlockText() && pts != null && pts.Length > 1))
                return;

            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // The caller's clip is saved and restored in `finally`, so both `SetClip` calls
                // below are temporary.
                Region r0 = g.Clip;
                try
                {
                    path.AddPolygon(pts);
                    g.SetClip(path);

                    // we draw the text box in the bounding box of the triangle
                    RectangleF r = UtilGraphic.CalcExtents(pts);
                    UpdateRectangleWithMargin(ref r, imageSpaceConverter);
                    // Text is laid out in the margin-adjusted bounding rectangle but clipped to
                    // the intersection of that rectangle and the polygon.
                    g.SetClip(r, CombineMode.Intersect);
                    DrawBlockText(g, imageSpaceConverter, r);
                }
                finally
                {
                    g.Clip = r0;
                }
            }
        }

        #endregion
        #region rounded corners for outline points

        private List<PointF> GetDrawingPoints(double zoomFactor)
        {
            List<PointF> pts = null;
            // A null converter gives a zoom of 0, which always selects the raw outline even when
            // round corners are enabled.
            if (HasRoundCorners && zoomFactor > 0)
            {
                return _roundConersManager.GetPoints(zoomFactor);
            }
            else
                return _ptsOutline;
        }

        #endregion
        #region helper functions
        /// <summary>
        /// constrain the _xStartPosition
        /// </summary>
        protected virtual void ConstrainXStartPosition()
        { 
            // Out-of-range values are pulled back into range: -0.2 becomes 0 and 0.8 becomes 0.5.
            if (_xStartPosition < 0)
            {
                _xStartPosition = 0;
            }
            if (_xStartPosition > ShapeRegularPolygon.DefaultXStartPosition)
            {
                _xStartPosition = ShapeRegularPolygon.DefaultXStartPosition;
            }
        }
        /// <summary>
        /// //construct pts based on rFull
        /// noet: we DO not do any SCALING!!
        /// </summary>
        /// <param name="r"></param>
        /// <param name="pts"></param>
        protected virtual void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
        }

        protected virtual PointF[] GetOutlinePointsInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            double zoomFactor = imageSpaceConverter == null ? 0.0 : imageSpaceConverter.ZoomFactor;
            List<PointF> lstPts = GetDrawingPoints(zoomFactor);
            // `ToArray` gives a separate array, so converting to view coordinates never changes
            // the cached outline or round-corner points.
            PointF[] pts = lstPts == null ? null : lstPts.ToArray();
            CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, pts);
            return pts;
        }

        #endregion

        #region shadows

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            if (IsNecessaryToDrawShadow())
            {
                // Blurred shadows are drawn without the point array; solid shadows reuse the
                // outline.
                if (IsBlurShadow)
                {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    DrawSolidContentShadow(g, imageSpaceConverter, pts);
                }
            }
        }

        /// <summary>
        /// the default shadow contains a solido color
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            if (pts != null)
            {
                double tx, ty;
                CalcShadowOffsetInViewCooord(imageSpaceConverter, out tx, out ty);
                
                // The copy is shifted so the caller's array, still needed for the body, keeps its
                // positions.
                PointF[] ptsShadow = (PointF[])pts.Clone();
                UtilGraphic.TranslatePoints(ptsShadow, (float)tx, (float)ty);

                StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
                // The shadow passes through the same fill, text and border routine as the body,
                // using derived shadow settings.
                DrawContent(g, imageSpaceConverter, ptsShadow, shadowStyleSettings);
            }

        }

        #endregion
    }
}
