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
    /// Implementation for the shape category "ShapeCategories.Block".
    /// 
    /// This shape category includes types of "SHAPE_TYPE_ARC" and "SHAPE_TYPE_RECTANGLE" only.
    /// There are two commom behaviors for this category, 
    /// 1: Transform body for Transforming operations, including translate, rotate, scale and flip actions. until child class override.
    /// 2: Draw body first (with or without shadow), draw its content on top.
    /// </summary>
    public abstract class ShapeBlock : Shape
    {
        /// <summary>
        /// The array of points for a polygon in the center coordinates system.
        /// </summary>
        protected List<PointF> _ptsOutline;


        #region Public properties for Additional data

        /// <summary>
        /// Gets or sets a bounding box of Rectangle.
        /// </summary>
        public RectangleF Box
        {
            // Returns the stored box as is; the outline points are only rebuilt on set, so reading
            // has no side effects.
            get { return _rect; }
            set
            {
                // The outline points are derived from _rect, so they are rebuilt on every set to
                // keep OutlinePoints, Extent and CalcLength in step with the box.
                _rect = value;
                this.UpdateOutlinePoints();
            }
        }

        /// <summary>
        /// The extra values to define adjusment handle bounds for the block shapes.
        /// The default value is Constants.DefaultInternalSize.
        /// Valid range is from 0 to 1.
        /// Internal use for the subclass of curved corner connector shape.
        /// </summary>
        public double CXInternal
        {
            get { return _cxInternal; }
            set
            {
                // The raw value is stored first and then clamped in place, so a value such as 1.5
                // is kept as 1 and -0.2 as 0 before the outline is rebuilt.
                _cxInternal = value;
                NormalizeValue(ref _cxInternal);
                // Rebuilt after clamping so the outline never uses an out-of-range adjustment
                // value.
                this.UpdateOutlinePoints();
            }
        }
        /// <summary>
        /// The extra values to define adjusment handle bounds for the block shapes.
        /// The default value is Constants.DefaultInternalSize.
        /// Valid range is from 0 to 1.
        /// Internal use for the subclass of curved corner connector shape.
        /// </summary>
        public double CYInternal
        {
            get { return _cyInternal; }
            set
            {
                // Same order as CXInternal: store, clamp to 0..1, then rebuild the outline from
                // the clamped value.
                _cyInternal = value;
                NormalizeValue(ref _cyInternal);
                this.UpdateOutlinePoints();
            }
        }

        #endregion


        /// <summary>
        /// The array of points in the polygon mode of overall shape body.
        /// </summary>
        public List<PointF> OutlinePoints
        {
            // Returns the live list rather than a copy; callers that change it change this shape's
            // outline until the next UpdateOutlinePoints call.
            get { return _ptsOutline; }
        }

        #region Method of IShape interface

        /// <summary>
        /// Gets the bounding rectangle of shape within external shadow and the line appearance.
        /// </summary>
        public override RectangleF Extent
        {
            get
            {
                // The extent is taken from the outline points, not from _rect, so it follows
                // whatever polygon the subclass builds.
                return UtilGraphic.CalcExtents(this._ptsOutline);
            }
        }

        /// <summary>
        /// Gets or sets a record of rectangle for the body.
        /// </summary>
        public override RectangleF BodyBox
        {
            get
            {
                return _rect;
            }
            set
            {
                // Unlike Box, this setter also refreshes the effect resources, so effects built
                // from the body geometry are redrawn at the new size.
                _rect = value;
                this.UpdateOutlinePoints();
                this.UpdateShapeEffectResource(ShapeSettingsType.All);
            }
        }

        #endregion

        #region Constructors and public methods

        /// <summary>
        /// Constructor initialize the data member.
        /// </summary>
        public ShapeBlock()
            : base()
        {
            // Starts empty; the list object is kept for the life of the shape and refilled in
            // place by ConstructOutlinePoints.
            _ptsOutline = new List<PointF>();
        }

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="rBox">The bounding rectangle of shape.</param>
        public virtual void SetData(RectangleF rBox)
        {
            _rect = rBox;
            this.UpdateOutlinePoints();
        }

        /// <summary>
        /// Sets data.
        /// </summary>
        /// <param name="left">The left of shape's bounding box</param>
        /// <param name="top">The top of shape's bounding box</param>
        /// <param name="right">The right of shape's bounding box</param>
        /// <param name="bottom">The bottom of shape's bounding box</param>
        public virtual void SetData(float left, float top, float right, float bottom)
        {
            // The final true argument is passed through to UpdateRectangle; the outline is rebuilt
            // from the resulting _rect.
            UtilGraphic.UpdateRectangle(ref _rect, left, top, right, bottom, true);
            this.UpdateOutlinePoints();
        }

        /// <summary>
        /// Gets data.
        /// </summary>
        public virtual RectangleF GetData()
        {
            return _rect;
        }

        #endregion


        #region Draw the shape

        /// <summary>
        /// Implementation for the method of draw the shape.
        /// </summary>
        /// <param name="g">The specified graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            this.DrawShape(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Implementation for the method of draw the shape.
        /// </summary>
        /// <param name="g">The specified graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            this.DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Implementation for the method of draw the shape.
        /// </summary>
        /// <param name="g">The specified graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="bodyDrawer">The object which works as the custom drawing for shape body, can be null.</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            // A null graphics object makes the whole draw a no-op, including shadow and glow.
            if (g == null)
                return;

            // A copy is made so that the view-coordinate conversion below never changes the stored
            // _rect.
            RectangleF r = new RectangleF(this._rect.X, this._rect.Y, this._rect.Width, this._rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            // Draw the shadow effect of contents.
            this.DrawContentShadow(g, imageSpaceConverter, r);

            // Draw the glow effect of contents.
            this.DrawContentGlow(g, imageSpaceConverter);

            // Draw the content.
            if (bodyDrawer == null)
            {
                this.DrawContent(g, imageSpaceConverter, r);
            }
            else
            {
                this.DrawContent(g, imageSpaceConverter, r, bodyDrawer);
            }
        }

        /// <summary>
        /// Implementation for the method of draw the shape.
        /// </summary>
        /// <param name="g">The specified graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="bodyDrawer">The object which works as the custom drawing for shape body, can be null.</param>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            // Copied for the same reason as in DrawShape: conversion must not touch the stored
            // _rect.
            RectangleF r = new RectangleF(this._rect.X, this._rect.Y, this._rect.Width, this._rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            // relate shape from center/view coordinate
            UtilGraphic.RelateToPoint(ref r, pt);
            // The negated center is the shift applied to the outline points, so they land in the
            // same center-relative space as r.
            double xOffSet = 0 - pt.X;
            // For example, a center at (120, 80) gives offsets of (-120, -80).
            double yOffSet = 0 - pt.Y;

            // Draw the shadow effect of contents.
            this.DrawContentShadowWithTransformation(g, imageSpaceConverter, r, xOffSet, yOffSet);

            // Draw the glow effect of contents.
            this.DrawContentGlow(g, imageSpaceConverter);

            // Draw the content.
            if (bodyDrawer == null)
            {
                // r is already center-relative here, so only the points need the offset.
                this.DrawContentWithTransformation(g, imageSpaceConverter, r, xOffSet, yOffSet);
            }
            else
            {
                this.DrawContentWithTransformation(g, imageSpaceConverter, r, bodyDrawer, xOffSet, yOffSet);
            }
        }

        /// <summary>
        /// Moves the shape with specified distance/offset.
        /// </summary>
        /// <param name="xDelta">The distance for X coordinate.</param>
        /// <param name="yDelta">The distance for Y coordinate.</param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Only the box origin moves; width and height stay the same, and the outline is then
            // rebuilt from the moved box.
            _rect.X += xDelta;
            _rect.Y += yDelta;
            this.UpdateOutlinePoints();
        }

        /// <summary>
        /// Implementation for the method of DrawShapeMask
        /// Draws a mask based on the shape of the shape, use the same style specified by the StampType property.
        /// </summary>
        /// <param name="g">The specified graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="maskType">The type of mask.</param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // Copied so the stored box is left in image coordinates.
            RectangleF r = new RectangleF(this._rect.X, this._rect.Y, this._rect.Width, this._rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);

            // The mask is drawn with style settings derived from the shape's own style for the
            // given mask type, so it follows the same outline as the body.
            StyleSettings style = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            this.DrawPolygonContent(g, imageSpaceConverter, style, r, ptsTransformed);
        }

        /// <summary>
        /// Implementation for CalcLength.
        /// Gets length.
        /// </summary>
        public override LengthMeasurement CalcLength()
        {
            // The two true flags go to the helper along with the outline; the result measures the
            // polygon formed by _ptsOutline.
            return LengthMeasurementHelper.CalcLengthForLines(_ptsOutline, true, true);
        }

        /// <summary>
        /// Updates round corner points.
        /// </summary>
        public override void UpdateRoundCornerPoints()
        {
            // Round corners are computed from the current outline, so this must run after each
            // outline rebuild, as UpdateOutlinePoints does.
            _roundConersManager.UpdatePoints(_ptsOutline, _styleSettings.EffectSettings.RoundCorners, true);
        }

        #endregion

        #region Common interfaces for block shape

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // Points are converted fresh on each draw, so zoom changes are picked up without
            // caching.
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);

            this.DrawPolygonContent(g, imageSpaceConverter, r, ptsTransformed);
        }
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer)
        {
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);

            // With a custom drawer the rectangle r is not used; the drawer paints the body and the
            // polygon limits it.
            this.DrawPolygonContent(g, imageSpaceConverter, ptsTransformed, bodyDrawer);
        }
        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            double xOffset, double yOffset)
        {
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);
            // Same center offset as r received in DrawShapeWithTransformation, so points and
            // rectangle stay aligned.
            UtilGraphic.TranslatePoints(ptsTransformed, (float)xOffset, (float)yOffset);

            this.DrawPolygonContent(g, imageSpaceConverter, r, ptsTransformed);
        }
        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            IShapeBodyDrawer bodyDrawer, double xOffset, double yOffset)
        {
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);
            UtilGraphic.TranslatePoints(ptsTransformed, (float)xOffset, (float)yOffset);

            this.DrawPolygonContent(g, imageSpaceConverter, ptsTransformed, bodyDrawer);
        }

        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            // A polygon needs at least two points to give a clip region, so a null, empty or
            // single-point list draws no text.
            if (!this.IsNecessaryToDrawBlockText() || pts == null || pts.Length <= 1)
                return;
            using (GraphicsPath gp = new GraphicsPath())
            {
                // The existing clip is saved here and put back in finally, so the clipping below
                // never outlives this call even if drawing throws.
                Region regOld = g.Clip;

                try
                {
                    gp.AddPolygon(pts);
                    // The text is clipped first to the polygon itself...
                    g.SetClip(gp);

                    RectangleF rt = UtilGraphic.CalcExtents(pts);
                    this.UpdateRectangleWithMargin(ref rt, imageSpaceConverter);
                    // ...and then intersected with the margin-reduced extent, so text stays inside
                    // both the shape and its margins.
                    g.SetClip(rt, CombineMode.Intersect);

                    this.DrawBlockText(g, imageSpaceConverter, rt);
                }
                finally
                {
                    g.Clip = regOld;
                }
            }
        }

        #region Shadow effect

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (this.IsNecessaryToDrawShadow())
            {
                // A blur shadow is drawn from shared effect resources and does not use r; only a
                // solid shadow is drawn from geometry here.
                if (this.IsBlurShadow)
                {
                    this.DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    this.DrawSolidContentShadow(g, imageSpaceConverter, r);
                }
            }
        }
        private void DrawContentShadowWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            double xOffset, double yOffset)
        {
            if (this.IsNecessaryToDrawShadow())
            {
                if (this.IsBlurShadow)
                {
                    // A blur shadow takes no center offset here; only the solid branch gets the
                    // offsets.
                    this.DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    this.DrawSolidContentShadowWithTransformation(g, imageSpaceConverter, r, xOffset, yOffset);
                }
            }
        }
        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            double xOffset, yOffset;
            // The shadow offset is in view units, so it is applied after the rectangle and points
            // are in view coordinates.
            this.CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);

            // r is a by-value copy, so offsetting it does not move the caller's rectangle.
            r.Offset((float)xOffset, (float)yOffset);
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);
            UtilGraphic.TranslatePoints(ptsTransformed, (float)xOffset, (float)yOffset);

            this.DrawPolygonContentSolidShadow(g, imageSpaceConverter, r, ptsTransformed);
        }
        private void DrawSolidContentShadowWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            double xOffset, double yOffset)
        {
            double shadowXOffset, shadowYOffset;
            this.CalcShadowOffsetInViewCooord(imageSpaceConverter, out shadowXOffset, out shadowYOffset);
            // The shadow offset and the center offset are summed, so one translation both moves
            // the points to be center-relative and shifts them by the shadow. For example, a
            // shadow of (5, 5) and a center offset of (-120, -80) give (-115, -75).
            shadowXOffset += xOffset;
            shadowYOffset += yOffset;

            // r is already center-relative from the caller, so only the shadow offset is applied
            // to it while the points also take the center offset.
            r.Offset((float)(shadowXOffset - xOffset), (float)(shadowYOffset - yOffset));
            List<PointF> ptsTransformed = this.GetOutlinePointsInViewCoord(imageSpaceConverter);
            UtilGraphic.TranslatePoints(ptsTransformed, (float)shadowXOffset, (float)shadowYOffset);

            this.DrawPolygonContentSolidShadow(g, imageSpaceConverter, r, ptsTransformed);
        }

        #region Retrieve points

        private List<PointF> GetDrawingPoints(double zoomFactor)
        {
            List<PointF> lstDrawingPoints = null;
            // Without round corners, or with no usable zoom (for example when no converter is
            // given and zoom is 0), the plain outline is used.
            if (!this.HasRoundCorners || zoomFactor <= 0)
            {
                // Returns the internal list itself, not a copy; callers must not change it in
                // place.
                return _ptsOutline;
            }
            else
            {
                // Round-corner points depend on the zoom factor, so they are fetched per draw for
                // the current zoom.
                lstDrawingPoints = this._roundConersManager.GetPoints(zoomFactor);
                return lstDrawingPoints;
            }
        }

        #endregion

        #endregion
        #endregion

        #region Default implementation for the custom body shape

        /// <summary>
        /// Updates the polygon points for outline shape.
        /// </summary>
        protected virtual void UpdateOutlinePoints()
        {
            // The outline is rebuilt before the round corners, because the corners are computed
            // from the new outline points.
            this.ConstructOutlinePoints(_rect, _ptsOutline);
            this.UpdateRoundCornerPoints();
        }

        /// <summary>
        /// Constructs points for the polygon mode of external shape.
        /// </summary>
        /// <param name="r"></param>
        /// <param name="pts"></param>
        protected virtual void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
        }

        /// <summary>
        /// Gets transformed points.
        /// </summary>
        /// <param name="imageSpaceConverter"></param>
        /// <returns></returns>
        protected virtual List<PointF> GetOutlinePointsInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            // A null converter gives a zoom of 0, which makes GetDrawingPoints skip round corners.
            double zoomFactor = imageSpaceConverter != null ? imageSpaceConverter.ZoomFactor : 0;
            List<PointF> ptsOriginal = this.GetDrawingPoints(zoomFactor);
            List<PointF> ptsTransformed = null;
            if (ptsOriginal != null)
            {
                // Conversion writes a separate output list, so callers may translate the result
                // without changing the stored outline.
                CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, ptsOriginal, out ptsTransformed);
            }
            // Null when there are no drawing points; DrawTextBlock-style callers must handle a
            // null list.
            return ptsTransformed;
        }


        #region The properties for the adjustment values

        /// <summary>
        /// The extra values to define adjusment handle bounds for the block shapes.
        /// The default value is Constants.DefaultInternalSize.
        /// Valid range is from 0 to 1.
        /// Internal use for the subclass of curved corner connector shape.
        /// </summary>
        protected double _cxInternal = Constants.DefaultInternalSize;

        /// <summary>
        /// The extra values to define adjusment handle bounds for the block shapes.
        /// The default value is Constants.DefaultInternalSize.
        /// Valid range is from 0 to 1.
        /// Internal use for the subclass of curved corner connector shape.
        /// </summary>
        protected double _cyInternal = Constants.DefaultInternalSize;
        #endregion


        /// <summary>
        /// Normalizes the specified value to the valid range from 0 to 1.
        /// </summary>
        /// <param name="value">value to be normalized.</param>
        protected virtual void NormalizeValue(ref double value)
        {
            // A value of exactly 1 is also set to 1 here, so the valid range 0..1 is inclusive at
            // both ends.
            if (value < 0)
                value = 0;
            if (value >= 1)
                value = 1;
        }

        #endregion
    }
}
