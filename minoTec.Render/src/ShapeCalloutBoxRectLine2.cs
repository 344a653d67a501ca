/*
 * Draws a rectangular callout with a two-segment leader that runs from a base point on the box,
 * through a free middle point, to the tip. The middle point _ptMid is stored in shape coordinates
 * alongside _ptTip, and is moved, flipped, cloned and converted together with it. The normal,
 * transformed and mask draw paths each convert box, tip, mid and base point to view coordinates
 * and hand them to a DrawContent overload. That overload paints the body and then the three-point
 * polyline on top. On the body-drawer path, this class draws the box outline itself, and only when
 * _hasBorder is set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 图形步骤管理类- 带底线的2条线矩形
    /// </summary>
    public class ShapeCalloutBoxRectLine2 : ShapeCalloutBoxRectLine
    {
        #region 数据成员
        /// <summary>
        /// 中间的一个点
        /// </summary>
        protected PointF _ptMid;
        #endregion


        #region 属性

        /// <summary>
        /// 中间的一个点
        /// </summary>
        public PointF MidPoint
        {
            get { return _ptMid; }
            // Assigned as is, with no conversion or effect refresh; SetCalloutBoxRectLineData is
            // the setter that refreshes effect resources afterwards.
            set { _ptMid = value; }
        }
        #endregion


        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ShapeCalloutBoxRectLine2()
        {
            // By default the border is on and the middle point sits at the origin, since the Point
            // converts to a PointF of (0, 0).
            _type = (int)ShapeType.CalloutBoxRectLine2;
            this._hasBorder = true;

            _ptMid = new Point();
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hasBorder">是否有边框</param>
        public ShapeCalloutBoxRectLine2(bool hasBorder)
        {
            // Same as the default constructor apart from the caller's border choice.
            _type = (int)ShapeType.CalloutBoxRectLine2;
            this._hasBorder = hasBorder;

            _ptMid = new Point();
        }
        #endregion

        #region 重载GraphicsShape函数

        /// <summary>
        /// 画图形
        /// </summary>
        /// <param name="g">Graphics对象</param>
        protected override void DrawShape(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            this.DrawShape(g, imageSpaceConverter, null);
        }

        /// <summary>
        /// 在几何变换过的Graphics 对象中画图形
        /// </summary>
        /// <param name="g">Graphics 对象</param>
        protected override void DrawShapeInTransformation(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            this.DrawShapeWithTransformation(g, imageSpaceConverter , null);
        }

		/// <summary>
		/// 经bodyDrawer 修改过样式的图形
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="bodyDrawer">图形修饰接口</param>
		protected override void DrawShape(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			if(g == null)
				return;

			// 1. 都分图形坐标转换为视图坐标

			RectangleF rc = _rect;
			// Copies are converted, leaving the stored fields in shape coordinates.
			RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

			PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

			PointF ptMid = new PointF(_ptMid.X, _ptMid.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

			// The base point comes from GetBasePointPhysicalPosition in shape coordinates and is
			// converted like the others.
			PointF ptBase = GetBasePointPhysicalPosition();
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

			// Shadow, then glow, then content, so the content lands on top.
			DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
			DrawContentGlow(g, imageSpaceConverter);

			if(bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
			}
			else
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, bodyDrawer);
			}
		}

		/// <summary>
		/// 经bodyDrawer 修改过样式的图形
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="bodyDrawer">图形修饰接口</param>
		protected override void DrawShapeWithTransformation(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			if(g == null)
				return;

			// 1. 都分图形坐标转换为视图坐标

			RectangleF rc = _rect;

			RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

			PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

			PointF ptMid = new PointF(_ptMid.X, _ptMid.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

			PointF ptBase = GetBasePointPhysicalPosition();
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

			// Values are re-expressed relative to the view-space center for the already
			// transformed Graphics. ptMid must be included too, or the polyline's middle vertex
			// would stay at absolute coordinates.
			PointF ptCenter = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
            UtilGraphic.RelateToPoint(ref r,  ptCenter);
			UtilGraphic.RelateToPoint(ref ptTip, ptCenter);
            UtilGraphic.RelateToPoint(ref ptMid, ptCenter);
            UtilGraphic.RelateToPoint(ref ptBase, ptCenter);
			
			DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
			DrawContentGlow(g, imageSpaceConverter);

			if(bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
			}
			else
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, bodyDrawer);
			}
		}
        #endregion


        #region 实现ICloneable接口

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>返回克隆体</returns>
        public override object Clone()
        {
            ShapeCalloutBoxRectLine2 clone = new ShapeCalloutBoxRectLine2();

            clone.SetBox(this._rect);
            // MidPoint has to be copied explicitly, because the constructor leaves it at (0, 0).
            clone.MidPoint = this._ptMid;
            clone.SetTip(this._ptTip);
            clone.HasBorder = this._hasBorder;
            clone.BoxBasePoint.CopyFrom(_basePoint);
            // Unlike CloneWithoutEffectResources, this uses CopyCommonDataFrom for the shared
            // data.
            clone.CopyCommonDataFrom(this);

            return clone;
        }

		/// <summary>
		/// 克隆一个图形对象。
		/// 这个对象不包含一些和效果有关的大规模数据。因此，这个克隆体应该只是用于显示–而不是使用在矢量图形更改中。
		/// </summary>
		/// <returns>返回克隆体</returns>
		public override IShape CloneWithoutEffectResources()
		{
			ShapeCalloutBoxRectLine2 clone = new ShapeCalloutBoxRectLine2();

			clone.SetBox(this._rect);
			clone.MidPoint = this._ptMid;
			clone.SetTip(this._ptTip);
			clone.HasBorder = this._hasBorder;
			clone.BoxBasePoint.CopyFrom(_basePoint);
			clone.CopyCommonDataWithoutEffectFrom(this);

			return clone;
		}

        #endregion

		#region 重写IShape方法函数

		/// <summary>
		/// 平移图形
		/// </summary>
		/// <param name="xDelta">x方向的偏移量</param>
		/// <param name="yDelta">y方向的偏移量</param>
		public override void TranslateShape(float xDelta, float yDelta)
		{
			// Only the box origin moves; its size is unchanged. Mid and tip shift by the same
			// delta, so they keep their positions relative to the box.
			this._rect.X += xDelta;
			this._rect.Y += yDelta;

			UtilGraphic.TranslatePoint(ref this._ptMid, xDelta, yDelta);
			UtilGraphic.TranslatePoint(ref this._ptTip, xDelta, yDelta);
		}

		/// <summary>
		/// 指定Mask绘制图形
		/// </summary>
		/// <param name="g"></param>
		public override void DrawShapeMask(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
		{
			// No corner-radius step or shadow here; only the style derived for maskType differs
			// from a normal draw.
			RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);

			PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

			PointF ptMid = new PointF(_ptMid.X, _ptMid.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptMid);

			PointF ptBase = GetBasePointPhysicalPosition();
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

			StyleSettings  maskStyleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
			DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, maskStyleSettings);
		}

		/// <summary>
		/// 翻转
		/// </summary>
		/// <param name="flip"></param>
		public override void FlipShape(FlipResult flip)
		{
			// Center is captured before any point moves, so tip, mid and base point all mirror
			// about the same center.
			PointF ptCenter = this.Center;

			PointF ptTip = _ptTip;
			PointF ptMid = _ptMid;
            // The base point is flipped on a copy, so nothing is committed unless a change is
            // reported.
            BoxBasePoint newBasePoint = new BoxBasePoint();
            newBasePoint.CopyFrom(_basePoint);

			bool flip1 = UtilFlip.FlipPoint(ptCenter,  ref ptTip, flip);
			bool flip2 = BoxBasePoint.Flip(newBasePoint, flip);
            bool flip3 = UtilFlip.FlipPoint(ptCenter, ref ptMid, flip);
            // Changes are committed, and effect resources rebuilt, only when at least one of the
            // three flips reported a change; otherwise the shape is left exactly as it was.
            if (flip1 || flip2 || flip3)
            {
                this.MidPoint = ptMid;
                SetTip(ptTip);
                _basePoint.CopyFrom(newBasePoint);

                UpdateShapeEffectResource(ShapeSettingsType.None);
            }
		}
        #endregion


        #region 重写基类虚函数
        /// <summary>
		/// 更新不规则三角区域
		/// </summary>
		protected override void UpdateTipTriangle()
		{}

		#endregion


		#region 设置数据

		/// <summary>
		/// 设置矢量图形的数据
		/// </summary>
		/// <param name="ptTip">尖角顶点</param>
		/// <param name="basePoint">底部根部坐标</param>
		/// <param name="midPoint">中间的一个点</param>
		public void SetCalloutBoxRectLineData(System.Drawing.PointF ptTip, BoxBasePoint basePoint, System.Drawing.PointF midPoint )
		{
			// Mid and tip are set and the base point copied first, so the single effect refresh
			// below sees all three.
			this.MidPoint = midPoint;		
			this.SetTip(ptTip);
			this._basePoint.CopyFrom(basePoint);

			this.UpdateShapeEffectResource(ShapeSettingsType.None);
		}
        #endregion


		#region 绘制操作


		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawContent(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase)
		{
			// 绘制图形的主体区域
			DrawBody(g, imageSpaceConverter, r);

			// 绘制根部到中点，中点到尖角的直线
			DrawLine(g, imageSpaceConverter, ptBase, ptMid, ptTip);
		}

		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="styleSettings">使用什么配置绘制风格</param>
		private void DrawContent(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase, StyleSettings styleSettings)
		{
			// 绘制图形的主体区域
			DrawBody(g, imageSpaceConverter, r, styleSettings);

			// 绘制根部到中点，中点到尖角的直线
			DrawLine(g, imageSpaceConverter, ptBase, ptMid, ptTip, styleSettings.LineSettings);
		}

		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="bodyDrawer">图形修饰接口</param>
		private void DrawContent(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase, IShapeBodyDrawer bodyDrawer)
		{
			// 计算圆角弧度尺寸
			float arc = CalculateActualCornerRadius(imageSpaceConverter);
			// The same path serves as the clip for the body and as the outline for the border, and
			// it is disposed when the block ends.
			using(GraphicsPath path = this.ConstructGraphicsPath(r, arc) )
			{
				// 绘制图形
				using(new AutoClipRegionSetter(g, path, false))
				{
					// The clip is scoped to this using block, which ends before the border and
					// leader are drawn.
					bodyDrawer.DrawBody(g, imageSpaceConverter);
				}

				// 绘制图形边框
				if (_hasBorder)
				{
					// The border uses the drawer's line settings, the same ones as the leader.
					ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, path, null, true);
				}

				// 绘制根部到中点，中点到尖角的直线
				DrawLine(g, imageSpaceConverter, ptBase, ptMid, ptTip, bodyDrawer.LineSettings);
			}
		}

		/// <summary>
		/// 绘制直线
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="ptBase">基准点坐标</param>
		/// <param name="ptMid">中间点坐标</param>
		/// <param name="ptTip">尖角点坐标</param>
		private void DrawLine(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBase, PointF ptMid, PointF ptTip)
		{
			DrawLine(g, imageSpaceConverter, ptBase, ptMid, ptTip, _styleSettings.LineSettings);
		}

		/// <summary>
		/// 绘制直线
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="ptBase">基准点坐标</param>
		/// <param name="ptMid">中间点坐标</param>
		/// <param name="ptTip">尖角点坐标</param>
		private void DrawLine(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBase, PointF ptMid, PointF ptTip, OutlineSettings lineSettings)
		{
			// The polyline goes base to mid to tip, so the mid point is the bend between the two
			// segments.
			PointF[] pts = new PointF[]{ptBase, ptMid, ptTip};

			ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, pts, lineSettings);
		}

		#region 绘制阴影
		/// <summary>
		/// 绘制图形阴影
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawContentShadow(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase)
		{
            // Blur shadows come from DrawBlurContentShadow without this shape's geometry; solid
            // ones redraw the content shifted by the view-space shadow offset.
            if (IsNecessaryToDrawShadow())
            {
                if (IsBlurShadow)
                {
					DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
					DrawSolidContentShadow(g, imageSpaceConverter, r, ptTip, ptMid, ptBase);
                }
            }
		}

		/// <summary>
		/// 绘制固化阴影
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawSolidContentShadow(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptMid, PointF ptBase)
		{
			double shadowOffsetX, shadowOffsetY;
			
			CalcShadowOffsetInViewCooord(imageSpaceConverter, out shadowOffsetX, out shadowOffsetY);

			// The offset moves this method's own copies, because RectangleF and PointF are passed
			// by value. The caller still draws the real content at the unshifted points.
			r.Offset((float)shadowOffsetX, (float)shadowOffsetY);
			UtilGraphic.TranslatePoint(ref ptTip, (float)shadowOffsetX, (float)shadowOffsetY);
            UtilGraphic.TranslatePoint(ref ptMid, (float)shadowOffsetX, (float)shadowOffsetY);
			UtilGraphic.TranslatePoint(ref ptBase, (float)shadowOffsetX, (float)shadowOffsetY);

			StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
			// The shadow reuses the styled DrawContent, so body and polyline both cast it.
			DrawContent(g, imageSpaceConverter, r, ptTip, ptMid, ptBase, shadowStyleSettings);
		}
		#endregion
		#endregion
	}
}
