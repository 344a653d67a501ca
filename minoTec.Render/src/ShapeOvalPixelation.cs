/*
 * Turns the ellipse into a pixelation mask. A bitmap of the image under the shape is built from
 * _picBox with the chosen cell size and cached in _resManager. It is then drawn either clipped to
 * the ellipse or unclipped, depending on ConstrainCellsInBoundary. Changes to extent, rotation,
 * cell size or position rebuild the bitmap through UpdatePixelationData, provided auto-update is
 * on and a picture box is set. SuspendAutoUpdate and ResumeAutoUpdate batch several changes into
 * one rebuild. No outline is drawn, and the draw methods only read the cached bitmap.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
    /// <summary>
    /// 椭圆胶片化遮罩形状
    /// </summary>
    public class ShapeOvalPixelation:ShapeOval, IPixelationSettings
    {
        #region 公共属性 IPixelationSettings

        //胶片颗粒大小
        public int CellSize
        {
            get
            {
                return _cellSize;
            }
            set
            {
                _cellSize = value;
                // Zero or negative sizes fall back to the default cell size rather than being
                // raised to 1.
                if (_cellSize <= 0)
                    _cellSize = Constants.DefaultPixelationCellSize;

                UpdatePixelationData();
            }
        }

        //胶片是否限制在胶片区域内
        public bool ConstrainCellsInBoundary
        {
            get
            {
                return _bConstrainCellInBoundary;
            }
            set
            {
                // Changing the flag triggers no rebuild. The draw methods read it to choose
                // between clipped and unclipped drawing.
                _bConstrainCellInBoundary = value;
            }
        }

        #endregion

        #region 公共属性 IShape

        public override System.Drawing.RectangleF Extent
        {
            get { return _rect; }
            set
            {
                _rect = value;
                // A new rectangle changes the pixelated area, so the cached bitmap is rebuilt
                // immediately.
                UpdatePixelationData();
            }
        }

        #endregion

        #region 公共属性

        public override double Rotation
        {
            get
            {
                return _rotation;
            }
            set
            {
                _rotation = value;

                // The angle is normalised before the rebuild that depends on it.
                UtilValueRange.ClampAngle(ref _rotation);

                UpdatePixelationData();
            }
        }

        #endregion

        #region 属性定义

        //胶片颗粒大小
        protected int _cellSize = Constants.DefaultPixelationCellSize;

        //是否将像素格限制在图像内
        protected bool _bConstrainCellInBoundary = true;

        #endregion

        #region 构造函数

        public ShapeOvalPixelation()
        {
            _type = (int)ShapeType.OvalPixelation;

            // Auto-update starts on, so changes rebuild the bitmap whenever a picture box is set.
            _autoUpdate = true;
        }

        #endregion

        #region 自动执行模式控制
        //自动执行模式控制
        private bool _autoUpdate;

        #endregion

        #region IShape 接口实现

        public override object Clone()
        {
            ShapeOvalPixelation shape = new ShapeOvalPixelation();
            // Suspension prevents each setter from rebuilding the bitmap; the single rebuild
            // happens in ResumeAutoUpdate. Only geometry, rotation, cell size, the boundary flag
            // and the picture box are copied, not the style settings.
            shape.SuspendAutoUpdate();
            shape.SetData(_rect);
            shape.Rotation = _rotation;
            shape.CellSize = _cellSize;
            shape.ConstrainCellsInBoundary = _bConstrainCellInBoundary;
            shape.PicBox = _picBox;
            shape.ResumeAutoUpdate();
            return shape;
        }

        /// <summary>
        /// Builds exactly the same copy as Clone.
        /// </summary>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeOvalPixelation shape = new ShapeOvalPixelation();
            shape.SuspendAutoUpdate();
            shape.SetData(_rect);
            shape.Rotation = _rotation;
            shape.CellSize = _cellSize;
            shape.ConstrainCellsInBoundary = _bConstrainCellInBoundary;
            shape.PicBox = _picBox;
            shape.ResumeAutoUpdate();
            return shape;
        }

        #endregion

        #region override FormShape

        public override void SetData(RectangleF rect)
        {
            // The base class updates _rect first, so the rebuild uses the new geometry.
            base.SetData(rect);
            UpdatePixelationData();
        }

        public override void SetData(float left, float top, float right, float bottom)
        {
            base.SetData(left, top, right, bottom);
            UpdatePixelationData();
        }

        /// <summary>
        /// 平移形状
        /// </summary>
        /// <param name="xDelta"></param>
        /// <param name="yDelta"></param>
        public override void TranslateShape(float xDelta, float yDelta)
        {
            base.TranslateShape(xDelta, yDelta);
            UpdatePixelationData();
        }
        #endregion

        #region Shape override
        /// <summary>
        /// Forces a rebuild, subject to the auto-update and picture-box conditions.
        /// </summary>
        public override void UpdateFilterResource()
        {
            UpdatePixelationData();
        }
        #endregion

        #region override ShapeBasic

        /// <summary>
        /// Returns on a null Graphics. rView is only needed for the clip path in the constrained
        /// case.
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            //绘制形状主体
            if (g == null)
                return;

            RectangleF r = _rect;
            
            RectangleF rView = _rect;
            //从图像坐标系转换到视窗坐标系中
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            //不限制在胶片形状显示区域内
            if (!_bConstrainCellInBoundary)
            {
                //2. 绘制形状主体，不进行裁剪
                DrawImage(g, imageSpaceConverter);
            }
            else
            {
                //利用矩形所在椭圆对正片进行自动裁剪显示
                using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(rView)))
                {
                    //2. 绘制形状主体，裁剪到主体形状中
                    DrawImage(g, imageSpaceConverter);
                }
            }
        }

        /// <summary>
        /// Like DrawShape, but the clip ellipse is placed relative to the view-space center to
        /// match the translated drawing.
        /// </summary>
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
            // After this call rView lines up with drawing that has been translated by the negated
            // center in DrawContentWithTransformation.
            UtilGraphic.RelateToPoint(ref rView, ptCenter);

            //不限制在胶片形状显示区域内
            if (!_bConstrainCellInBoundary)
            {
                //2. 绘制形状主体，不进行裁剪
                DrawContentWithTransformation(g, imageSpaceConverter);
            }
            else
            {
                //利用矩形所在椭圆对胶片进行自动裁剪显示
                using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, this.CreateGraphicsPathForContent(rView)))
                {
                    //2. 绘制形状主体，裁剪到主体形状中
                    DrawContentWithTransformation(g, imageSpaceConverter);
                }
            }                    
        }
        #endregion

        #region 暂停/恢复自动更新

        /// <summary>
        /// 暂停自动更新
        /// </summary>
        public void SuspendAutoUpdate()
        {
            // While suspended, setters store their values without regenerating the bitmap.
            _autoUpdate = false;
        }

        /// <summary>
        /// 恢复自动更新
        /// </summary>
        public void ResumeAutoUpdate()
        {
            // Rebuilds once, so any changes made while suspended take effect.
            _autoUpdate = true;
            UpdatePixelationData();
        }

        #endregion

        #region 边界控制

        /// <summary>
        /// 更新胶片化参数
        /// </summary>
        private void UpdatePixelationData()
        {
            // Skipped while suspended or when there is no picture box. The generator receives the
            // shape itself together with the cell size.
            if (_autoUpdate && _picBox != null)
            {
                //先生成胶片化图像像素数据
                Bitmap bmpPix = PixelationBitmapGenerator.GenerateBitmapForShape(_picBox, this,
                    _cellSize);

                // Replaces the cached image that DrawImage reads.
                _resManager.UpdateImage(ImageResourceType.Pixelation, bmpPix);
            }
        }

        /// <summary>
        /// 根据形状区域生成显示内容的路径信息
        /// </summary>
        /// <param name="imageSpaceConverter"></param>
        /// <returns></returns>
        private GraphicsPath CreateGraphicsPathForContent(IImageSpaceConverter imageSpaceConverter)
        {
            // Builds an ellipse around the view-converted _rect. The caller owns the returned path
            // and must dispose it.
            RectangleF rView = _rect;
            CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rView);

            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(rView);
            return gp;
        }

        #endregion

        #region 形状绘制方法

        //进行旋转变换后绘制主体形状
        private void DrawContentWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // The state is saved and restored in finally, so the transform changes are undone even
            // if drawing throws.
            GraphicsState gs = g.Save();

            try
            {
                //矩阵变换
                PointF ptCenter = this.Center;
                CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

                // With the default prepend order, points are first translated by the negated view
                // center and then rotated by -_rotation degrees.
                g.RotateTransform((float)(-(float)_rotation));

                g.TranslateTransform(-ptCenter.X, -ptCenter.Y);

                DrawImage(g, imageSpaceConverter);
            }
            finally
            {
                g.Restore(gs);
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

            // The top-left corner of this extent for the rotated view rectangle becomes the
            // bitmap's position.
            return UtilShape.CalcRectangleExtent(rView, _rotation);
        }

        /// <summary>
        /// 绘制实体图像
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        private void DrawImage(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            // Nothing is drawn until UpdatePixelationData has cached a bitmap.
            Bitmap bmp = _resManager.GetImage(ImageResourceType.Pixelation) as Bitmap;
            if (bmp != null)
            {
                //计算绘制区域
                RectangleF rView = CalcDrawingRegion(imageSpaceConverter);

                // The bitmap's pixel size is scaled into view units, while X and Y are taken from
                // the drawing region instead of from the conversion.
                RectangleF r = new RectangleF(0, 0, (float)bmp.Width, (float)bmp.Height);
                CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
                r.X = rView.X;
                r.Y = rView.Y;

                // Nearest-neighbour interpolation keeps cell edges hard when the bitmap is scaled.
                UtilDrawing.DrawImageWithSettings(g, bmp, r, InterpolationMode.NearestNeighbor);
            }
        }

        #endregion

    }
}
