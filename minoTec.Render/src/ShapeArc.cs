/*
 * ShapeArc draws an arc of the ellipse inscribed in the rectangle it inherits from ShapeOval,
 * using a start angle and a sweep angle in degrees. Each full draw path copies _rect, converts the
 * copy to view coordinates, then paints shadow, glow and the arc body in that order, so the body
 * is painted last and lies on top. The "InTransformation" variants also make the rectangle
 * relative to the view-space center before drawing. Style-layer drawing skips shadow and glow.
 * SetAngles and FlipShape rebuild effect resources after changing the angles.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// The arc is only stroked: every body, mask and solid shadow draw passes line settings alone
    /// to ShapeHelper, and no fill settings are used.
    /// </summary>
    public class ShapeArc : ShapeOval
    {
        /// <summary>
        /// Start and sweep begin at the shared defaults; a new arc has them even before SetAngles
        /// is called.
        /// </summary>
        protected double _angleStart = Interface.Constants.DefaultArcStartAngle;
        protected double _angleSweep = Interface.Constants.DefaultArcSweepAngle;

        public double StartAngle
        {
            get
            {
                return _angleStart;
            }
            set
            {
                // The raw value is stored first and then clamped in place through the ref
                // parameter, so the getter always returns the clamped angle.
                _angleStart = value;
                // Setting StartAngle alone does not refresh effect resources; SetAngles does this
                // after both setters.
                UtilValueRange.ClampAngle(ref _angleStart);
            }
        }
        /// <summary>
        /// this will be in a ranged of 0~360
        /// </summary>
        public double SweepAngle
        {
            get
            {
                return _angleSweep;
            }
            set
            {
                // The clamp result replaces the value outright, so a caller never sees an
                // out-of-range sweep stored here.
                _angleSweep = UtilValueRange.ClampToPositiveDegree(value);
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public ShapeArc()
        {
            _type = (int)ShapeType.Arc;
        }

        /// <summary>
        /// set angles of the arc
        /// </summary>
        /// <param name="startAngle"></param>
        /// <param name="sweepAngle"></param>
        public void SetAngles(double startAngle, double sweepAngle)
        {
            // Both values go through the property setters so they are clamped, and the effect
            // resources are rebuilt once, after both are set.
            StartAngle = startAngle;
            SweepAngle = sweepAngle;
            UpdateShapeEffectResource();
        }

        /// <summary>
        /// flip shape
        /// </summary>
        /// <param name="flip"></param>
        public override void FlipShape(FlipResult flip)
        {
            // The end angle is computed before the switch. For FlipX and FlipY the mirrored end
            // becomes the new start while the sweep is kept, because a mirror reverses the
            // direction of travel along the arc. FlipXY keeps that direction, so the start itself
            // is mapped. Flip values with no case leave the arc unchanged and do not rebuild
            // resources.
            double deg = _angleStart + _angleSweep;
            switch (flip)
            {
                case FlipResult.FlipX:
                    {
                        _angleStart = UtilFlip.HorizontalFlipAngle(deg);
                        UpdateShapeEffectResource();
                    }
                    break;
                case FlipResult.FlipY:
                    {
                        _angleStart = UtilFlip.VerticalFlipAngle(deg);
                        UpdateShapeEffectResource();
                    }
                    break;
                case FlipResult.FlipXY:
                    {
                        _angleStart = UtilFlip.XYFlipAngle(_angleStart);
                        UpdateShapeEffectResource();
                    }
                    break;
            }
        }

        /// <summary>
        /// draw content (coordinate in image space)
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The cast selects the overload that takes a body drawer; passing null makes it draw
            // with the shape's own line settings.
            DrawShape(g, imageSpaceConverter, (IShapeBodyDrawer)null);
        }

        /// <summary>
        /// draw content in transformation
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // A null body drawer means the shape's own line settings are used.
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// draw content
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bodyDrawer"></param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            // A null Graphics makes the call a no-op. The same guard opens every draw method
            // below.
            if (g == null) return;

            // RectangleF is a struct, so converting the local copy by ref leaves _rect in image
            // space for later calls.
            RectangleF r = _rect;
            RectangleF rView = new RectangleF(r.X, r.Y, r.Width, r.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            // draw shadow first
            DrawContentShadow(g, imageSpaceConverter, rView);

            // draw glow
            DrawContentGlow(g, imageSpaceConverter);

            // draw
            if (bodyDrawer == null)
            {
                // Draws with _styleSettings.LineSettings.
                DrawContent(g, imageSpaceConverter, rView);
            }
            else
            {
                // The body drawer's line settings replace the shape's own for this draw only.
                DrawContent(g, imageSpaceConverter, rView, bodyDrawer);
            }
        }

        /// <summary>
        /// draw shape with transformation
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bodyDrawer"></param>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            RectangleF r = _rect;
            RectangleF rView = new RectangleF(r.X, r.Y, r.Width, r.Height);
            // The rectangle is converted first, so the relative step below works entirely in view
            // coordinates.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            // calculate relative rectangle 
            PointF center = this.Center;             // center point is in image space
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            // After this step the rectangle is expressed relative to the view-space center, so
            // drawing happens in coordinates around that point.
            UtilGraphic.RelateToPoint(ref rView, center);
            
            // draw shadow first
            DrawContentShadow(g, imageSpaceConverter, rView);

            // draw glow
            DrawContentGlow(g, imageSpaceConverter);

            // draw
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rView);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rView, bodyDrawer);
            }
        }


        // draw shape in style layer mode
        protected override void DrawShapeWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom)
        {
            if (g == null) return;

            RectangleF r = _rect;
            RectangleF rView = new RectangleF(r.X, r.Y, r.Width, r.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            // Style-layer mode draws only the stroke for the given layer index from the bottom; no
            // shadow or glow is painted here.
            ShapeHelper.DrawArcWithStyleLayer(g, imageSpaceConverter, rView, _angleStart, _angleSweep,
                _styleSettings.LineSettings, indexFromBottom);
        }

        protected override void DrawShapeWithStyleLayerInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom)
        {
            if (g == null) return;

            RectangleF r = _rect;
            RectangleF rView = new RectangleF(r.X, r.Y, r.Width, r.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            PointF center = this.Center;             // center point is in image space
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            // Same center-relative conversion as the transformation draw path, so both modes place
            // the arc alike.
            UtilGraphic.RelateToPoint(ref rView, center);

            ShapeHelper.DrawArcWithStyleLayer(g, imageSpaceConverter, rView, _angleStart, _angleSweep,
                _styleSettings.LineSettings, indexFromBottom);
        }

        /// <summary>
        /// Paints only shadow and glow, in the same order as the full draw, leaving out the body.
        /// </summary>
        protected override void DrawShapeShadowAndGlow(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null) return;

            RectangleF r = _rect;
            RectangleF rView = new RectangleF(r.X, r.Y, r.Width, r.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            // draw shadow first
            DrawContentShadow(g, imageSpaceConverter, rView);

            // draw glow
            DrawContentGlow(g, imageSpaceConverter);
        }

        /// <summary>
        /// Shadow and glow only, with the rectangle made relative to the view-space center first.
        /// </summary>
        protected override void DrawShapeShadowAndGlowInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g == null) return;

            RectangleF r = _rect;
            RectangleF rView = new RectangleF(r.X, r.Y, r.Width, r.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            // calculate relative rectangle 
            PointF center = this.Center;             // center point is in image space
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref center);
            UtilGraphic.RelateToPoint(ref rView, center);

            // draw shadow first
            DrawContentShadow(g, imageSpaceConverter, rView);

            // draw glow
            DrawContentGlow(g, imageSpaceConverter);
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            // The rectangle is set before the angles. The angles pass through the setters again,
            // which leaves already-clamped values as they are. Common data is copied last.
            ShapeArc obj = new ShapeArc();

            obj.SetData(_rect);
            obj.StartAngle = _angleStart;
            obj.SweepAngle = _angleSweep;
            obj.CopyCommonDataFrom(this);

            return obj;
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns></returns>
        public override IShape CloneWithoutEffectResources()
        {
            // Differs from Clone only in the final copy call, which leaves out effect resources.
            ShapeArc obj = new ShapeArc();

            obj.SetData(_rect);
            obj.StartAngle = _angleStart;
            obj.SweepAngle = _angleSweep;
            obj.CopyCommonDataWithoutEffectFrom(this);

            return obj;
        }

        /// <summary>
        /// overload
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // The path uses whatever rectangle the caller passes, in any coordinate space,
            // together with the current angles.
            return DrawHelper.CreateArcPath(r, _angleStart, _angleSweep);
        }

        /// <summary>
        /// draw shape mask
        /// </summary>
        /// <param name="g"></param>
        /// <param name="maskType"></param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // The mask style is derived from the shape's style for the given mask type. The mask
            // draws only the arc body, with no shadow or glow.
            StyleSettings styleSettingsForMask = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            // A StyleSettings argument selects the overload that takes its line settings from the
            // mask style.
            DrawContent(g, imageSpaceConverter, r, styleSettingsForMask);
        }
        
        #region draw shape content

        /// <summary>
        /// draw content of shape
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // This overload and the two below differ only in where the line settings come from;
            // the rectangle, start and sweep are the same.
            ShapeHelper.DrawArcWithStyle(g, imageSpaceConverter, r, _angleStart, _angleSweep, _styleSettings.LineSettings);
        }

        /// <summary>
        /// draw content of shape
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            // Used by the mask and solid-shadow paths with a derived style.
            ShapeHelper.DrawArcWithStyle(g, imageSpaceConverter, r, _angleStart, _angleSweep, styleSettings.LineSettings);
        }

        /// <summary>
        /// draw content of shape
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer)
        {
            // bodyDrawer must not be null here; the callers route null to the first overload.
            ShapeHelper.DrawArcWithStyle(g, imageSpaceConverter, r, _angleStart, _angleSweep, bodyDrawer.LineSettings);
        }

        /// <summary>
        /// draw border
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rBox"></param>
        protected virtual void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox)
        {
        }

        /// <summary>
        /// draw border
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rBox"></param>
        /// <param name="lineSettings"></param>
        protected virtual void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox, OutlineSettings lineSettings)
        {
        }

        #endregion

        #region draw shadow

        /// <summary>
        /// Draw shadow for current shape content
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // 0. judge display conditions
            if (!IsNecessaryToDrawShadow()) return;

            // 1. which shadow?
            if (IsBlurShadow)
            {
                // The blur shadow is drawn without the rectangle, so the view rectangle passed in
                // is not used on this branch.
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                // A solid shadow is the same arc redrawn with an offset rectangle and a derived
                // style.
                DrawSolidContentShadow(g, imageSpaceConverter, r);
            }
        }

        /// <summary>
        /// Draw solid shadow
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // calculate offset
            double xOffset, yOffset;
            // The offset is in view coordinates because r has already been converted. Offsetting
            // the by-value r leaves the caller's rectangle unchanged.
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);

            // offset
            r.Offset((float)xOffset, (float)yOffset);

            // create style
            StyleSettings r2 = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            // draw
            DrawContent(g, imageSpaceConverter, r, r2);
        }

        #endregion
    }
}
