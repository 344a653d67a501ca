/*
 * Draws an oval callout whose tail is a two-segment line from a point on the ellipse edge, through
 * a middle point, to the tip. The edge point is never stored: it is recomputed from the body
 * rectangle and `_basePointAngle` whenever it is needed, so it follows the oval when the rectangle
 * moves or is resized. Each drawing path copies the stored rectangle and points, converts the
 * copies to view coordinates, and draws the shadow, then the glow, then the body and the line.
 * Clone, translate, flip and `SetCalloutBoxOvalLine2Data` keep the tip, middle point and angle
 * consistent with one another.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Curve;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 椭圆标注框（直线尾巴）图形.
    /// </summary>
    public class ShapeCalloutBoxOvalLine2 : ShapeCalloutBoxOval
    {
        #region 字段

        /// <summary>
        /// 基准点的角度位置.
        /// </summary>
        protected double _basePointAngle;

        /// <summary>
        /// 标注点.
        /// </summary>
        protected PointF _ptMid;
        #endregion

        #region 属性

        /// <summary>
        /// 设置尾巴尖角的位置.
        /// </summary>
        public override PointF Tip
        {
            set
            {
                // Only the field is assigned here; no other state is recalculated when the tip
                // changes.
                this._ptTip = value;
            }
        }

        /// <summary>
        /// 设置椭圆标注框的大小和位置.
        /// </summary>
        public override RectangleF BodyBox
        {
            set
            {
                // Replacing the rectangle also moves the tail's start, because
                // `GetBasePointPhysicalPosition` derives that point from `_rect` and the stored
                // angle.
                _rect = value;
            }
        }

        /// <summary>
        /// 设置当前椭圆标注框的基准点的角度位置： 角度是平面座标系中的角度位置，
        /// 其起始方向是水平方向，方向为逆时针.
        /// </summary>
        public double BasePointAngle
        {
            get { return this._basePointAngle; }
            // The value is stored unchecked, with no range limit, and is passed as is to
            // `UtilGraphic.CalcPointOnEllipse` when the base point is needed.
            set { this._basePointAngle = value; }
        }

        /// <summary>
        /// 获取和设置椭圆标注框的标注点.
        /// </summary>
        public PointF MidPoint
        {
            get { return this._ptMid; }
            // The middle point is kept in the same coordinate space as `_rect` and `_ptTip`; the
            // drawing methods convert all three with the same image space converter.
            set { this._ptMid = value; }
        }
        #endregion

        #region 构造和析构函数

        /// <summary>
        /// 构造一个椭圆标注框图形.
        /// </summary>
        public ShapeCalloutBoxOvalLine2()
        {
            this._type = (int)ShapeType.CalloutBoxOvalLine2;
            // The default of 90 is the starting angle fed to `CalcPointOnEllipse` to place the
            // tail's start on the ellipse.
            this._basePointAngle = 90d;
            // `Point` converts implicitly to `PointF`, so the middle point starts at (0, 0) until
            // a caller sets it.
            this._ptMid = new Point();
        }
        #endregion

        #region 绘制

        /// <summary>
        /// 绘制椭圆标注框.
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // A null body drawer makes the three-argument overload draw the body from this shape's
            // own style settings.
            DrawShape(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// 绘制椭圆标注框.
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // As in `DrawShape`, a null drawer selects drawing from this shape's own style
            // settings.
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// 绘制椭圆标注框
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="bodyDrawer">椭圆体绘制器</param>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter,
            IShapeBodyDrawer bodyDrawer)
        {
            // Without a canvas nothing is drawn, not even the shadow or the glow.
            if (g == null)
            {
                return;
            }

            RectangleF rt = this._rect;
            // Works on a local copy because the conversion below rewrites its argument by ref; the
            // stored `_rect` must stay in model coordinates.
            RectangleF r = new RectangleF(rt.X, rt.Y, rt.Width, rt.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

            PointF ptMid = new PointF(_ptMid.X, _ptMid.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

            // The base point is computed on the model rectangle first and converted afterwards,
            // the same way as the tip and middle point, so all three end up in one coordinate
            // space.
            PointF ptBase = GetBasePointPhysicalPosition();
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

            //连接线阴影
            DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);

            //绘制发光（若需要）
            DrawContentGlow(g, imageSpaceConverter);

            // Picks between the shape's own fill and style and an external drawer; both overloads
            // then draw the connecting line with the same three points.
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, bodyDrawer);
            }
        }

        /// <summary>
        /// 绘制椭圆标注框
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="bodyDrawer">椭圆体绘制器</param>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            if (g == null)
            {
                return;
            }

            RectangleF rt = this._rect;
            RectangleF r = new RectangleF(rt.X, rt.Y, rt.Width, rt.Height);
            // The conversions match `DrawShape`; the difference is the extra step below that
            // relates each value to the converted center.
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

            PointF ptMid = new PointF(_ptMid.X, _ptMid.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

            PointF ptBase = GetBasePointPhysicalPosition();
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

            PointF ptCenter = this.Center;
            // The center goes through the same conversion as the other values, so it is expressed
            // in the same view space before the relating step.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            // The rectangle and all three points are passed to `RelateToPoint` with the same
            // center, so the tail stays attached to the oval after the step.
            UtilGraphic.RelateToPoint(ref r, ptCenter);
            UtilGraphic.RelateToPoint(ref ptTip, ptCenter);
            UtilGraphic.RelateToPoint(ref ptMid, ptCenter);
            UtilGraphic.RelateToPoint(ref ptBase, ptCenter);

            //连接线阴影
            DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);

            //绘制发光（若需要）
            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, bodyDrawer);
            }
        }
        #endregion

        #region 克隆
        /// <summary>
        /// 克隆椭圆标注框,克隆时需要复制所有特性（包含非常规资源）.
        /// </summary>
        /// <returns>椭圆图形</returns>
        public override object Clone()
        {
            // Copies the rectangle, middle point, tip and angle; the base point needs no copy
            // because it is derived from the rectangle and the angle.
            ShapeCalloutBoxOvalLine2 calloutBoxOval = new ShapeCalloutBoxOvalLine2();
            calloutBoxOval.SetBox(this._rect);
            calloutBoxOval.MidPoint = this._ptMid;
            calloutBoxOval.SetTip(this._ptTip);
            calloutBoxOval.BasePointAngle = this._basePointAngle;

            // This is the only difference from `CloneWithoutEffectResources`, which calls
            // `CopyCommonDataWithoutEffectFrom` instead.
            calloutBoxOval.CopyCommonDataFrom(this);
            return calloutBoxOval;
        }

        /// <summary>
        /// 克隆椭圆标注框,克隆时只需要复制常规属性（不复制非常规资源）.
        /// </summary>
        /// <returns>椭圆图形</returns>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeCalloutBoxOvalLine2 calloutBoxOval = new ShapeCalloutBoxOvalLine2();
            calloutBoxOval.SetBox(this._rect);
            calloutBoxOval.MidPoint = this._ptMid;
            calloutBoxOval.SetTip(this._ptTip);
            calloutBoxOval.BasePointAngle = this._basePointAngle;

            // Copies the common data through the variant that leaves out effect resources; the
            // geometry copy above is identical to `Clone`.
            calloutBoxOval.CopyCommonDataWithoutEffectFrom(this);
            return calloutBoxOval;
        }

        /// <summary>
        /// 平移图形
        /// </summary>
        /// <param name="xDelta">横坐标平移量 </param>
        /// <param name="yDelta">纵坐标平移量</param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            // Moving the rectangle also moves the derived base point, so the angle is left
            // unchanged. Only the stored points need an explicit shift. For example, a shift of
            // (5, -2) moves the rectangle, the middle point and the tip by (5, -2).
            this._rect.X += xDelta;
            this._rect.Y += yDelta;
            UtilGraphic.TranslatePoint(ref _ptMid, xDelta, yDelta);
            UtilGraphic.TranslatePoint(ref _ptTip, xDelta, yDelta);
        }
        #endregion

        #region 绘制蒙版
        /// <summary>
        /// 绘制椭圆标注框蒙版.
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter
            , ShapeMaskType maskType)
        {
            // This is called before the geometry is converted. The mask path draws no shadow and
            // no glow, only the body and the line in a style derived from `maskType`.
            this.CalculateActualCornerRadius(imageSpaceConverter);

            RectangleF rt = this._rect;
            RectangleF r = new RectangleF(rt.X, rt.Y, rt.Width, rt.Height);
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

            // The tip, middle point and base point are converted exactly as in `DrawShape`, so the
            // mask covers the same pixels as the visible shape.
            PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

            PointF ptMid = new PointF(_ptMid.X, _ptMid.Y);
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

            PointF ptBase = GetBasePointPhysicalPosition();
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

            //使用蒙版渲染风格
            StyleSettings styleSetting = UtilStyleSettings.CreateStyleSettingsForShapeEffect(this._styleSettings, maskType);

            //绘制内容
            DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, styleSetting);
        }
        #endregion

        #region 镜像变换
        /// <summary>
        /// 对图形进行镜像变换.
        /// </summary>
        /// <param name="flip">镜像方式</param>
        public override void FlipShape(FlipResult flip)
        {
            PointF ptCenter = this.Center;

            // The tip and the middle point are flipped together relative to the unchanged `_rect`.
            // They are read back by index, so the order of the adds, tip at index 0 and middle
            // point at index 1, must match the reads below.
            List<PointF> listPt = new List<PointF>();
            listPt.Add(_ptTip);
            listPt.Add(_ptMid);
            UtilFlip.FlipPoints(listPt, flip, _rect);
            this.SetTip(listPt[0]);
            this.MidPoint = listPt[1];

            // The rectangle itself is not flipped here, so the base point is mirrored by flipping
            // the angle, not by moving a stored point.
            this._basePointAngle = UtilFlip.FlipAngle2(_basePointAngle, flip);
            // Effect resources are rebuilt after the geometry changes, as
            // `SetCalloutBoxOvalLine2Data` also does.
            this.UpdateShapeEffectResource(ShapeSettingsType.None);
        }
        #endregion

        #region 修改点坐标

        /// <summary>
        /// 修改椭圆尾巴尖点.
        /// </summary>
        protected override void UpdateTipTriangle()
        {
            //不处理.
        }
        #endregion

        #region 基准点坐标
        /// <summary>
        /// 获取基准点物理座标.
        /// </summary>
        /// <returns>基准点物理座标</returns>
        public PointF GetBasePointPhysicalPosition()
        {
            // The point is recalculated on every call from the current `_rect` and angle. It is in
            // the same coordinates as `_rect`, so callers must convert it before drawing.
            return UtilGraphic.CalcPointOnEllipse(this._rect, _basePointAngle);
        }

        /// <summary>
        /// 设置椭圆标注框（直线尾巴）的各项数据.
        /// </summary>
        /// <param name="ptTip">尾巴尖点</param>
        /// <param name="ptMid">标注点</param>
        /// <param name="basePointAngle">基准点角度</param>
        public void SetCalloutBoxOvalLine2Data(PointF ptTip, PointF ptMid, double basePointAngle)
        {
            // The tip, middle point and angle are all set before the single effect resource
            // refresh, so the refresh sees the complete new geometry.
            this.SetTip(ptTip);
            this.MidPoint = ptMid;
            this.BasePointAngle = basePointAngle;

            this.UpdateShapeEffectResource(ShapeSettingsType.None);
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 绘制椭圆标注框内容.（使用当前风格设置）
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="r">绘制椭圆区域</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>
        /// <param name="ptBase">基本点位置</param>

        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, PointF ptMid, PointF ptBase)
        {
            // Convenience overload that draws the body and the line with this shape's current
            // style settings.
            this.DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, this._styleSettings);
        }

        /// <summary>
        /// 绘制椭圆标注框内容(椭圆体和连接线).
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="r">绘制椭圆区域</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>
        /// <param name="ptBase">基本点位置</param>
        /// <param name="styleSettings">风格设置</param>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase, StyleSettings styleSettings)
        {
            // The body is drawn first and the line second, so the tail's line lies on top of the
            // filled oval and its outline.
            this.DrawBody(g, imageSpaceConverter, r, styleSettings);

            // The line is drawn with the style's line settings, the same settings `DrawBody` uses
            // for the oval outline.
            this.DrawLine(g, imageSpaceConverter, ptTip, ptMid, ptBase, styleSettings.LineSettings);
        }

        /// <summary>
        /// 绘制椭圆标注框内容(椭圆体和连接线).
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="r">绘制矩形区域</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>
        /// <param name="ptBase">基本点位置</param>
        /// <param name="bodyDrawer">椭圆体绘制器</param>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
            RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase,
            IShapeBodyDrawer bodyDrawer)
        {
            // While the setter is alive, the clip is set to the ellipse path, so whatever the
            // external drawer paints is limited to the oval.
            using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, DrawHelper.CreateEllipsePath(r)))
            {
                // The drawer receives only the canvas and the converter; the rectangle reaches it
                // only through the clip set above.
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }

            //绘制椭圆的不确定性线宽.
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, r);

            // With a body drawer the leader uses the drawer's line settings, as the oval outline
            // does.
            this.DrawLine(g, imageSpaceConverter, ptTip, ptMid, ptBase, bodyDrawer.LineSettings);
        }

        /// <summary>
        /// 绘制椭圆标注框体部.（使用当前风格设置）
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="r">绘制椭圆区域</param>
        private void DrawBody(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            DrawBody(g, imageSpaceConverter, r, this._styleSettings);
        }

        /// <summary>
        /// 绘制椭圆标注框体部.（使用风格设置）
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpacceConverter">图像空间转换器</param>
        /// <param name="r">绘制椭圆区域</param>
        /// <param name="styleSettings">风格设置</param>
        private void DrawBody(Graphics g, IImageSpaceConverter imageSpacceConverter, RectangleF r, StyleSettings styleSettings)
        {
            // Only color, gradient, image and current image fills paint the interior; any other
            // fill type skips filling, but the text block and the outline below are still drawn.
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush graphicsBrush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        // `CreateBrush` may yield no brush, and then the fill is skipped rather
                        // than failing.
                        if (graphicsBrush != null)
                        {
                            g.FillEllipse(graphicsBrush, r);
                        }
                    }
                    break;
                case FillType.Image:
                    // The image fill helper takes the rectangle before the null argument, while
                    // the current image helper below takes it after.
                    this.FillImageContent(g, imageSpacceConverter, r, null);
                    break;
                case FillType.CurrentImage:
                    this.FillCurrentImageContent(g, imageSpacceConverter, null, r);
                    break;
            }

            //绘制文本块
            using (GraphicsPath pathEllipse = DrawHelper.CreateEllipsePath(r))
            {
                DrawTextBlock(g, imageSpacceConverter, r, pathEllipse);
            }

            //绘制椭圆的不确定性线宽.
            ShapeHelper.DrawOvalWithStyle(g, imageSpacceConverter, styleSettings.LineSettings, r);
        }

        /// <summary>
        /// 绘制椭圆标注框连接线.（使用当前风格设置）
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>/// 
        /// <param name="ptBase">基本点位置</param>
        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter,
            PointF ptTip, PointF ptMid, PointF ptBase)
        {
            // Convenience overload that uses the line settings from this shape's current style.
            this.DrawLine(g, imageSpaceConverter, ptTip, ptMid, ptBase, this._styleSettings.LineSettings);
        }

        /// <summary>
        /// 绘制椭圆标注框连接线.（使用风格设置）
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>
        /// <param name="ptBase">基本点位置</param>
        /// <param name="lineSettings">连接线风格</param>
        private void DrawLine(Graphics g, IImageSpaceConverter imageSpaceConverter,
            PointF ptTip, PointF ptMid, PointF ptBase, OutlineSettings lineSettings)
        {
            // The order makes the polyline start on the ellipse edge, bend at the middle point and
            // end at the tip. For example, base (50, 0), middle (80, -30) and tip (120, -30) give
            // one diagonal segment and then one horizontal segment.
            PointF[] pts = { ptBase, ptMid, ptTip };
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, pts, lineSettings);
        }

        /// <summary>
        /// 绘制椭圆图形的连接线阴影.
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="r">绘制椭圆区域</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>/// <param name="ptBase">基本点位置</param>
        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, PointF ptMid, PointF ptBase)
        {
            // When no shadow is needed, neither kind of shadow is drawn and no offset is computed.
            if (!this.IsNecessaryToDrawShadow())
            {
                return;
            }

            if (this.IsBlurShadow == true)    //阴影方式：阴影方式：模糊阴影
            {
                // The blur shadow is drawn without the converted rectangle and points computed by
                // the caller.
                this.DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else                            //阴影方式：实心阴影          
            {
                // The solid shadow redraws the whole shape, body and line, at an offset position.
                this.DrawSolidContentShadow(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
            }
        }

        /// <summary>
        /// 绘制实心椭圆标注框（直线尾巴）图形的实心阴影.
        /// </summary>
        /// <param name="g">画布</param>
        /// <param name="imageSpaceConverter">图像空间转换器</param>
        /// <param name="r">绘制椭圆区域</param>
        /// <param name="ptTip">尖点位置</param>
        /// <param name="ptMid">标注点</param>/// <param name="ptBase">基本点位置</param>
        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r,
            PointF ptTip, PointF ptMid, PointF ptBase)
        {
            double xOffset = 0;
            double yOffset = 0;
            //这个坐标是经过偏移后的视图坐标.
            this.CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);
            // `r` and the points are value copies, so shifting them only moves the shadow. For
            // example, an offset of (4, 3) moves a rectangle at (10, 20) to (14, 23) and every
            // tail point by the same amount.
            r.Offset((float)xOffset, (float)yOffset);
            UtilGraphic.TranslatePoint(ref ptTip, (float)xOffset, (float)yOffset);
            UtilGraphic.TranslatePoint(ref ptMid, (float)xOffset, (float)yOffset);
            UtilGraphic.TranslatePoint(ref ptBase, (float)xOffset, (float)yOffset);

            // The shadow is drawn with a style derived from the shape's own style, through the
            // same `DrawContent` overload that draws the shape itself, so its outline matches the
            // shape.
            StyleSettings abstractStyle = UtilStyleSettings.CreateStyleSettingsForSolidShadow(this._styleSettings);
            this.DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, abstractStyle);
        }
        #endregion
    }
}
