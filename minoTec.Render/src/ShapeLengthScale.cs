using System.Collections.Generic;

using System.Drawing;

namespace minoTec.Render
{
    using minoTec.Utility;
    using minoTec.Interface;

    /// <summary>
    /// 比例尺图形
    /// </summary>
#if !UsePublicInsteadOfInternal
    internal
#else
    public
#endif
        class ShapeLengthScale : ShapeLine
    {
        private ImageLengthScaleInfo _scale;
        public ImageLengthScaleInfo ScaleInfo { get { return _scale; } set { _scale = value; } }

        /// <summary>
        /// 侧边线宽度
        /// </summary>
        public int SideLineWidth
        {
            get { return _sideLineWidth; }
            set
            {
                _sideLineWidth = value;
                if (_sideLineWidth < 0) { _sideLineWidth = 0; }
            }
        }

        private int _sideLineWidth = 8;

        /// <summary>
        /// 构造样式图形实例
        /// </summary>
        public ShapeLengthScale()
        {
            _type = (int)ShapeType.LengthScale;

            _scale = new ImageLengthScaleInfo();
        }

        #region 操作值
        /// <summary>
        /// 更新比例尺相关值
        /// </summary>
        /// <param name="scale"></param>
        public void UpdateWithScaleInfo(ImageLengthScaleInfo scale)
        {
            _scale.CopyFrom(scale);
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
                    if (pts.Length >= 2)
                    {
                        //客户方法
                        DrawContent(g, pts[0], pts[1], _styleSettings.LineSettings);
                    }
                }
            }
        }

        /// <summary>
        /// 在边框范围内绘制（比例尺不做处理）
        /// </summary>
        protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {

        }
        #endregion

        #region Clone
        public override object Clone()
        {
            ShapeLengthScale shape = new ShapeLengthScale();
            List<PointF> arrPts = null;
            {
                arrPts = UtilData.ClonePoints(_pts);
            }
            shape.SetData(arrPts);

            shape.ScaleInfo.CopyFrom(this.ScaleInfo);
            shape.SideLineWidth = SideLineWidth;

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
            ShapeLengthScale shape = new ShapeLengthScale();
            List<PointF> arrPts = null;
            {
                arrPts = UtilData.ClonePoints(_pts);
            }
            shape.SetData(arrPts);

            shape.ScaleInfo.CopyFrom(this.ScaleInfo);
            shape.SideLineWidth = SideLineWidth;

            shape.CopyCommonDataWithoutEffectFrom(this);

            return shape;
        }
        #endregion

        #region 定制区
        /// <summary>
        /// 在视图坐标下绘制该图形
        /// </summary>
        /// <param name="g"></param>
        /// <param name="ptStart">起点，以视图坐标表示</param>
        /// <param name="ptEnd">终点，以视图坐标表示</param>
        /// <returns></returns>
        protected void DrawContent(Graphics g, PointF ptStart, PointF ptEnd, OutlineSettings settings)
        {
            Color c = SimpleColor.ToDotNetColor(settings.Color);

            DrawHelper.DrawWithSideLine(g, ptStart, ptEnd, _sideLineWidth, _sideLineWidth, c, 1f);
        }
        #endregion Content
    }
}
