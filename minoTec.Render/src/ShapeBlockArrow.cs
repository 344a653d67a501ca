/*
 * Builds and draws block-arrow shapes as closed polygons fitted inside the shape rectangle _rect:
 * a single arrow pointing left, right, up or down, a double-headed arrow, and an L-shaped arrow
 * with two heads. Every geometry setter, SetData and TranslateShape leads to UpdateOutlinePoints.
 * It rebuilds _ptsOutline through the direction-specific ConstructOutlinePoints, copies it into
 * _ptsOutlineActual, then refreshes the round-corner points and the effect resources. Drawing,
 * shadows, masks, length and round corners then read _ptsOutlineActual, or the round-corner points
 * when the shape has round corners and a positive zoom, and convert them to view coordinates on
 * each draw. The subclasses replace only the outline builder, the area formula and cloning.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;
using ArrowDirection = minoTec.Interface.ArrowDirection;

namespace minoTec.Render
{
    /// <summary>
    /// 块箭头
    /// </summary>
    public class ShapeBlockArrow : Shape
    {
        public const ArrowDirection DefaultDirection = ArrowDirection.Right;
        /// <summary>
        /// Head length as a fraction of the rectangle's extent along the arrow (width for
        /// left/right, height for up/down), clamped to 0..1 by the setter; for example 0.3 on a
        /// 100-wide right arrow gives a 30-unit head.
        /// </summary>
        protected double _headWidth;
        /// <summary>
        /// Shaft thickness as a fraction of the rectangle's extent across the arrow, clamped to
        /// 0..1; 0.5 on a 40-high right arrow gives a 20-unit shaft centred vertically.
        /// </summary>
        protected double _baseWidth;        
        /// <summary>
        /// Outline built straight from _rect by ConstructOutlinePoints; Extent and OutlinePoints
        /// read it, while drawing and measuring read _ptsOutlineActual.
        /// </summary>
        protected List<PointF> _ptsOutline;
        //实际的点，可以包含安全区的点
        protected List<PointF> _ptsOutlineActual;
        /// <summary>
        /// Chooses which outline builder and which area formula apply; the base class handles Left,
        /// Right, Up and Down only.
        /// </summary>
        protected ArrowDirection _direction;


        /// <summary>
        /// 包容盒
        /// </summary>
        public RectangleF Box
        {
            get { return _rect; }
            set
            {
                _rect = value;
                // Rebuilding here keeps the outline, round corners and effect resources in step
                // with the new rectangle; BodyBox does the same.
                UpdateOutlinePoints();
            }
        }


        /// <summary>
        /// 箭头宽度
        /// </summary>
        public double HeadWidth
        {
            get { return _headWidth; }
            set
            {
                _headWidth = value;
                // Clamped into 0..1 before the rebuild, so 1.4 becomes 1 and -0.2 becomes 0.
                NormalizeValue(ref _headWidth);
                UpdateOutlinePoints();
            }
        }
        /// <summary>
        /// 基座宽度
        /// </summary>
        public double BaseWidth
        {
            get { return _baseWidth; }
            set
            {
                _baseWidth = value;
                NormalizeValue(ref _baseWidth);
                UpdateOutlinePoints();
            }
        }
        /// <summary>
        /// Setting a direction that the current class's ConstructOutlinePoints has no case for
        /// leaves the outline points as they were.
        /// </summary>
        public ArrowDirection Direction
        {
            get { return _direction; }
            set
            {
                _direction = value;
                UpdateOutlinePoints();
            }
        }

        /// <summary>
        /// Returns the internal list instance itself, so changes made through it alter the outline
        /// until the next rebuild replaces its contents.
        /// </summary>
        public List<PointF> OutlinePoints { get { return _ptsOutline; } }



        #region Override property

        public override RectangleF Extent
        {
            // Bounds of the unrounded outline points; once an outline has been built, the outlines
            // in this document reach every edge of _rect.
            get { return UtilGraphic.CalcExtents(_ptsOutline); }
        }


        public override RectangleF BodyBox
        {
            get { return _rect; }
            set
            {
                _rect = value;
                UpdateOutlinePoints();
            }
        }

        public override PointF Center
        {
            get { return UtilGraphic.CalcRectangleFCenter(_rect); }
        }
        #endregion

        #region Construction and destruction
        /// <summary>
        /// The outline lists start empty; nothing is built until the rectangle is set through Box,
        /// BodyBox or SetData, or another setter triggers UpdateOutlinePoints.
        /// </summary>
        public ShapeBlockArrow()
        {
            _type = (int)ShapeType.BlockArrow;
            _direction = ArrowDirection.Right;
            _headWidth = Constants.DefaultBlockArrowHeadWidth;
            _baseWidth = Constants.DefaultBlockArrowBaseWidth;
            _ptsOutline = new List<PointF>();
            _ptsOutlineActual = new List<PointF>();
        }
        public ShapeBlockArrow(ArrowDirection direction)
        {
            _type = (int)ShapeType.BlockArrow;
            _direction = direction;
            _headWidth = Constants.DefaultBlockArrowHeadWidth;
            _baseWidth = Constants.DefaultBlockArrowBaseWidth;
            _ptsOutline = new List<PointF>();
        }



        #endregion
        #region Public Method

        /// <summary>
        /// 统一完成设置
        /// </summary>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        public virtual void SetData(float left, float top, float right, float bottom)
        {
            // Takes the four edge coordinates rather than a location and size, which is why Clone
            // passes X, Y, Right and Bottom.
            UtilGraphic.UpdateRectangle(ref _rect, left, top, right, bottom, true);
            UpdateOutlinePoints();

        }
        /// <summary>
        /// 获取外框
        /// </summary>
        /// <returns></returns>
        public virtual RectangleF GetData()
        {
            return _rect;
        }

        #endregion

        #region Draw
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Delegates with a null body drawer so the default polygon fill is used.
            DrawShape(g, imageSpaceConverter, null);
        }




        /// <summary>
        /// Routes to the centre-relative drawing path with no body drawer.
        /// </summary>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }


        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;


            // Copy of _rect converted in place to view coordinates, so the model rectangle is left
            // untouched.
            RectangleF rect = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);




            // Shadow and glow are painted before the body, so the body covers them where they
            // overlap.
            DrawContentShadow(g, imageSpaceConverter, rect);
            DrawContentGlow(g, imageSpaceConverter);


            // A supplied body drawer replaces the standard polygon fill; without one
            // DrawPolygonContent works from the shape's own style and the view rectangle.
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rect);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rect, bodyDrawer);
            }
        }




        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null) return;

            RectangleF rect = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);


            // Centre of the model rectangle, converted to view coordinates to serve as the local
            // origin.
            PointF ptCenterPageCoord = Center;
            PointF ptCenter = ptCenterPageCoord;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);


            //减心
            UtilGraphic.RelateToPoint(ref rect, ptCenter);

            // Negated view-space centre; adding it to the outline points moves them into the same
            // centre-relative frame as rect.
            double xTranlate = -ptCenter.X;
            double yTranlate = -ptCenter.Y;





            // The shadow receives the centre offset too, so its solid variant is shifted into the
            // same frame as the body.
            DrawContentShadowWithTransformation(g, imageSpaceConverter, rect, xTranlate, yTranlate);
            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
            {
                DrawContentWithTransformation(g, imageSpaceConverter, rect, xTranlate, yTranlate);
            }
            else
            {
                DrawContentWithTransformation(g, imageSpaceConverter, rect, bodyDrawer, xTranlate, yTranlate);
            }

        }
        #endregion

        public override object Clone()
        {
            // Each setter below rebuilds the outline, so the copy has the right geometry before
            // the common data is copied.
            ShapeBlockArrow dObj = new ShapeBlockArrow();
            dObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            dObj.BaseWidth = _baseWidth;
            dObj.HeadWidth = _headWidth;
            dObj.Direction = _direction;
            dObj.CopyCommonDataFrom(this);
            // Rebuilt once more after CopyCommonDataFrom, because UpdateRoundCornerPoints reads
            // _styleSettings, which the copied common data may change.
            dObj.UpdateOutlinePoints();

            return dObj;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeBlockArrow dObj = new ShapeBlockArrow();
            dObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            dObj.BaseWidth = _baseWidth;
            dObj.HeadWidth = _headWidth;
            dObj.Direction = _direction;

            // Unlike Clone, no rebuild follows the common-data copy, so round corners and effect
            // resources stay as produced by the setters above.
            dObj.CopyCommonDataWithoutEffectFrom(this);
            return dObj;
        }


        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Only the rectangle moves; the outline is regenerated from it rather than each point
            // being shifted, e.g. a move of 5,0 turns a left edge at 0 into 5.
            _rect.X += xDelta;
            _rect.Y += yDelta;
            UpdateOutlinePoints();
        }
        public override void DrawShapeMask(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {

            RectangleF rect = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);
            // Uses the same view-space points as normal drawing, so the mask follows the rounded
            // outline when round corners apply.
            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);


            // Style settings derived for the requested mask type replace the shape's own style for
            // this fill only.
            StyleSettings styleSettigns = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

            DrawPolygonContent(g, imageSpaceConverter, styleSettigns, rect, pts);

        }

        #region ShapeGIS



        /// <summary>
        /// 计算长度，闭合图形包括自身的线段
        /// </summary>
        /// <returns></returns>		
        public override LengthMeasurement CalcLength()
        {
            // Measures the closed outline, including the segment from the last point back to the
            // first, so a seven-point right arrow sums seven sides.
            return LengthMeasurementHelper.CalcLengthForLines(_ptsOutlineActual, true, true);
        }

        public override void UpdateRoundCornerPoints()
        {
            // Hands over the unrounded outline and the round-corner setting; GetDrawingPoints
            // later asks this manager for zoom-dependent points.
            _roundConersManager.UpdatePoints(_ptsOutlineActual, _styleSettings.EffectSettings.RoundCorners, true);
        }


        /// <summary>
        /// 计算面积
        /// </summary>
        /// <returns></returns>	
        public override double CalcArea()
        {
            double area = 0;
            // Only the four single directions are handled; any other direction returns 0.
            switch (_direction)
            {
                case ArrowDirection.Left:
                case ArrowDirection.Right:
                    {


                        //面积由1个矩形1个三角形组成
                        double h = _rect.Height * _baseWidth;
                        // Worked example: a 100 x 40 right arrow with base 0.5 and head 0.3 gives
                        // h = 20, w = 30, area = 20 x 70 + 40 x 30 / 2 = 1400 + 600 = 2000, the
                        // shaft rectangle plus the head triangle.
                        double w = _rect.Width * _headWidth;
                        area = h * (_rect.Width - w) + _rect.Height * w / 2;

                    }
                    break;
                case ArrowDirection.Up:
                case ArrowDirection.Down:
                    {

                        //面积由1个矩形1个三角形组成
                        double h = _rect.Width * _baseWidth;
                        // Same formula with width and height swapped: the shaft thickness comes
                        // from the width and the head length from the height.
                        double w = _rect.Height * _headWidth;
                        area = h * (_rect.Height - w) + _rect.Width * w / 2;

                    }
                    break;
            }


            return area;
        }
        #endregion



        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // If no drawing points exist this is null and is passed on as it is.
            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            DrawPolygonContent(g, imageSpaceConverter, r, pts);
        }


        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer)
        {
            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            // The rectangle is not passed on here; the body drawer works from the points alone.
            DrawPolygonContent(g, imageSpaceConverter, pts, bodyDrawer);
        }




        protected virtual void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, double xOffset, double yOffset)
        {
            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);

            // The view-space outline is shifted by the negated centre so it lines up with the
            // centre-relative rectangle from DrawShapeWithTransformation.
            UtilGraphic.TranslatePoints(pts, (float)xOffset, (float)yOffset);
            DrawPolygonContent(g, imageSpaceConverter, r, pts);
        }
        protected virtual void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer, double xOffset, double yOffset)
        {
            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);


            UtilGraphic.TranslatePoints(pts, (float)xOffset, (float)yOffset);
            DrawPolygonContent(g, imageSpaceConverter, pts, bodyDrawer);
        }




        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {

            // Text is drawn only when the shape needs block text and at least two points exist to
            // form a clip outline.
            if (!IsNecessaryToDrawBlockText()) return;
            if (pts == null) return;
            if (pts.Length < 2) return;

            using (GraphicsPath path = new GraphicsPath())
            {
                // The current clip is saved so the finally block can restore it even if drawing
                // the text throws.
                Region oldClip = g.Clip;

                try
                {
                    path.AddPolygon(pts);

                    // First clip to the arrow polygon, so text cannot spill outside the shape.
                    g.SetClip(path);
                    RectangleF rectText = UtilGraphic.CalcExtents(pts);
                    // The text box starts as the bounding box of the points and is then adjusted
                    // by the shape's margins in view space.
                    UpdateRectangleWithMargin(ref rectText, imageSpaceConverter);


                    // Intersecting with the margin box leaves text visible only where it is both
                    // inside the polygon and inside the margins.
                    g.SetClip(rectText, CombineMode.Intersect);
                    DrawBlockText(g, imageSpaceConverter, rectText);
                }
                finally
                {
                    g.Clip = oldClip;
                }
            }

        }

        private List<PointF> GetDrawingPoints(double zoomFactor)
        {
            List<PointF> pts = null;

            // Rounded points are used only for a positive zoom; with no converter the zoom is 0
            // and the plain actual outline is returned.
            if (HasRoundCorners && zoomFactor > 0)
            {

                pts = _roundConersManager.GetPoints(zoomFactor);
                return pts;
            }
            else
            {
                return _ptsOutlineActual;
            }
        }

        public override void FlipShape(FlipResult flip)
        {
            // Going through the Direction setter rebuilds the outline for the flipped direction.
            this.Direction = UtilFlip.FlipArrow(this._direction, flip);
        }
        /////////////////////////////////////////////
        protected virtual void UpdateOutlinePoints()
        {
            // Order matters: the actual points are taken from the fresh outline, the round corners
            // are computed from the actual points, and the effect resources are refreshed last.
            ConstructOutlinePoints(_rect, _ptsOutline);
            UpdateActualOutlinePoints();
            UpdateRoundCornerPoints();
            this.UpdateShapeEffectResource(ShapeSettingsType.All);
        }
        protected virtual List<PointF> GetOutlinePointsInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            // A null converter yields zoom 0, which makes GetDrawingPoints skip round corners.
            double zoomFactor = imageSpaceConverter == null ? 0 : imageSpaceConverter.ZoomFactor;
            List<PointF> pts = GetDrawingPoints(zoomFactor);

            List<PointF> ptsViewCoord = null;
            if (pts != null)
                CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, pts, out ptsViewCoord);
            return ptsViewCoord;
        }
        protected virtual void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            // The target list is cleared only inside a builder, so a direction without a case here
            // leaves its contents unchanged.
            switch (_direction)
            {
                case ArrowDirection.Left:
                    {
                        ConstructOutlinePointsLeft(r, pts);
                    }
                    break;
                case ArrowDirection.Right:
                    {
                        ConstructOutlinePointsRight(r, pts);
                    }
                    break;
                case ArrowDirection.Up:
                    {
                        ConstructOutlinePointsUp(r, pts);
                    }
                    break;
                case ArrowDirection.Down:
                    {
                        ConstructOutlinePointsDown(r, pts);
                    }
                    break;
            }
        }

        protected virtual void ConstructActualOutlinePoints(RectangleF r, List<PointF> pts)
        {
            ConstructOutlinePoints(r, pts);
        }

        protected virtual void NormalizeValue(ref double value)
        {
            // Clamps to 0..1: 1.5 becomes 1, -0.1 becomes 0, 0.3 stays.
            if (value < 0) value = 0;
            if (value >= 1) value = 1;
        }

        /// <summary>
        /// Builds seven points starting at the shaft's upper-left corner: along the shaft's top
        /// edge, up to the head's top corner, out to the tip at mid-height on the right edge, back
        /// to the head's bottom corner, then along the shaft's bottom edge to the left edge.
        /// </summary>
        protected virtual void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            // Gap between the rectangle edge and the shaft on each side: for height 40 and base
            // 0.5, h0 = 10, so the shaft spans y = 10..30.
            double h0 = r.Height * (1 - _baseWidth) / 2;


            pts.Clear();
            float x0, y0;
            x0 = (float)left;
            y0 = (float)(top + h0);
            pts.Add(new PointF(x0, y0));

            // Shaft ends where the head begins: width 100 and head 0.3 give x = 70, and the full
            // outline is (0,10), (70,10), (70,0), (100,20), (70,40), (70,30), (0,30).
            x0 = (float)(left + r.Width * (1 - _headWidth));
            y0 = pts[0].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = (float)(top);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(right);
            y0 = (float)((top + bottom) / 2);
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = (float)(bottom);
            pts.Add(new PointF(x0, y0));


            x0 = pts[1].X;
            y0 = (float)(bottom - h0);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left);
            y0 = pts[5].Y;
            pts.Add(new PointF(x0, y0));
        }

        /// <summary>
        /// Mirror image of the right arrow: points start at the right edge and the tip sits at
        /// mid-height on the left edge.
        /// </summary>
        protected virtual void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;

            double h0 = r.Height * (1 - _baseWidth) / 2;


            pts.Clear();
            float x0, y0;
            x0 = (float)right;
            y0 = (float)(top + h0);
            pts.Add(new PointF(x0, y0));

            // Head base measured back from the right edge: for width 100 and head 0.3 it lies at x
            // = 30.
            x0 = (float)(right - r.Width * (1 - _headWidth));
            y0 = pts[0].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = (float)(top);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left);
            y0 = (float)((top + bottom) / 2);
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = (float)(bottom);
            pts.Add(new PointF(x0, y0));


            x0 = pts[1].X;
            y0 = (float)(bottom - h0);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(right);
            y0 = pts[5].Y;
            pts.Add(new PointF(x0, y0));
        }

        protected virtual void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;


            // w0 is the side gap of the vertical shaft and h1 the head length: for a 60 x 100
            // rectangle at the origin with base 0.5 and head 0.3, w0 = 15 and h1 = 30, giving
            // (15,100), (15,30), (0,30), (30,0), (60,30), (45,30), (45,100).
            double w0 = r.Width * (1 - _baseWidth) / 2;
            double h1 = r.Height * _headWidth;

            pts.Clear();
            float x0, y0;
            x0 = (float)(left + w0);
            y0 = (float)bottom;
            pts.Add(new PointF(x0, y0));

            x0 = pts[0].X;
            y0 = (float)(top + h1);
            pts.Add(new PointF(x0, y0));

            x0 = (float)left;
            y0 = pts[1].Y;
            pts.Add(new PointF(x0, y0));

            x0 = (float)((left + right) / 2);
            y0 = (float)top;
            pts.Add(new PointF(x0, y0));

            x0 = (float)right;
            y0 = pts[2].Y;
            pts.Add(new PointF(x0, y0));


            x0 = (float)(right - w0);
            y0 = pts[2].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[5].X;
            y0 = (float)bottom;
            pts.Add(new PointF(x0, y0));


        }

        protected virtual void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;


            // Same values as the up arrow, but the shaft starts at the top edge, the head base
            // lies at bottom - h1 and the tip at the bottom centre.
            double w0 = r.Width * (1 - _baseWidth) / 2;
            double h1 = r.Height * _headWidth;

            pts.Clear();
            float x0, y0;
            x0 = (float)(left + w0);
            y0 = (float)top;
            pts.Add(new PointF(x0, y0));

            x0 = pts[0].X;
            y0 = (float)(bottom - h1);
            pts.Add(new PointF(x0, y0));

            x0 = (float)left;
            y0 = pts[1].Y;
            pts.Add(new PointF(x0, y0));

            x0 = (float)((left + right) / 2);
            y0 = (float)bottom;
            pts.Add(new PointF(x0, y0));

            x0 = (float)right;
            y0 = pts[2].Y;
            pts.Add(new PointF(x0, y0));


            x0 = (float)(right - w0);
            y0 = pts[2].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[5].X;
            y0 = (float)top;
            pts.Add(new PointF(x0, y0));


        }

        protected virtual void UpdateActualOutlinePoints()
        {
            // Rebuilt from _ptsOutline on every UpdateOutlinePoints, so in this class it always
            // matches the unrounded outline.
            _ptsOutlineActual = UtilData.ClonePoints(_ptsOutline);
        }




        #region Draw Shadow

        protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents)
        {
            // Blur shadows do not use the rectangle; only solid shadows are offset and filled from
            // it.
            if (!IsNecessaryToDrawShadow()) return;

            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                DrawSolidContentShadow(g, imageSpaceConverter, rExtents);
            }
        }
        protected virtual void DrawContentShadowWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, double xOffset, double yOffset)
        {
            if (!IsNecessaryToDrawShadow()) return;

            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                DrawSolidContentShadowWithTransformation(g, imageSpaceConverter, rExtents, xOffset, yOffset);
            }
        }
        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents)
        {

            double xOffset, yOffset;
            // Both the rectangle and the outline are moved by the shadow offset in view units, so
            // the solid shadow is the body's polygon displaced.
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);
            rExtents.Offset((float)xOffset, (float)yOffset);

            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            UtilGraphic.TranslatePoints(pts, (float)xOffset, (float)yOffset);
            DrawPolygonContentSolidShadow(g, imageSpaceConverter, rExtents, pts);
        }




        protected virtual void DrawSolidContentShadowWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rExtents, double xOffset, double yOffset)
        {

            double xOffsetShadow, yOffsetShadow;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffsetShadow, out yOffsetShadow);

            // The centre offset from DrawShapeWithTransformation is added to the shadow offset so
            // the shadow lands in the same centre-relative frame as the body.
            xOffsetShadow += xOffset;
            yOffsetShadow += yOffset;
            rExtents.Offset((float)xOffsetShadow, (float)yOffsetShadow);


            List<PointF> pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            UtilGraphic.TranslatePoints(pts, (float)xOffsetShadow, (float)yOffsetShadow);
            DrawPolygonContentSolidShadow(g, imageSpaceConverter, rExtents, pts);
        }
        #endregion

    }


    /// <summary>
    /// 双向块箭头
    /// </summary>
    public class ShapeBlockArrowDouble : ShapeBlockArrow
    {

        #region Construction and destruction
        /// <summary>
        /// The base constructor runs first and sets type BlockArrow and direction Right; both are
        /// overwritten here with the double-headed values.
        /// </summary>
        public ShapeBlockArrowDouble()
        {
            _type = (int)ShapeType.BlockArrowDouble;
            _direction = ArrowDirection.LeftRight;
        }
        public ShapeBlockArrowDouble(ArrowDirection direction)
        {
            _type = (int)ShapeType.BlockArrowDouble;
            _direction = direction;
        }
        #endregion



        /// <summary>
        /// Same sequence as the base Clone, but it constructs this subclass so its outline builder
        /// and area formula are used.
        /// </summary>
        public override object Clone()
        {
            ShapeBlockArrowDouble dObj = new ShapeBlockArrowDouble();
            dObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            dObj.BaseWidth = _baseWidth;
            dObj.HeadWidth = _headWidth;
            dObj.Direction = _direction;
            dObj.CopyCommonDataFrom(this);
            dObj.UpdateOutlinePoints();

            return dObj;
        }
        public override IShape CloneWithoutEffectResources()
        {
            ShapeBlockArrowDouble dObj = new ShapeBlockArrowDouble();
            dObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            dObj.BaseWidth = _baseWidth;
            dObj.HeadWidth = _headWidth;
            dObj.Direction = _direction;

            dObj.CopyCommonDataWithoutEffectFrom(this);
            return dObj;
        }
        #region Protected Method
        /// <summary>
        /// Only LeftRight and UpDown have builders; other directions leave the point list
        /// unchanged.
        /// </summary>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            switch (_direction)
            {
                case ArrowDirection.LeftRight:
                    {
                        ConstructOutlinePointsLeftRight(r, pts);
                    }
                    break;
                case ArrowDirection.UpDown:
                    {
                        ConstructOutlinePointsUpDown(r, pts);
                    }
                    break;
            }
        }

        public override double CalcArea()
        {
            double area = 0;
            switch (_direction)
            {
                case ArrowDirection.LeftRight:
                    {

                        //面积由1个矩形2个三角形组成
                        double h = _rect.Height * _baseWidth;
                        double w = _rect.Width * _headWidth;
                        // Worked example: 100 x 40 with base 0.5 and head 0.2 gives h = 20, w =
                        // 20, area = 20 x (100 - 40) + 40 x 20 = 1200 + 800 = 2000, the shaft
                        // between the heads plus two triangles of 400 each.
                        area = h * (_rect.Width - w * 2) + _rect.Height * w;

                    }
                    break;
                case ArrowDirection.UpDown:
                    {
                        double h = _rect.Width * _baseWidth;
                        double w = _rect.Height * _headWidth;
                        // Same shape turned upright: the shaft thickness comes from the width and
                        // both head lengths from the height.
                        area = h * (_rect.Height - w * 2) + _rect.Width * w;

                    }
                    break;
            }


            return area;
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Ten points starting at the left tip: for 100 x 40, base 0.5 and head 0.2 they are
        /// (0,20), (20,0), (20,10), (80,10), (80,0), (100,20), (80,40), (80,30), (20,30), (20,40).
        /// </summary>
        private void ConstructOutlinePointsLeftRight(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;


            // Gap between the rectangle edge and the shaft on each side, as h0 in the single
            // arrow.
            double height = r.Height * (1 - _baseWidth) / 2;


            pts.Clear();
            float x0, y0;
            x0 = (float)left;
            y0 = (float)((top + bottom) / 2);
            pts.Add(new PointF(x0, y0));

            // Each head takes _headWidth of the full width, measured in from its own end.
            x0 = (float)(left + r.Width * _headWidth);
            y0 = (float)(top);
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = (float)(top + height);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left + r.Width * (1 - _headWidth));
            y0 = pts[2].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[3].X;
            y0 = (float)(top);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(right);
            y0 = pts[0].Y;
            pts.Add(new PointF(x0, y0));



            x0 = pts[3].X;
            y0 = (float)(bottom);
            pts.Add(new PointF(x0, y0));

            x0 = pts[3].X;
            y0 = (float)(bottom - height);
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = pts[7].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[1].X;
            y0 = (float)(bottom);
            pts.Add(new PointF(x0, y0));
        }

        /// <summary>
        /// Ten points starting at the top tip: right corner of the top head, down the right side of
        /// the shaft, the bottom head and tip, then back up the left side of the shaft to the top
        /// head's left corner.
        /// </summary>
        private void ConstructOutlinePointsUpDown(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;


            // width is the side gap of the vertical shaft and height the length of each head,
            // measured in from the top and bottom edges.
            double width = r.Width * (1 - _baseWidth) / 2;
            double height = r.Height * _headWidth;


            pts.Clear();
            float x0, y0;
            x0 = (float)((left + right) / 2);
            y0 = (float)top;
            pts.Add(new PointF(x0, y0));

            x0 = (float)right;
            y0 = (float)(top + height);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(right - width);
            y0 = pts[1].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[2].X;
            y0 = (float)(bottom - height);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(right);
            y0 = pts[3].Y;
            pts.Add(new PointF(x0, y0));

            x0 = (float)((left + right) / 2);
            y0 = (float)(bottom);
            pts.Add(new PointF(x0, y0));


            x0 = (float)(left);
            y0 = pts[3].Y;
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left + width);
            y0 = pts[3].Y;
            pts.Add(new PointF(x0, y0));

            x0 = pts[7].X;
            y0 = pts[1].Y;
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left);
            y0 = pts[1].Y;
            pts.Add(new PointF(x0, y0));


        }

        #endregion


    }

    /// <summary>
    /// L形块箭头
    /// </summary>
    public class ShapeBlockArrowL : ShapeBlockArrow
    {


        #region Construction and destruction
        /// <summary>
        /// Only the type changes; the direction keeps the base default and is not read by this
        /// class's outline builder or area.
        /// </summary>
        public ShapeBlockArrowL()
        {
            _type = (int)ShapeType.BlockArrowL;
        }


        public override object Clone()
        {
            // Direction is not copied, since the L-shaped outline does not depend on it.
            ShapeBlockArrowL dObj = new ShapeBlockArrowL();
            dObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            dObj.BaseWidth = _baseWidth;
            dObj.HeadWidth = _headWidth;
            dObj.CopyCommonDataFrom(this);
            dObj.UpdateOutlinePoints();

            return dObj;
        }
        public override IShape CloneWithoutEffectResources()
        {
            ShapeBlockArrowL dObj = new ShapeBlockArrowL();
            dObj.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
            dObj.BaseWidth = _baseWidth;
            dObj.HeadWidth = _headWidth;

            dObj.CopyCommonDataWithoutEffectFrom(this);
            return dObj;
        }
        #endregion

        #region Protected Method
        /// <summary>
        /// Builds twelve points: an upward head over the left half with its tip at a quarter of the
        /// width, and a rightward head over the bottom half with its tip at three quarters of the
        /// height, joined by a vertical and a horizontal shaft meeting in the lower-left corner.
        /// </summary>
        protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
        {
            double left = r.Left;
            double top = r.Top;
            double right = r.Right;
            double bottom = r.Bottom;
            // heightH and heightVH are the head lengths, taken from the full height and full
            // width; widthB and heightV are the side gaps of each shaft inside its half of the
            // rectangle.
            double heightH = r.Height * _headWidth;

            // For 100 x 100 at the origin with base 0.5 and head 0.2: heightH = 20, widthB = 12.5,
            // heightV = 12.5, heightVH = 20, so the vertical shaft spans x = 12.5..37.5 around the
            // up tip at x = 25.
            double widthB = r.Width / 2 * (1 - _baseWidth) / 2;
            double heightV = r.Height / 2 * (1 - _baseWidth) / 2;
            double heightVH = r.Width * _headWidth;



            pts.Clear();
            float x0, y0;
            x0 = (float)left;
            y0 = (float)(top + heightH);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left + r.Width / 4);
            y0 = (float)top;
            pts.Add(new PointF(x0, y0));

            x0 = (float)((left + right) / 2);
            y0 = pts[0].Y;
            pts.Add(new PointF(x0, y0));

            x0 = (float)(pts[2].X - widthB);
            y0 = pts[0].Y;
            pts.Add(new PointF(x0, y0));


            x0 = pts[3].X;
            // Inner corner of the L, on the horizontal shaft's top edge: y = 50 + 12.5 = 62.5 in
            // the example.
            y0 = (float)((top + bottom) / 2 + heightV);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(right - heightVH);
            y0 = pts[4].Y;
            pts.Add(new PointF(x0, y0));


            x0 = pts[5].X;
            y0 = (float)((top + bottom) / 2);
            pts.Add(new PointF(x0, y0));


            x0 = (float)(right);
            // Right tip at three quarters of the height, centred on the horizontal shaft, which
            // spans y = 62.5..87.5 in the example.
            y0 = (float)(top + 3 * (bottom - top) / 4);
            pts.Add(new PointF(x0, y0));

            x0 = pts[5].X;
            y0 = (float)(bottom);
            pts.Add(new PointF(x0, y0));

            x0 = pts[5].X;
            y0 = (float)(bottom - heightV);
            pts.Add(new PointF(x0, y0));

            x0 = (float)(left + widthB);
            y0 = pts[9].Y;
            pts.Add(new PointF(x0, y0));


            x0 = pts[10].X;
            y0 = pts[0].Y;
            pts.Add(new PointF(x0, y0));


        }

        public override double CalcArea()
        {
            // Builds a separate point list from _rect and measures it as a polygon, so the stored
            // outline lists are not touched.
            List<PointF> pts = new List<PointF>();
            ConstructOutlinePoints(_rect, pts);


            return AreaMeasurementHelper.CalcAreaForPolygon(pts);

        }

        #endregion

    }
}
