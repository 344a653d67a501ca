/*
 * Turns the ellipse into a blur mask. A Gaussian-blurred bitmap of the area under the shape is
 * generated from _picBox and cached in _resManager; drawing then paints that bitmap clipped to the
 * ellipse and adds the outline. Every setter or method that changes geometry, rotation or blur
 * strength regenerates the bitmap through UpdateBlurData. Regeneration runs only while auto-update
 * is on and a picture box is set. SuspendAutoUpdate and ResumeAutoUpdate bracket a batch of
 * changes so the bitmap is rebuilt once, on resume. The draw methods only read the cached bitmap
 * and never generate it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// 椭圆模糊遮罩形状
    /// </summary>
    public class ShapeOvalBlur : ShapeOval,IBlurSettings
    {
        #region 公共属性 IShape

        public override System.Drawing.RectangleF Extent
        {
            get { return _rect; }
            set
            {
                _rect = value;
                // A new rectangle changes the blurred source region, so the cached bitmap is
                // rebuilt immediately.
                UpdateBlurData();
            }
        }

        #endregion

        #region 公共属性 IBlurSettings

        public override double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;

                // The angle is normalised before the rebuild, so the blur region is computed from
                // the stored value.
                UtilValueRange.ClampAngle(ref _rotation);

                UpdateBlurData();
            }
        }

        //模糊半径/模糊值，默认值为2
        public int BlurValue
        {
            get
            {
                return _blurValue;
            }
            set
            {
                // Values below 1 are raised to 1, which keeps the kernel size (2 × BlurValue + 1)
                // at 3 or more.
                _blurValue = value;
                if (_blurValue < 1)
                    _blurValue = 1;

                UpdateBlurData();
            }
        }
        private int _blurValue = Constants.DefaultBlurValue;

        #endregion

        #region 构造函数

        public ShapeOvalBlur()
        {
            _type = (int)ShapeType.OvalBlur;
            // This single filter instance is kept for the shape's lifetime and re-initialised on
            // every rebuild.
            _filter = new GaussianFilter();

            //边线类型为无
            _styleSettings.LineSettings.OutlineType = OutlineType.None;

            // Auto-update starts on, so any later change rebuilds the blur whenever a picture box
            // is set.
            _autoUpdate = true;
        }

        #endregion

        #region 自动执行模式控制
        //自动执行模式控制
        private bool _autoUpdate;

        /// <summary>
        /// 暂停自动更新
        /// </summary>
        public void SuspendAutoUpdate()
        {
            // While suspended, setters still store their values but skip the costly bitmap
            // rebuild.
            _autoUpdate = false;
        }

        /// <summary>
        /// 恢复自动更新
        /// </summary>
        public void ResumeAutoUpdate()
        {
            // Turning updates back on triggers one rebuild, so changes made while suspended take
            // effect.
            _autoUpdate = true;
            UpdateBlurData();
        }

        #endregion

        #region IShape 接口实现

        public override object Clone()
        {
            ShapeOvalBlur shape = new ShapeOvalBlur();
            // Updates are suspended while the copy is configured, so SetData, Rotation and
            // BlurValue do not each regenerate the bitmap. ResumeAutoUpdate then builds it once,
            // using the final values and the copied style.
            shape.SuspendAutoUpdate();
            //设置形状效果参数数据，不包括样式属性数据
            shape.SetData(_rect);
            shape.Rotation = _rotation;
            shape.BlurValue = _blurValue;
            //设置形状操作的必须资源
            shape.PicBox = _picBox;
            //设置样式属性数据
            shape.StyleSettings.CopyFrom(_styleSettings);
            shape.ResumeAutoUpdate();
            return shape;
        }

        /// <summary>
        /// Same as Clone, except the copied style has its effect data cleared before the single
        /// rebuild.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeOvalBlur shape = new ShapeOvalBlur();
            shape.SuspendAutoUpdate();
            shape.SetData(_rect);
            shape.Rotation = _rotation;
            shape.BlurValue = _blurValue;
            //设置形状操作的必须资源
            shape.PicBox = _picBox;
            //设置样式属性数据
            shape.StyleSettings.CopyFrom(_styleSettings);
            //清除效果样式数据
            UtilStyleSettings.ClearEffect(shape.StyleSettings);
            shape.ResumeAutoUpdate();
            return shape;
        }

        #endregion

        #region override FormShape

        /// <summary>
        /// Each geometry change goes through the base class first, so the rebuild sees the updated
        /// _rect.
        /// </summary>
        public override void SetData(RectangleF rect)
        {
            base.SetData(rect);
            UpdateBlurData();
        }

        public override void SetData(float left, float top, float right, float bottom)
        {
            base.SetData(left, top, right, bottom);
            UpdateBlurData();
        }

        /// <summary>
        /// 平移形状
        /// </summary>
        /// <param name="xDelta"></param>
        /// <param name="yDelta"></param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            base.TranslateShape(xDelta, yDelta);
            UpdateBlurData();
        }
        #endregion

        #region Shape override
        /// <summary>
        /// Lets callers force a rebuild, subject to the same auto-update and picture-box
        /// conditions.
        /// </summary>
        public override void UpdateFilterResource()
        {
            UpdateBlurData();
        }
        #endregion

        #region override ShapeBasic

        /// <summary>
        /// Draws the cached blur clipped to the ellipse, then the outline outside the clip. Unlike
        /// the base oval, it draws no shadow, glow or text.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {            
            //绘制形状主体            
            if (g != null)
            {

                RectangleF r = _rect;
                
                RectangleF rView = _rect;
                //从图像坐标系转换到视窗坐标系中
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);
                using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(rView)))
                {
                    //2. 绘制形状主体，裁剪到主体形状中
                    DrawImage(g, imageSpaceConverter);
                }

                //绘制形状边线      
                ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, _styleSettings.LineSettings, rView);

            }
        }

        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            //绘制主体形状
            if (g == null)
                return;

            RectangleF r = _rect;
            
            RectangleF rView = _rect;
            //从图像坐标系转换到视窗坐标系中
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);
            //进行主体矩形的中心到视窗坐标系并进行相对偏移处理
            PointF ptCenter = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            // The clip ellipse is placed relative to the view-space center, matching the
            // translated drawing done in DrawContentWithTransformation.
            UtilGraphic.RelateToPoint(ref rView, ptCenter);

            //执行裁剪策略
            using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(rView)))
            {
                //2. 绘制形状主体，裁剪到主体形状中
                DrawContentWithTransformation(g, imageSpaceConverter);
            }

            //绘制形状边线             
            ShapeHelper.DrawOvalWithStyle(g, imageSpaceConverter, _styleSettings.LineSettings, rView);
        }
        #endregion

        #region 边界控制

        /// <summary>
        /// 更新模糊参数
        /// </summary>
        private void UpdateBlurData()
        {
            // Skipped while suspended or before a picture box exists; in those cases any
            // previously cached bitmap stays in _resManager.
            if (_autoUpdate && _picBox != null)
            {
                Rectangle blurSourceRegion = BlurBitmapGenerator.CalcSourceBitmapRegion(_rect,
                    _rotation, _filter, _blurValue);
                // The kernel size is always odd, giving it a center pixel: a BlurValue of 2 gives
                // 5, and a BlurValue of 1 gives 3.
                int kernelSize = _blurValue * 2 + 1;
                // The filter is sized to the source region, which is derived from the rectangle,
                // rotation, filter and blur value.
                _filter.InitParameters(blurSourceRegion.Width, blurSourceRegion.Height, kernelSize);

                //先生成模糊图像像素数据
                Bitmap bmpBlur = BlurBitmapGenerator.CreateBitmapForBlurRegion(_picBox, this,
                    _filter, _blurValue);

                // Replaces the cached image that DrawImage reads.
                _resManager.UpdateImage(ImageResourceType.BlurImage, bmpBlur);
            }
        }

        #endregion

        #region 图像缩放操作

        /// <summary>
        /// 计算图像实际绘制的区域
        /// </summary>
        /// <param name="imageSpaceConverter"></param>
        /// <returns></returns>
        private RectangleF CalcDrawingRegion(IImageSpaceConverter imageSpaceConverter)
        {
            RectangleF rView = _rect;
            //从图像坐标系转换到视窗坐标系中
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            // The drawing region is the extent returned for the view rectangle at the current
            // rotation, and its top-left corner becomes the bitmap's position.
            return UtilShape.CalcRectangleExtent(rView, _rotation);
        }

        #endregion

        #region 形状绘制方法

        //进行旋转变换后绘制主体形状
        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The graphics state is restored in finally, so the rotation and translation never
            // leak into later drawing, even if an exception occurs.
            GraphicsState gs = g.Save();

            try
            {
                //矩阵变换
                PointF ptCenter = this.Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

                // With GDI+'s default prepend order, the translation below acts on points first.
                // The image is therefore positioned relative to the view center and then rotated
                // by -_rotation degrees.
                g.RotateTransform((float)(-(float)_rotation));

                g.TranslateTransform(-ptCenter.X, -ptCenter.Y);

                DrawImage(g, imageSpaceConverter);
            }
            finally
            {
                g.Restore(gs);
            }
        }

        /// <summary>
        /// 绘制实体图像
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        private void DrawImage(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Nothing is drawn until UpdateBlurData has cached a bitmap.
            Bitmap bmp = _resManager.GetImage(ImageResourceType.BlurImage) as Bitmap;
            if (bmp != null)
            {
                RectangleF rView = CalcDrawingRegion(imageSpaceConverter);

                // The size comes from the bitmap's pixel dimensions converted to view scale, and
                // the position comes from the drawing region. For example, if the converter scales
                // by 2, a 200x100 bitmap draws at 400x200 at the region's top-left corner.
                RectangleF r = new RectangleF(0, 0, (float)bmp.Width, (float)bmp.Height);
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
                r.X = rView.X;
                r.Y = rView.Y;

                // Nearest-neighbour interpolation keeps the blurred pixels unsmoothed when the
                // bitmap is scaled.
                UtilDrawing.DrawImageWithSettings(g, bmp, r, InterpolationMode.NearestNeighbor);
            }
        }

        #endregion

        #region 属性定义

        private GaussianFilter _filter;

        #endregion

    }
}
