using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// This class implements the shape with the block shape type of Arc.
    /// </summary>
    public class ShapeBlockArc : ShapeRectangle
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the beginning angle of the arc.
        /// The vertical top position is zero degree as 0 , and measured clockwise from it.
        /// </summary>
        public double StartAngle
        {
            get { return _angleStart; }
            set 
            {
                // Stored first and then clamped in place; the outline is not rebuilt here, so the
                // arc geometry comes from the angle fields at draw time.
                _angleStart = value;
                UtilValueRange.ClampAngle(ref _angleStart); 
            }
        }
        /// <summary>
        /// Gets or sets the sweep angle of the arc from the vertical top position, measured clockwise from.
        /// </summary>
        public double SweepAngle
        {
            get { return _angleSweep; }
            // The sweep is clamped to a non-negative degree value before it is stored.
            set { _angleSweep = UtilValueRange.ClampToPositiveDegree(value); }
        }

        /// <summary>
        /// Adjust the size of the inner arc within the outer arc, from the center of outer arc.
        /// </summary>
        public double InnerArcSizeFactor
        {
            get { return _innerArcSizeFactor; }
            set 
            {
                // The factor is clamped to 0..1. At 0 the arc closes with a line to the center,
                // which gives a pie shape.
                _innerArcSizeFactor = value;
                UtilValueRange.ClampDouble(ref _innerArcSizeFactor, 0, 1);
            }
        }

        /// <summary>
        /// Gets the bounding rectangle of the inner arc.
        /// </summary>
        public System.Drawing.RectangleF InnerArcBox
        {
            // The inner box is the body box scaled by the factor; a factor of 0.5 on a 100 by 60
            // box gives 50 by 30.
            get { return UtilGraphic.ScaleRectangle(this.BodyBox, _innerArcSizeFactor); }
        }


        #endregion

        #region Data members

        /// <summary>
        /// The beginning angle of the arc.
        /// The vertical top position is zero degree as 0 , and measured clockwise from it.
        /// </summary>
        protected double _angleStart = Constants.DefaultBlockArcStartAngle;

        /// <summary>
        /// The sweep angle of the arc from the vertical top position, measured clockwise from.
        /// </summary>
        protected double _angleSweep = Constants.DefaultBlockArcSweepAngle;

        /// <summary>
        /// Default factor of adjusting the size of inner arc.
        /// </summary>
        protected double _innerArcSizeFactor = Constants.DefaultInnerArcSizeFactor;

        #endregion


        #region Constrcutors and public methods

        /// <summary>
        /// Default constructor initializes the data members.
        /// </summary>
        public ShapeBlockArc()
            : base()
        {
            // The base constructor sets its own type id, so this line must run after it to mark
            // the shape as a block arc.
            _type = (int)ShapeType.BlockArc;
        }

        /// <summary>
        /// Updates the specified block arc data into this shape.
        /// Style and visual effect will NOT be updated.
        /// </summary>
        /// <param name="data">Combined data structure for shape.</param>
        public void UpdateShapeData(BlockArcData data)
        {
            if (data != null)
            {
                // Set through the properties so every value is clamped on the way in; effect
                // resources are not refreshed here, unlike SetBlockArcData.
                this.StartAngle = data.StartAngle;
                this.SweepAngle = data.SweepAngle;
                this.InnerArcSizeFactor = data.InnerArcSizeFactor;
            }
        }


        /// <summary>
        /// Gets the shape data.
        /// </summary>
        /// <param name="data">Combined data structure for shape.</param>
        public void GetShapeData(BlockArcData data)
        {
            if (data != null)
            {
                data.StartAngle = this.StartAngle;
                data.SweepAngle = this.SweepAngle;
                data.InnerArcSizeFactor = this.InnerArcSizeFactor;
            }
        }

        /// <summary>
        /// Sets the data for the block arc shape.
        /// </summary>
        /// <param name="startAngle">start angle</param>
        /// <param name="sweepAngle">sweep angle</param>
        /// <param name="innerArcSizeFactor">inner arc size factor</param>
        public void SetBlockArcData(double startAngle, double sweepAngle, double innerArcSizeFactor)
        {
            this.StartAngle = startAngle;
            this.SweepAngle = sweepAngle;
            this.InnerArcSizeFactor = innerArcSizeFactor;
            // Effect resources are refreshed once, after all three values are set, so they are
            // built from the final geometry.
            this.UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// Flips the type of flip result.
        /// </summary>
        /// <param name="flip">The type of flip result.</param>
        public override void FlipShape(FlipResult flip)
        {
            // Horizontal and vertical flips mirror the arc's end angle, which becomes the new
            // start; the sweep is kept. For example, start 30 with sweep 60 gives an end of 90,
            // which is then flipped.
            double endAngle = this._angleStart + this._angleSweep;
            switch (flip)
            {
                case FlipResult.FlipX:
                    // The field is written directly, so the property clamp is skipped and the
                    // helper's result is stored as is.
                    _angleStart = UtilFlip.HorizontalFlipAngle(endAngle);
                    this.UpdateShapeEffectResource(ShapeSettingsType.All);
                    break;
                case FlipResult.FlipY:
                    _angleStart = UtilFlip.VerticalFlipAngle(endAngle);
                    this.UpdateShapeEffectResource(ShapeSettingsType.All);
                    break;
                case FlipResult.FlipXY:
                    // XYFlip uses the start angle rather than the end angle.
                    _angleStart = UtilFlip.XYFlipAngle(_angleStart);
                    this.UpdateShapeEffectResource(ShapeSettingsType.All);
                    break;
                default:
                    // Any other flip value changes nothing; in release builds the assert is
                    // removed and the call has no effect.
                    Debug.Assert(false, "FlipResult.None: Unexpected.");
                    break;
            }
        }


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
            if (g == null)
                return;

            // Copied so the stored box stays in image coordinates.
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

            RectangleF r = new RectangleF(this._rect.X, this._rect.Y, this._rect.Width, this._rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF pt = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);

            // relate shape from center/view coordinate
            UtilGraphic.RelateToPoint(ref r, pt);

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
        /// Creates a GraphicsPath object which contains the geometry of this shape.
        /// It is used drawing shape content, which is fill and border.
        /// </summary>
        /// <param name="r">The body bounding rectangle.</param>
        /// <returns>A GraphicsPath object.</returns>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // Same path as the one used for drawing, so effects and hit geometry match the
            // rendered arc.
            return ShapeBlockArc.ConstructBlockArcPath(r, _angleStart, _angleSweep, _innerArcSizeFactor);
        }

        /// <summary>
        /// Implementation for the method of DrawShapeMask
        /// Draws a stamp based on the shape of the shape, use the same style specified by the StampType property.
        /// </summary>
        /// <param name="g">The specified graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="maskType">The type of mask.</param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // The mask style is derived from the shape's own style for the mask type and drawn
            // along the same arc path.
            StyleSettings style = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            // RectangleF is a value type, so this is a copy and the stored box is not converted.
            RectangleF r = this._rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            this.DrawContent(g, imageSpaceConverter, r, style);
        }

        /// <summary>
        /// Implementation for the method of Clone the current shape.
        /// </summary>
        /// <returns>A clone of shape.</returns>
        public override Object Clone()
        {
            ShapeBlockArc shape = new ShapeBlockArc();
            // The box is set first; the angle and factor are then set through the properties, so
            // their values are clamped again on the clone.
            shape.SetData(this._rect);
            shape.StartAngle = this._angleStart;
            shape.SweepAngle = this._angleSweep;
            shape.InnerArcSizeFactor = this._innerArcSizeFactor;

            // Common data is copied after the geometry, so the shared style and effect data come
            // last.
            shape.CopyCommonDataFrom(this);

            return shape;
        }

        /// <summary>
        /// Clone a shape without copying the effect resources, just only share it.
        /// This is used for sharing the effect resources for the performance, since the effect is readonly.
        /// </summary>
        /// <returns>A clone of shape.</returns>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeBlockArc shape = new ShapeBlockArc();
            shape.SetData(this._rect);
            shape.StartAngle = this._angleStart;
            shape.SweepAngle = this._angleSweep;
            shape.InnerArcSizeFactor = this._innerArcSizeFactor;

            // Effect resources are shared with the source instead of copied, so both shapes hold
            // the same effect objects.
            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }

        #endregion

        #endregion

        #region Draw the shape

        /// <summary>
        /// Draws the content of the shape.
        /// The coordinates of the points in this shape object are in the View coordinate-system.
        /// </summary>
        /// <param name="g">The specified Graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="r">The bounding rectangle of shape body.</param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // The normal draw uses the shape's own style; shadow and mask calls pass a derived
            // style to the overload below.
            this.DrawContent(g, imageSpaceConverter, r, this._styleSettings);
        }

        /// <summary>
        /// Draws the content of the shape.
        /// The coordinates of the points in this shape object are in the View coordinate-system.
        /// </summary>
        /// <param name="g">The specified Graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="r">The bounding rectangle of shape body.</param>
        /// <param name="styleSettings">The specified style settings.</param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            // ConstructBlockArcPath returns an empty path when both sides are zero or less.
            using (GraphicsPath path = ShapeBlockArc.ConstructBlockArcPath(r, _angleStart, _angleSweep, _innerArcSizeFactor))
            {
                // The fill type is read from the style passed in, which also builds the brush, so a
                // shadow style that turns an image fill into a color is painted as a color.
                switch (styleSettings.FillSettings.FillType)
                {
                    case FillType.Color:
                    case FillType.Gradient:
                        // The gradient brush is sized to r, so the gradient spans the full ellipse
                        // box and not just the arc band.
                        using (Brush b = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                        {
                            if (b != null)
                            {
                                g.FillPath(b, path);
                            }
                        }
                        break;
                    case FillType.Image:
                        this.FillImageContent(g, imageSpaceConverter, path, r);
                        break;
                    case FillType.CurrentImage:
                        this.FillCurrentImageContent(g, imageSpaceConverter, path, r);
                        break;
                }

                // Draw the text.
                this.DrawTextBlock(g, imageSpaceConverter, r, path);

                #region Draw the border

                // Null unless the line style needs a flattened path; the helper then draws from
                // the path itself.
                List<PointF> ptsFlattened = this.ConstructOutlinePathPoints(r, styleSettings.LineSettings);

                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, path, ptsFlattened, true);
                #endregion
            }
        }

        /// <summary>
        /// Draws the content of the shape.
        /// The coordinates of the points in this shape object are in the View coordinate-system.
        /// </summary>
        /// <param name="g">The specified Graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="r">The bounding rectangle of shape body.</param>
        /// <param name="bodyDrawer">The object which works as the custom drawing for shape body, can be null.</param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer)
        {
            if (bodyDrawer == null)
                return;

            // Draw shape body.
            using (GraphicsPath path = ShapeBlockArc.ConstructBlockArcPath(r, _angleStart, _angleSweep, _innerArcSizeFactor))
            using (AutoClipRegionSetter setter 
                = new AutoClipRegionSetter(g, path))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            // Draw border.
            using (GraphicsPath path = ShapeBlockArc.ConstructBlockArcPath(r, _angleStart, _angleSweep, _innerArcSizeFactor))
            {
                // The border uses the drawer's line settings, not the shape's.
                List<PointF> ptsFlattened = this.ConstructOutlinePathPoints(r, bodyDrawer.LineSettings);

                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, path, ptsFlattened, true);
            }
        }

        /// <summary>
        /// Draw the border of shape.
        /// </summary>
        /// <param name="g">The graphic object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="rBox">Bounding box of shape.</param>
        protected virtual void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox)
        {
            this.DrawBorder(g, imageSpaceConverter, rBox, _styleSettings.LineSettings);
        }

        /// <summary>
        /// Draw the border of shape.
        /// </summary>
        /// <param name="g">The graphic object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="rBox">Bounding box of shape.</param>
        /// <param name="lineSettings">line settings</param>
        protected virtual void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox, OutlineSettings lineSettings)
        {
            using (GraphicsPath path = ShapeBlockArc.ConstructBlockArcPath(rBox, _angleStart, _angleSweep, _innerArcSizeFactor))
            {
                List<PointF> ptsFlattened = this.ConstructOutlinePathPoints(rBox, lineSettings);

                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, lineSettings, path, ptsFlattened, true);
            }
        }

        #region Shadow effect

        /// <summary>
        /// Draws the shadow of content.
        /// The coordinates of the points in this shape object are in the View coordinate-system.
        /// </summary>
        /// <param name="g">The specified Graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="r">The geometry rectangle of shape body.</param>
        protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (this.IsNecessaryToDrawShadow())
            {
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

        /// <summary>
        /// Draws solid Content Shadow.
        /// The coordinates of the points in this shape object are in the View coordinate-system.
        /// </summary>
        /// <param name="g">The specified Graphics object.</param>
        /// <param name="imageSpaceConverter">Converter between the viewing image space and the original image space.</param>
        /// <param name="r">The geometry rectangle of shape body.</param>
        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            double xShadowOffset, yShadowOffset;
            this.CalcShadowOffsetInViewCooord(imageSpaceConverter, out xShadowOffset, out yShadowOffset);
            // Only the rectangle moves; the arc path is rebuilt from the moved r, so the shadow
            // has the same shape as the body.
            r.Offset((float)xShadowOffset, (float)yShadowOffset);

            // Get shadow style settings
            StyleSettings style = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            this.DrawContent(g, imageSpaceConverter, r, style);
        }

        /// <summary>
        /// Constructs points of outline path with specified line settings.
        /// The coordinates of the points in this shape object are in the View coordinate-system.
        /// </summary>
        /// <param name="r">The bounding rectangle of shape.</param>
        /// <param name="settings">The outline settings</param>
        /// <returns>The list of points</returns>
        protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
        {
            // Flattened points are only built for line styles that need them; otherwise null tells
            // the caller to stroke the path directly.
            if (!LineStyleHelper.NeedFlattenGraphicsPath(settings))
                return null;

            return ShapeBlockArc.ConstructBlockArcPathPoints(r, _angleStart, _angleSweep, _innerArcSizeFactor);
        }
        #endregion
        #endregion



        #region Static method for creating Graphics path for this shape

        /// <summary>
        /// Creates a GraphicsPath object for a specified style.
        /// </summary>
        /// <param name="r">The bounding box of the arc.</param>
        /// <param name="angleStart">start angle of the arc.</param>
        /// <param name="angleSweep">sweep angle of the arc.</param>
        /// <param name="innerArcSizeFactor">inner arc size factor</param>
        /// <returns>GraphicsPath object</returns>
        public static GraphicsPath ConstructBlockArcPath(RectangleF r, 
            double angleStart, double angleSweep, double innerArcSizeFactor)
        {
            // The path is created before the size checks, so when both sides are zero or less a
            // new empty path is returned.
            GraphicsPath path = new GraphicsPath();

            // When both sides are zero or less there is nothing to draw and an empty path is
            // returned.
            if (r.Width <= 0 && r.Height <= 0)
            {
                return path;
            }
            else if (r.Width <= 0 || r.Height <= 0)
            {
                path.AddRectangle(r);
                return path;
            }

            // Add the outer arc
            path.AddArc(r, (float)angleStart, (float)angleSweep);

            // With no inner arc the outline runs from the arc end to the center, and CloseFigure
            // brings it back to the start, which gives a pie slice.
            if (innerArcSizeFactor <= 0)
            {
                // draw a line to center of arc.
                PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);
                PointF ptStart = PointF.Empty, ptEnd = PointF.Empty;
                UtilGraphic.CalcArcEndPoints(r, angleStart, angleSweep, out ptStart, out ptEnd);
                path.AddLine(ptEnd, ptCenter);
            }
            else
            {
                // Add the inner arc
                RectangleF rInnerArc;
                PointF ptInnerStart, ptInnerEnd;
                // Only the inner box is used below; the inner end points are computed but not
                // added to the path.
                ShapeBlockArc.ConstructInnerArc(r, angleStart, angleSweep, innerArcSizeFactor,
                    out rInnerArc, out ptInnerStart, out ptInnerEnd);

                // The inner arc starts where the outer arc ended and runs back with a negative
                // sweep, so the path joins the two arcs into one closed band. For example, start
                // 30 with sweep 60 gives an inner arc from 90 with sweep -60.
                double angleInnerStart = UtilValue.NormalizeRotation(angleStart + angleSweep);
                path.AddArc(rInnerArc, (float)angleInnerStart, (float)(0 - angleSweep));
            }

            // Closing adds the line from the inner arc end back to the outer arc start, which
            // completes the band.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Gets points of a arc shape.
        /// </summary>
        /// <param name="r">The bounding box of the arc.</param>
        /// <param name="angleStart">start angle of the arc.</param>
        /// <param name="angleSweep">sweep angle of the arc.</param>
        /// <param name="innerArcSizeFactor">inner arc size factor</param>
        /// <returns>List of points</returns>
        public static List<PointF> ConstructBlockArcPathPoints(RectangleF r, 
            double angleStart, double angleSweep, double innerArcSizeFactor)
        {
            List<PointF> lstPoints;
            // Unlike the path builder, this also covers the case where both sides are zero or
            // less, and returns the box diagonal as two points.
            if (r.Width <= 0 || r.Height <= 0)
            {
                lstPoints = new List<PointF>();
                lstPoints.Add(new PointF(r.X, r.Y));
                lstPoints.Add(new PointF(r.Right, r.Bottom));
                return lstPoints;
            }

            // Add the outer arc
            lstPoints = InterpolationArc.GetPoints(r, angleStart, angleSweep);
            // The center point is added last, so the polyline matches the pie-slice path.
            if (innerArcSizeFactor <= 0)
            {
                // draw a line to center of arc.
                PointF ptCenter = UtilGraphic.CalcRectangleFCenter(r);
                lstPoints.Add(ptCenter);
            }
            else
            {
                // Add the inner arc
                RectangleF rInnerArc;
                PointF ptInnerStart, ptInnerEnd;
                ShapeBlockArc.ConstructInnerArc(r, angleStart, angleSweep, innerArcSizeFactor,
                    out rInnerArc, out ptInnerStart, out ptInnerEnd);

                // The inner arc is sampled over the same angle range as the outer arc and then
                // reversed, so the point list runs out along the outer arc and back along the
                // inner one, as the path does.
                List<PointF> lstInnerArcPoints = InterpolationArc.GetPoints(rInnerArc, angleStart, angleSweep);
                lstInnerArcPoints.Reverse();
                lstPoints.AddRange(lstInnerArcPoints);
            }

            return lstPoints;
        }

        private static void ConstructInnerArc(RectangleF r,
            double angleStart, double angleSweep, double innerArcSizeFactor,
            out RectangleF rInnerArc, out PointF ptStart, out PointF ptEnd)
        {
            // get inner arc.
            rInnerArc = UtilGraphic.ScaleRectangle(r, innerArcSizeFactor);

            // line element for inner arc.
            ptStart = PointF.Empty;
            ptEnd = PointF.Empty;
            UtilGraphic.CalcArcEndPoints(rInnerArc, angleStart, angleSweep, out ptStart, out ptEnd);
        }

        #endregion
    }
}
