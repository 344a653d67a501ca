using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace minoTec.Render
{
    using minoTec.Utility;
    using minoTec.Interface;

    /// <summary>
    /// 折线图形
    /// </summary>
#if !UsePublicInsteadOfInternal
    internal
#else
    public
#endif
        class ShapeLine : Shape, IPointsData
    {
        /// <summary>
        /// 构造样式图形实例
        /// </summary>
        public ShapeLine()
        {
            _type = (int)ShapeType.Line;

            _wavyLine = new WavyLineManager();
        }

        #region 属性
        /// <summary>
        /// 包围矩算，以图形坐标表示
        /// </summary>
        public override RectangleF Extent
        {
            get
            {
                return UtilGraphic.CalcExtents(_pts);
            }
        }

        /// <summary>
        /// 框体大小
        /// </summary>
        public override RectangleF BodyBox
        {
            get
            {
                return UtilGraphic.CalcExtents(_pts);
            }
            set
            {
                SetNewExtent(value);
            }
        }

        /// <summary>
        /// 点
        /// </summary>
        public virtual List<PointF> Points
        {
            get
            {
                return _pts;
            }
            set
            {
                _pts = value;
                UpdateWavyLine();
                UpdateRoundCornerPoints();
            }
        }
        /// <summary>
        /// 点的数目
        /// </summary>
        public virtual int PointCount
        {
            get { if (_pts != null) return _pts.Count; else return 0; }
        }
        #endregion

        #region 绘制
        /// <summary>
        /// 绘制自身，调用者保证在视图坐标下，坐标系已经调整好
        /// </summary>
        protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g != null)
            {
                PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
                if (pts != null)
                {
                    //绘制阴影
                    DrawContentShadow(g, imageSpaceConverter, pts);

                    //绘制辉光
                    DrawContentGlow(g, imageSpaceConverter);

                    //客户方法
                    DrawContent(g, imageSpaceConverter, pts);
                }
            }
        }

        /// <summary>
        /// 在边框范围内绘制，相对于中心点对称操作，同样需要调用客户方法
        /// </summary>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g != null)
            {
                PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
                if (pts != null)
                {
                    PointF ptCenter = Center;
                    CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

                    UtilGraphic.RelateToPoint(pts, ptCenter);

                    //绘制阴影
                    DrawContentShadow(g, imageSpaceConverter, pts);

                    //绘制辉光
                    DrawContentGlow(g, imageSpaceConverter);

                    DrawContent(g, imageSpaceConverter, pts);
                }
            }
        }


        /// <summary>
        /// 用特定的线样式 结果绘制图形
        /// </summary>
        protected override void DrawShapeWithStyleLayer(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom)
        {
            if (g != null)
            {
                PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
                if (pts != null)
                {
                    //客户方法
                    DrawContentWithLineStyleIndex(g, imageSpaceConverter, pts, indexFromBottom);
                }
            }
        }

        /// <summary>
        /// 在特定边框范围内，绘制使用指定线样式层 绘制图形
        /// </summary>
        protected override void DrawShapeWithStyleLayerInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, int indexFromBottom)
        {
            if (g != null)
            {
                PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
                if (pts != null)
                {
                    PointF ptCenter = Center;
                    CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

                    UtilGraphic.RelateToPoint(pts, ptCenter);

                    //客户方法
                    DrawContentWithLineStyleIndex(g, imageSpaceConverter, pts, indexFromBottom);
                }
            }
        }

        /// <summary>
        /// 仅绘制阴影和辉光
        /// </summary>
        protected override void DrawShapeShadowAndGlow(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g != null)
            {
                PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
                if (pts != null)
                {
                    //绘制阴影
                    DrawContentShadow(g, imageSpaceConverter, pts);

                    //绘制辉光
                    DrawContentGlow(g, imageSpaceConverter);
                }
            }
        }

        /// <summary>
        /// 在边框范围内，仅绘制阴影和辉光
        /// </summary>
        protected override void DrawShapeShadowAndGlowInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            if (g != null)
            {
                PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
                if (pts != null)
                {
                    PointF ptCenter = Center;
                    CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);

                    UtilGraphic.RelateToPoint(pts, ptCenter);

                    //绘制阴影
                    DrawContentShadow(g, imageSpaceConverter, pts);

                    //绘制辉光
                    DrawContentGlow(g, imageSpaceConverter);
                }
            }
        }

        #endregion

        #region Clone
        public override object Clone()
        {
            ShapeLine shape = new ShapeLine();
            List<PointF> arrPts = UtilData.ClonePoints(_pts);
            shape.SetData(arrPts);

            shape.CopyCommonDataFrom(this);

            return shape;
        }
        /// <summary>
        /// 不含有关联额外资源的副本，
        ///         例如AON等对象，应该继承该方法，在函数内重新创建该对象的副本
        /// 
        ///     通常在加速器启动时，先把部分图形资源加载到加速器中，以加速图形的绘制和出处，
        ///         那么此时克隆一个该图形，克隆对象做为资源，加入到加速器资源集中，
        ///         而克隆时不应该复制资源，否则会进入死循环
        /// </summary>
        /// <returns></returns>
        public override IShape CloneWithoutEffectResources()
        {
            ShapeLine shape = new ShapeLine();
            List<PointF> arrPts = null;
            {
                arrPts = UtilData.ClonePoints(_pts);
            }
            shape.SetData(arrPts);

            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }
        #endregion

        #region 操作图形
        public override void TranslateShape(float xDelta, float yDelta)
        {
            UtilGraphic.TranslatePoints(_pts, xDelta, yDelta);

            UpdateWavyLine();
            UpdateRoundCornerPoints();
        }

        /// <summary>
        /// 翻转图形
        /// </summary>
        public override void FlipShape(FlipResult flip)
        {
            UtilFlip.FlipPoints(_pts, flip);

            UpdateWavyLine();
            UpdateRoundCornerPoints();

            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
        {
            PointF[] pts = GetOutlinePointsInViewCoord(imageSpaceConverter);
            if (pts != null && pts.Length != 0)
            {
                StyleSettings settings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);

                DrawContent(g, imageSpaceConverter, pts, settings);
            }
        }

        #region Effect
        #region WavyLine
        public override void UpdateWavyLineResource()
        {
            UpdateWavyLine();
        }

        private void UpdateWavyLine()
        {
            if (PointCount < 2)
            {
                _wavyLine.Clear();
                return;
            }

            _wavyLine.UpdateWave(_pts, _styleSettings.EffectSettings.WavyLineSettings);
        }
        #endregion WavyLine
        #region RoundCorner
        public override void UpdateRoundCornerPoints()
        {
            _roundConersManager.UpdatePoints(_pts, _styleSettings.EffectSettings.RoundCorners, false);
        }
        #endregion

        #region Shadow
        /// <summary>
        /// 外形阴影，绘制轮廓时，直接绘制外形阴影矢量图，
        ///     形状和轮廓形状一样
        ///     颜色和FillBrush一样
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        /// <param name="pts"></param>
        protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            if (!IsNecessaryToDrawShadow()) { return; }

            if (IsBlurShadow)
            {
                DrawBlurContentShadow(g, imageSpaceConverter);
            }
            else
            {
                DrawSolidContentShadow(g, imageSpaceConverter, pts);
            }
        }
        /// <summary>
        /// 绘制实心阴影
        /// </summary>
        /// <param name="g"></param>
        /// <param name="imageSpaceConverter"></param>
        /// <param name="pts"></param>
        protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            if (pts == null) { return; }
            double xOffsetInView, yOffsetInView;
            CalcShadowOffsetInViewCooord(imageSpaceConverter, out xOffsetInView, out yOffsetInView);

            PointF[] ptsTran = (PointF[])pts.Clone();

            UtilGraphic.TranslatePoints(ptsTran, (float)xOffsetInView, (float)yOffsetInView);

            StyleSettings styleSetting = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);

            DrawContent(g, imageSpaceConverter, ptsTran, styleSetting);
        }
        #endregion
        #endregion
        #endregion

        #region 定制区
        /// <summary>
        /// 设置全部点，调用者保证这些点在图像坐标下，这里不做校验
        /// </summary>
        /// <param name="pts"></param>
        public virtual void SetData(List<PointF> pts)
        {
            List<PointF> ptsCopy = new List<PointF>(pts);
            _pts.Clear();
            _pts.AddRange(ptsCopy);

            UpdateWavyLine();
            UpdateRoundCornerPoints();

            UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// 设置 索引为index的点 ， 如index超出范围返回false
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pt"></param>
        public virtual bool SetPoint(int index, PointF pt)
        {
            if (index >= 0 && index < PointCount)
            {
                _pts[index] = pt;

                UpdateWavyLine();
                UpdateRoundCornerPoints();

                UpdateShapeEffectResource(ShapeSettingsType.All);
                return true;
            }

            return false;
        }
        /// <summary>
        /// 获取全部点
        /// </summary>
        /// <returns></returns>
        public virtual List<PointF> GetData()
        {
            return _pts;
        }
        /// <summary>
        /// 获取索引为index的点 ， 如index超出范围抛出异常
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public virtual PointF GetPoint(int index)
        {
            if (index < 0 || index >= _pts.Count)
            {
                throw new IndexOutOfRangeException();
            }
            return _pts[index];
        }
        /// <summary>
        /// 增加一个点
        /// </summary>
        /// <param name="pt"></param>
        public virtual void AddPoint(PointF pt)
        {
            if (_pts == null)
            {
                _pts = new List<PointF>();
            }

            _pts.Add(pt);

            UpdateWavyLine();
            UpdateRoundCornerPoints();

            UpdateShapeEffectResource(ShapeSettingsType.All);
        }
        /// <summary>
        /// 计算长度
        /// </summary>
        public override LengthMeasurement CalcLength()
        {
            return LengthMeasurementHelper.CalcLengthForLines(_pts, false, true);
        }

        /// <summary>
        /// 移动到 new (x,y), 返回 true;
        /// 
        /// 参数有误，返回false;
        /// </summary>
        public virtual bool MovePointTo(int index, float x, float y)
        {
            bool ret = false;
            if (index >= 0 && index < PointCount )
            {
                PointF ptCurrent = _pts[index];
                ptCurrent.X = x;
                ptCurrent.Y = y;
                _pts[index]= ptCurrent;

                UpdateWavyLine();
                UpdateRoundCornerPoints();

                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 消除多余的点
        /// </summary>
        public virtual void RemoveRedundantVertices()
        {
            RemoveRedundantVertices(_pts);
        }
        /// <summary>
        /// 设置新的范围，并根据新的范围重置内部点坐标和实施辅助点坐标
        /// </summary>
        /// <param name="r"></param>
        public virtual void SetNewExtent(RectangleF r)
        {
            UtilGraphic.FitPointsInNewExtents(_pts, r);

            UpdateWavyLine();
            UpdateRoundCornerPoints();
        }


        /// <summary>
        /// 获取轮廓点
        /// </summary>
        /// <returns></returns>
        public List<PointF> GetOutlinePoints()
        {
            double zoomFactor=0;
            return GetDrawingPoints(zoomFactor);
        }

        /// <summary>
        /// 获取轮廓点（按旋转角度转换后的点）
        /// </summary>
        /// <returns></returns>
        public List<PointF> GetPointsInRotation()
        {
            List<PointF> ptsMod = new List<PointF>();
            ptsMod.AddRange(_pts);
            if (InRotation)
            {
                UtilGraphic.RotatePoints(Center, ptsMod, _rotation);
            }
            return ptsMod;
        }

        /// <summary>
        /// 获取点的拷贝
        /// </summary>
        /// <returns></returns>
        public List<PointF> GetPointsCopy()
        {
            List<PointF> ptsMod = new List<PointF>();
            ptsMod.AddRange(_pts);

            return ptsMod;
        }

        #endregion 自定义

        #region Element

        /// <summary>
        /// 获取视图坐标下的轮廓点数组
        /// </summary>
        /// <returns></returns>
        protected virtual PointF[] GetOutlinePointsInViewCoord(IImageSpaceConverter imageSpaceConverter)
        {
            double zoomFactor = imageSpaceConverter==null?0:imageSpaceConverter.ZoomFactor;
            PointF[] ptsMod = GetDrawingPointsArray(zoomFactor);

            if (ptsMod != null)
            {
                CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, ptsMod);
            }

            return ptsMod;
        }



        /// <summary>
        /// 绘制轮廓线和填充内容
        /// 
        ///     （自定义时只需要重载该方法）
        /// 
        ///     在视图坐标下绘制图形
        /// </summary>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts)
        {
            DrawContent(g, imageSpaceConverter, pts, _styleSettings);
        }

        /// <summary>
        /// 用特定的轮廓样式和填充样式 绘制图形
        /// </summary>
        protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, StyleSettings styleSettings)
        {
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, pts, styleSettings.LineSettings);
        }

        /// <summary>
        /// 用特定的线样式 结果绘制图形
        /// </summary>
        protected virtual void DrawContentWithLineStyleIndex(Graphics g, IImageSpaceConverter imageSpaceConverter, PointF[] pts, int indexFromBottom)
        {
            ShapeHelper.DrawLineWithStyleLayer(g, imageSpaceConverter, pts, _styleSettings.LineSettings, indexFromBottom);
        }

        #endregion Element

        #region Shape

        #region member

        WavyLineManager _wavyLine=null;
        #endregion member

        #region 建立外形坐标
        /// <summary>
        /// 按缩放比例，重建图形点的偏移量，建立新的图形外形
        /// </summary>
        /// <param name="zoomFactor"></param>
        private List<PointF> GetDrawingPoints(double zoomFactor)
        {
            if (_styleSettings.EffectSettings.WavyLineSettings.UseWavyLine)
            {
                return _wavyLine.GetPoints(zoomFactor);
            }
            else if (HasRoundCorners)
            {
                return _roundConersManager.GetPoints(zoomFactor);
            }
            else
                return _pts;
        }
        /// <summary>
        /// 按缩放比例，重建图形点的偏移量，建立新的图形外形
        /// </summary>
        /// <param name="zoomFactor"></param>
        private PointF[] GetDrawingPointsArray(double zoomFactor)
        {
            return GetDrawingPoints(zoomFactor)?.ToArray();
        }
        #endregion
        #endregion Shape

        #region pts
        /// <summary>
        /// 移除冗余的点
        /// </summary>
        /// <param name="vPoints"></param>
        public static void RemoveRedundantVertices(List<PointF> vPoints)
        {
            for (int i = vPoints?.Count-1 ?? 0; i > 0; i--)
            {
                if (vPoints[i].Equals(vPoints[i-1]))
                {
                    vPoints.RemoveAt(i);
                }
            }
        }
        #endregion pts

        #region protected 图形数据
        protected List<PointF> _pts = new List<PointF>();                //!点数组
        #endregion 图形数据
    }
}
