/*
 * Draws and copies a pie-slice shape built on ShapeArc's stored rectangle and its start and sweep
 * angles. Each drawing route gets its outline from DrawHelper.CreatePiePath applied to the
 * view-space rectangle: the plain style fill, the style-driven fill with text and outline, the
 * body-drawer clip, and the border. The clone methods rebuild a pie from the rectangle and angles
 * and then copy the shared style data. Flattened outline points are produced only when the line
 * style calls for them.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class ShapePie : ShapeArc
    {
        public ShapePie()
        {
            _type = (int)ShapeType.Pie;
        }

        #region IShape Members

        /// <summary>
        /// Copies the geometry first (rectangle, start and sweep angles) and then the shared data
        /// through CopyCommonDataFrom, which gives a separate pie with the same look.
        /// </summary>
        public override object Clone()
        {
            ShapePie sp = new ShapePie();
            sp.SetData(_rect);
            sp.StartAngle = _angleStart;
            sp.SweepAngle = _angleSweep;
            sp.CopyCommonDataFrom(this);

            return sp;
        }

        /// <summary>
        /// Matches Clone except that it uses CopyCommonDataWithoutEffectFrom, so effect resources
        /// are not carried into the copy.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapePie sp = new ShapePie();
            sp.SetData(_rect);
            sp.StartAngle = _angleStart;
            sp.SweepAngle = _angleSweep;
            sp.CopyCommonDataWithoutEffectFrom(this);

            return (sp as IShape);
        }

        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // The callers in this class wrap the returned path in using or hand it to
            // AutoClipRegionSetter.
            return DrawHelper.CreatePiePath(r, _angleStart, _angleSweep);
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // Fills with the shape's own _styleSettings; the path is disposed once drawing is
            // done.
            using (GraphicsPath path = DrawHelper.CreatePiePath(r, _angleStart, _angleSweep))
            {
                DrawGraphicsPathContent(g, imageSpaceConverter, path, r, _styleSettings);
            }
        }

        protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            using (GraphicsPath path = DrawHelper.CreatePiePath(r, _angleStart, _angleSweep))
            {
                // The steps run in order fill, then text block, then outline, so the outline is
                // painted over both the fill and the text. A fill type not listed here draws no
                // fill, but the text and outline are still drawn.
                switch (styleSettings.FillSettings.FillType)
                {
                    case FillType.Color:
                    case FillType.Gradient:
                        // Color and gradient share one brush that is sized to r, so a gradient
                        // spans the pie's bounding rectangle and not just the slice. A null brush
                        // skips the fill.
                        using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                        {
                            if (br != null)
                            {
                                g.FillPath(br, path);
                            }
                        }

                        break;
                    case FillType.Image:
                        FillImageContent(g, imageSpaceConverter, r);

                        break;
                    case FillType.CurrentImage:
                        FillCurrentImageContent(g, imageSpaceConverter, r);

                        break;
                }

                // draw block-text is necessary
                DrawTextBlock(g, imageSpaceConverter, r);

                // points is null when the line style needs no flattening, and then only the path
                // itself is passed for stroking.
                List<PointF> points = ConstructOutlinePathPoints(r, styleSettings.LineSettings);
                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, path, points, true);
            }
        }

        protected override void DrawContent(Graphics g,
            IImageSpaceConverter imageSpaceConverter,
            RectangleF rBox,
            IShapeBodyDrawer bodyDrawer)
        {
            // The body is clipped to the pie. The clip setter is disposed before DrawBorder runs,
            // so the border is not clipped.
            using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(rBox)))
            {
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            DrawBorder(g, imageSpaceConverter, rBox, bodyDrawer.LineSettings);
        }

        protected override void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox)
        {
            DrawBorder(g, imageSpaceConverter, rBox, _styleSettings.LineSettings);
        }

        protected override void DrawBorder(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox, OutlineSettings lineSettings)
        {
            using (GraphicsPath path = CreateGraphicsPathForContent(rBox))
            {
                List<PointF> points = ConstructOutlinePathPoints(rBox, lineSettings);
                ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, lineSettings, path, points, true);
            }
        }

        /// <summary>
        /// Returns null for line styles that LineStyleHelper says need no flattened points.
        /// </summary>
        protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
        {
            if (!LineStyleHelper.NeedFlattenGraphicsPath(settings))
                return null;

            return DrawHelper.CreatePiePathPoints(r, _angleStart, _angleSweep);
        }

        #endregion
    }
}
