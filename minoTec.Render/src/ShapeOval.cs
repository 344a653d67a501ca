/*
 * Draws an ellipse inscribed in the shape's rectangle _rect, which is kept in image coordinates
 * and converted to view coordinates on every draw. Both draw paths convert a copy of the rectangle
 * and then paint in a fixed order: shadow, then glow, then the body, so each later layer overdraws
 * the earlier ones. The transformation path also expresses the view rectangle relative to the
 * shape's view-space center. The body is either the shape's own fill, clipped text and outline, or
 * a caller-supplied body drawer clipped to the ellipse. Length and area come from ellipse helpers
 * applied to _rect.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    /// <summary>
    /// 椭圆形状
    /// </summary>
    public class ShapeOval : ShapeRectangle
    {
        #region 公共属性 IShape

        /// <summary>
        /// Setting the extent only replaces _rect. The blur and pixelation subclasses below
        /// override this setter so that it also regenerates their cached bitmaps.
        /// </summary>
        public override System.Drawing.RectangleF Extent
        {
            get { return _rect; }
            set
            {
                _rect = value;
            }
        }

        #endregion

        #region 构造函数
        public ShapeOval()
        {
            _type = (int)ShapeType.Oval;            
        }
        #endregion

        #region override FormShape

        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Delegates with a null body drawer, which makes the three-argument overload paint the
            // shape's own fill, text and outline.
            DrawShape(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Same layering as DrawShape, but routed through the overload that places the view
        /// rectangle relative to the view-space center.
        /// </summary>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            //无变换矩阵过程
            DrawShapeWithTransformation(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// Returns without drawing when the Graphics is null.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            //绘制主体形状
            if (g == null)
                return;

            RectangleF r = _rect;
            

            // The conversion works through a ref argument, so it is given a copy and _rect keeps
            // its image coordinates for later draws and measurements.
            RectangleF rView = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            //从图像坐标系转换到视窗坐标系中
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);
            //添加形状外观效果
            DrawContentShadow(g, imageSpaceConverter, rView);
            DrawContentGlow(g, imageSpaceConverter);

            // A null bodyDrawer selects the shape's styled content. Otherwise the drawer paints
            // inside an elliptical clip, and only the outline uses this shape's geometry.
            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rView);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rView, bodyDrawer);
            }            
        }

        /// <summary>
        /// Differs from DrawShape only in shifting rView relative to the view-space center before
        /// shadow and content are drawn.
        /// </summary>
        protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
        {
            //绘制主体形状
            if (g == null)
                return;

            RectangleF r = _rect;

            RectangleF rView = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
            //从图像坐标系转换到视窗坐标系中
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);
            //进行主体矩形的中心到视窗坐标系并进行相对偏移处理
            PointF ptCenter = this.Center;
            // The center goes through the same image-to-view conversion, so RelateToPoint works on
            // two values in view units.
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            UtilGraphic.RelateToPoint(ref rView, ptCenter);

            //添加形状外观效果
            DrawContentShadow(g, imageSpaceConverter, rView);
            DrawContentGlow(g, imageSpaceConverter);

            if (bodyDrawer == null)
            {
                DrawContent(g, imageSpaceConverter, rView);
            }
            else
            {
                DrawContent(g, imageSpaceConverter, rView, bodyDrawer);
            }

        }

        #endregion

        #region IShape 接口实现

        /// <summary>
        /// The new oval receives this rectangle through SetData and then the common shape data.
        /// CloneWithoutEffectResources below differs only in calling
        /// CopyCommonDataWithoutEffectFrom.
        /// </summary>
        public override object Clone()
        {
            ShapeOval shape = new ShapeOval();
            shape.SetData(_rect);
            shape.CopyCommonDataFrom(this);
            return shape;
        }

        public override IShape CloneWithoutEffectResources()
        {
            ShapeOval shape = new ShapeOval();
            shape.SetData(_rect);
            shape.CopyCommonDataWithoutEffectFrom(this);
            return shape;
        }

        #endregion

        #region override ShapeBasic

        /// <summary>
        /// Text is drawn only when IsNecessaryToDrawBlockText allows it. The caller's clip is
        /// captured first and restored in finally, so an exception during text drawing cannot leave
        /// the Graphics clipped.
        /// </summary>
        protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            if (!IsNecessaryToDrawBlockText())
                return;

            //利用矩形所在椭圆对文本区域进行自动裁剪显示
            using (GraphicsPath gp = CreateGraphicsPathForContent(r))
            {
                //设置裁剪区域
                Region ov = g.Clip;
                try
                {
                    g.SetClip(gp);

                    //对显示范围根据当前的静态/动态对齐模式进行相应的裁剪后，绘制文本
                    RectangleF rF = r;
                    UpdateRectangleWithMargin(ref rF, imageSpaceConverter);

                    // Intersect narrows the elliptical clip by the margin-adjusted rectangle, so
                    // text stays inside both boundaries.
                    g.SetClip(rF, CombineMode.Intersect);

                    DrawBlockText(g, imageSpaceConverter, rF);
                }
                finally
                {
                    g.Clip = ov;
                }
            }
        }

        /// <summary>
        /// 绘制图片内容
        /// </summary>
        protected override void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {

            // Fills the ellipse with the image held in _resManager, laid out according to the
            // shape's own fill settings.
            ShapeRenderHelper.FillOvalWithImageContent(g, imageSpaceConverter, r, _resManager, _styleSettings.FillSettings);
        }

        /// <summary>
        /// 填充图片内容
        /// </summary>
        protected override void FillCurrentImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rView)
        {
            // Takes its pixels from _picBox and the current-image fill settings instead of from
            // the resource manager.
            ShapeRenderHelper.FillOvalWithCurrentImageContent(g, imageSpaceConverter, rView, _picBox, _styleSettings.FillSettings.FillWithCurrentImageSettings);
        }

        /// <summary>
        /// 生成显示区域的包围线路径
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
        {
            // The caller owns the returned path and must dispose it, as DrawTextBlock does with
            // its using block.
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(r);
            return gp;
        }

        /// <summary>
        /// Draws the whole oval in view coordinates with a style derived from the current style for
        /// the given mask type. It reuses the styled DrawContent overload, so fill, text and
        /// outline all follow the mask style.
        /// </summary>
        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            //只是利用当前形状的样式进行最大化遮罩绘制
            StyleSettings baseStyleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
            RectangleF r = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
            DrawContent(g, imageSpaceConverter, r, baseStyleSettings);
        }

        /// <summary>
        /// Perimeter and area are computed from _rect in image coordinates, so the view conversion
        /// does not affect them.
        /// </summary>
        public override LengthMeasurement CalcLength()
        {
            return LengthMeasurementHelper.CalcPerimeterForEllipse(_rect);
        }

        public override double CalcArea()
        {
            return AreaMeasurementHelper.CalcAreaForOval(_rect);
        }
        #endregion

        #region 形状绘制方法

        /// <summary>
        /// 主体形状
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        /// <param name="r">控制区域的矩形，已经经过相应的坐标变换</param>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            //1. 填充区域 
            switch (_styleSettings.FillSettings.FillType)
            {
                // Color and gradient share one brush path. A null brush from CreateBrush simply
                // skips the fill, and the brush built for r is disposed right after filling.
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush br = DrawHelper.CreateBrush(_styleSettings.FillSettings, r))
                    {
                        if (br != null)
                        {
                            g.FillEllipse(br, r);
                        }
                    }
                    break;
                // Image fills go through the virtual fill methods, so a subclass override changes
                // them here.
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, r);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, r);
                    break;
                // None, and any unlisted fill type, leave the interior empty but still draw the
                // text and outline below.
                case FillType.None:
                default:
                    break;
            }

            //2. 绘制文字
            DrawTextBlock(g, imageSpaceConverter, r);  

            //3. 绘制边线            
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, _styleSettings.LineSettings, r);
        }

        /// <summary>
        /// Follows the same three steps as the overload above, but reads fill type, brush and line
        /// from styleSettings. The image fill methods it calls still read the shape's own
        /// _styleSettings.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
        {
            //1. 填充区域 
            switch (styleSettings.FillSettings.FillType)
            {
                case FillType.Color:
                case FillType.Gradient:
                    using (Brush br = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        if (br != null)
                        {
                            g.FillEllipse(br, r);
                        }
                    }
                    break;
                case FillType.Image:
                    FillImageContent(g, imageSpaceConverter, r);
                    break;
                case FillType.CurrentImage:
                    FillCurrentImageContent(g, imageSpaceConverter, r);
                    break;
                case FillType.None:
                default:
                    break;
            }

            //2. 绘制文字
            DrawTextBlock(g, imageSpaceConverter, r);

            //3. 绘制边线            
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, r);
        }

        /// <summary>
        /// The body drawer paints while the elliptical clip built from rBox is active. The outline
        /// is drawn after the using block ends and uses the drawer's line settings rather than the
        /// shape's.
        /// </summary>
        private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox, IShapeBodyDrawer bodyDrawer)
        {
            //1. 进行主体渲染区域裁剪
            using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, CreateGraphicsPathForContent(rBox)))
            {
                //2. 主题内容
                bodyDrawer.DrawBody(g, imageSpaceConverter);
            }
            //绘制边线
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, rBox);
        }

        #endregion

        #region 形状阴影绘制方法

        /// <summary>
        /// 绘制形状内容对应区域的阴影
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // Nothing is drawn unless IsNecessaryToDrawShadow returns true. A blurred shadow
            // ignores r, while a solid shadow is an offset copy of it.
            if (IsNecessaryToDrawShadow())
            {
                if (IsBlurShadow)
                {
                    DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
                    DrawSolidContentShadow(g, imageSpaceConverter, r);
                }
            }           
        }

        /// <summary>
        /// 绘制实体形状阴影
        /// </summary>
        /// <param name="r">控制区域的矩形，已经经过相应的坐标变换</param>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
        {
            // The offset is computed in view units and applied to the by-value copy r, so the
            // caller's rectangle is unchanged. For example, offsets of 4 and 3 move a rectangle at
            // (10,10) to (14,13).
            double xOffset, yOffset;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffset, out yOffset);
            r.Offset((float)xOffset, (float)yOffset);

            //绘制形状主体
            StyleSettings baseStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
            // The solid-shadow style derived from _styleSettings supplies both the fill and the
            // outline of the offset ellipse.
            using (Brush brush = DrawHelper.CreateBrush(baseStyleSettings.FillSettings, r))
            {
                if (brush != null)
                {
                    g.FillEllipse(brush, r);
                }
            }
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, baseStyleSettings.LineSettings, r);
        }

        #endregion
    }
}
