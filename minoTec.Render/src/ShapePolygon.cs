/*
 * Draws, copies and measures a closed polygon that uses ShapeLine's point list _pts. Drawing gets
 * the outline in view coordinates from GetOutlinePointsInViewCoord and goes ahead only with two or
 * more points. It then paints the shadow, the glow and the body, using either the style fill or a
 * body drawer clipped to the polygon. A style-driven body is filled by fill type, then the text
 * block is drawn, and then the outline is drawn with ShapeHelper.DrawPolygon. Length, area and
 * round-corner points are always computed from the shape-space _pts, not from view points.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapePolygon : ShapeLine
    {
        public ShapePolygon()
        {
            _type = (int)ShapeType.Polygon;
        }

        #region virtual methods

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShape(g, imageSpaceConverter, null);
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Does nothing without a Graphics or with fewer than two view points. The same ptsView
        /// array is passed to the shadow and then to the body, so the shadow must not change it.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            // export pixel coordinate
            PointF[] ptsView = GetOutlinePointsInViewCoord(imageSpaceConverter);

            // draw shape
            if (ptsView != null && ptsView.Length > 1)
            {
                DrawContentShadow(g, imageSpaceConverter, ptsView);
                DrawContentGlow(g, imageSpaceConverter);

                if (bodyDrawer == null)
                {
                    DrawContent(g, imageSpaceConverter, ptsView);
                }
                else
                {
                    DrawContent(g, imageSpaceConverter, ptsView, bodyDrawer);
                }
            }
        }

        /// <summary>
        /// The same as DrawShape, except that the view points are made relative to the shape's
        /// centre, converted to view space, before the shadow is drawn.
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
                return;

            // export pixel coordinate
            PointF[] ptsView = GetOutlinePointsInViewCoord(imageSpaceConverter);

            // draw shape
            if (ptsView != null && ptsView.Length > 1)
            {
                // transform view to the original point
                PointF pt = Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref pt);
                UtilGraphic.RelateToPoint(ptsView, pt);

                DrawContentShadow(g, imageSpaceConverter, ptsView);
                DrawContentGlow(g, imageSpaceConverter);

                if (bodyDrawer == null)
                {
                    DrawContent(g, imageSpaceConverter, ptsView);
                }
                else
                {
                    DrawContent(g, imageSpaceConverter, ptsView, bodyDrawer);
                }
            }
        }

        #endregion

        #region IShape Members

        /// <summary>
        /// The points are deep-copied so the clone and this shape do not share one list.
        /// UpdateRoundCornerPoints runs last, so it works on the copied points and on the style
        /// data that CopyCommonDataFrom brought over.
        /// </summary>
        public override object Clone()
        {
            ShapePolygon shapePolygon = new ShapePolygon();

            List<PointF> pts = UtilData.ClonePoints(_pts);
            shapePolygon.SetData(pts);
            shapePolygon.CopyCommonDataFrom(this);
            shapePolygon.UpdateRoundCornerPoints();

            return shapePolygon;
        }

        /// <summary>
        /// Assigns through the Points property instead of SetData and does not call
        /// UpdateRoundCornerPoints.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapePolygon shapePolygon = new ShapePolygon();
            shapePolygon.Points = UtilData.ClonePoints(_pts);
            shapePolygon.CopyCommonDataWithoutEffectFrom(this);

            return (shapePolygon as IShape);
        }

        /// <summary>
        /// Draws only the body with mask-specific style settings. No shadow or glow is drawn, and
        /// fewer than two points draws nothing.
        /// </summary>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter,
            ShapeMaskType maskType)
        {
            if (g == null)
                return;

            // export pixel coordinate
            PointF[] ptsView = GetOutlinePointsInViewCoord(imageSpaceConverter);
            if (ptsView != null && ptsView.Length > 1)
            {
                StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

                // draw shape
                DrawContent(g, imageSpaceConverter, ptsView, styleSettings);
            }
        }

        /// <summary>
        /// Measured on the shape-space points _pts, so the result does not depend on the view zoom.
        /// </summary>
        public override LengthMeasurement CalcLength()
        {
            return LengthMeasurementHelper.CalcLengthForLines(_pts, true, true);
        }

        public override double CalcArea()
        {
            return AreaMeasurementHelper.CalcAreaForPolygon(_pts);
        }

        public override void UpdateRoundCornerPoints()
        {
            // Rebuilds the rounded-corner points from _pts and the RoundCorners effect setting
            // held in _styleSettings.
            _roundConersManager.UpdatePoints(_pts, _styleSettings.EffectSettings.RoundCorners, true);
        }

        #endregion

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            DrawContent(g, imageSpaceConverter, pts, _styleSettings);
        }

        /// <summary>
        /// The order is fill, then text block, then outline, so the outline is painted over the
        /// fill and the text. Fill types not listed here skip the fill step only.
        /// </summary>
        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, StyleSettings styleSettings)
        {
            if (pts == null || pts.Length < 2)
                return;

            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    // creates rect for gradient calculation
                    RectangleF r = UtilGraphic.CalcExtents(pts); ;
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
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

            // draw block-text is necessary
            DrawTextBlock(g, imageSpaceConverter, pts);

            ShapeHelper.DrawPolygon(g, imageSpaceConverter, styleSettings.LineSettings, pts);
        }

        /// <summary>
        /// The body drawer is clipped to the polygon. The clip is released before the outline is
        /// stroked, so the outline is not clipped.
        /// </summary>
        protected virtual void DrawContent(Graphics g,
            IImageSpaceConverter imageSpaceConverter,
            PointF[] pts,
            IShapeBodyDrawer bodyDrawer)
        {
            using (new AutoClipRegionSetter(g, DrawHelper.CreatePolygonPath(pts)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            ShapeHelper.DrawPolygon(g, imageSpaceConverter, bodyDrawer.LineSettings, pts);
        }

        /// <summary>
        /// Draws nothing unless a shadow is needed. A blur shadow needs no points, while a solid
        /// shadow offsets a copy of pts.
        /// </summary>
        protected override void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            if (IsNecessaryToDrawShadow())
            {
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

        protected override void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            if (pts == null)
                return;

            double dx;
            double dy;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out dx, out dy);

            // The array is cloned because the caller later draws the body from the same pts.
            // Translating it in place would shift the body by the shadow offset. For example, with
            // an offset of (4, 3), the point (10, 10) becomes (14, 13) only in newPts.
            PointF[] newPts = (PointF[])pts.Clone();
            UtilGraphic.TranslatePoints(newPts, (float)dx, (float)dy);
            StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            DrawContent(g, imageSpaceConverter, newPts, styleSettings);
        }
    }
}
