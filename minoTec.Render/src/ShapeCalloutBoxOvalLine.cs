/*
 * Draws an oval callout whose pointer is a straight line from the ellipse to the tip instead of a
 * wedge. Nothing about the line is cached. On each draw, the base point is computed from the
 * view-space box and tip with UtilGraphic.IntersectEllipseLine. The body is then filled, the text
 * and outline are drawn, and the line from base to tip is stroked. Tip and box assignments
 * therefore just store their values, and Clone copies only the box, the tip and the common data.
 */
namespace minoTec.Render
{
    using minoTec.Interface;
    using minoTec.Utility;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class ShapeCalloutBoxOvalLine : ShapeCalloutBoxOval
    {
        public override PointF Tip
        {
            // Plain assignment is enough, because the base point is recomputed from the tip each
            // time the shape is drawn.
            set => _ptTip = value;
        }

        public override RectangleF BodyBox
        {
            set => _rect = value;
        }

        public ShapeCalloutBoxOvalLine()
        {
            _type = (int)ShapeType.CalloutBoxOvalLine;
        }

        public override object Clone()
        {
            ShapeCalloutBoxOvalLine tempRst = new ShapeCalloutBoxOvalLine();
            // Only the box, the tip and the common data are copied. The tip base size and cone
            // angle fields are not carried over.
            tempRst.SetBox(_rect);
            tempRst.SetTip(_ptTip);
            tempRst.CopyCommonDataFrom(this);
            return tempRst;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeCalloutBoxOvalLine tempRst = new ShapeCalloutBoxOvalLine();
            tempRst.SetBox(_rect);
            tempRst.SetTip(_ptTip);
            tempRst.CopyCommonDataWithoutEffectFrom(this);
            return tempRst;
        }

        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Only the box and tip move. The line's base point follows them because it is derived
            // from both when the shape is drawn.
            _rect.X += xDelta;
            _rect.Y += yDelta;

            UtilGraphic.TranslatePoint(ref _ptTip, xDelta, yDelta);
        }

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            // Local copies are converted to view coordinates, so the stored box and tip are left
            // untouched.
            RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            // The mask draws both the body and the line, using a style derived for the requested
            // mask type.
            DrawContent(g, imageSpaceConverter, r, ptTip, styleSettings);
        }

        /// <summary>
        /// Empty because this shape draws a line rather than a triangular tip.
        /// </summary>
        protected override void UpdateTipTriangle()
        {
            // empty implementation
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF ptTip)
        {
            DrawContent(g, imageSpaceConverter, r, ptTip, _styleSettings);
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF ptTip, IShapeBodyDrawer bodyDrawer)
        {
            // The clip confines the drawer's painting to the ellipse and ends with the using
            // block, so the outline and the line are drawn without it.
            using (new AutoClipRegionSetter(g, DrawHelper.CreateEllipsePath(r)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, r);
            // The base point is computed from the view-space box and tip passed in, not from the
            // stored fields.
            PointF ptBase = CalcBasePointPosition(r, ptTip);
            DrawLine(g, imageSpaceConverter, ptTip, ptBase, bodyDrawer.LineSettings);
        }

        protected override void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF ptTip)
        {
            // calculate shadow offset
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out double xOffsetShadow, out double yOffsetShadow);

            // calculate the "shadowized" shape position
            r.Offset((float)xOffsetShadow, (float)yOffsetShadow);
            // The box and tip are value-type parameters, so the shadow offset changes only these
            // copies.
            UtilGraphic.TranslatePoint(ref ptTip, (float)xOffsetShadow, (float)yOffsetShadow);

            StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            DrawContent(g, imageSpaceConverter, r, ptTip, shadowStyleSettings);
        }

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, StyleSettings styleSettings)
        {
            DrawBody(g, imageSpaceConverter, r, styleSettings);
            // The body is drawn first and the line second, so the line lies over the fill and the
            // outline.
            PointF ptBase = CalcBasePointPosition(r, ptTip);
            DrawLine(g, imageSpaceConverter, ptTip, ptBase, styleSettings.LineSettings);
        }

        private void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            DrawBody(g, imageSpaceConverter, r, _styleSettings);
        }

        private void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, StyleSettings styleSettings)
        {
            // Fill types not listed here draw no fill, but the text block and outline are still
            // drawn.
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush br = DrawHelper.CreateBrush(
                        styleSettings.FillSettings, r))
                    {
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
                DrawTextBlock(g, imageSpaceConverter, r, path);
            }

            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, r);
        }

        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptTip, PointF ptBase)
        {
            DrawLine(g, imageSpaceConverter, ptTip, ptBase, _styleSettings.LineSettings);
        }

        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptTip, PointF ptBase,
            OutlineSettings lineSettings)
        {
            // The stroked segment runs from the base point to the tip.
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, new[] { ptBase, ptTip }, lineSettings);
        }

        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, PointF ptBase)
        {
            // Returns without drawing when no shadow is needed. A blur shadow uses the inherited
            // routine; otherwise the solid shadow is drawn from the box and tip.
            if (IsNecessaryToDrawShadow() == false)
            {
                return;
            }

            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
                return;
            }

            DrawSolidContentShadow(g, imageSpaceConverter, r, ptTip);
        }

        /// <summary>
        /// Calculates the base point position.
        /// </summary>
        /// <param name="r">The r.</param>
        /// <param name="ptTip">The pt tip.</param>
        private PointF CalcBasePointPosition(RectangleF r, PointF ptTip)
        {
            // calculate the intersection point
            PointF ptBase = ptTip;
            // The point written to ptBase is returned as is, and the call's boolean result plays
            // no part.
            UtilGraphic.IntersectEllipseLine(
                r,   // the r region is in the view region coordinate
                ptTip, out ptBase);
            return ptBase;
        }
    }
}
