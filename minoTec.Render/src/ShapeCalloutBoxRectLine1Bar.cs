/*
 * Draws a rectangular callout whose box carries a straight bar across it, with one leader line
 * running from a base point on that bar to a tip point. Geometry is kept in shape coordinates:
 * _rect, _ptTip, the base point's Position along the bar, and _posBaseBar, the bar's 0 to 1 offset
 * across the box, while _orientation picks whether the bar spans the width or the height. The
 * normal, transformed and mask draw paths each convert these values to view coordinates. They
 * derive the base point and bar ends with GetBasePointPhysicalPosition and
 * CalcPhysicalPositionForBarPoints, then pass everything to a DrawContent overload, which paints
 * body, bar and leader in that order.
 */
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	/// <summary>
	/// 超级矩形标注框 
	/// </summary>
	public class ShapeCalloutBoxRectLine1Bar : ShapeCalloutBoxRectLine
	{
		#region 成员变量

		/// <summary>
		/// 底线对矩形边框的相对位置
		/// </summary>
		private double _posBaseBar;

  		/// <summary>
		/// 方向
		/// </summary>
		private LineOrientation _orientation;
  #endregion
		#region 属性

		/// <summary>
		/// 方向
		/// </summary>
		public LineOrientation BarOrientation 
		{
			// A vertical orientation puts the base point on a bar across the width, so its side is
			// the bottom; a horizontal one puts it on a bar across the height, so its side is the
			// right. The orientation setter therefore also moves _basePoint.Side.
			get{return _orientation;}
			set
			{
				_orientation = value;
				// Any value other than Vertical, Horizontal included, puts the base point on the
				// right side.
				if(_orientation == LineOrientation.Vertical)
				{
					_basePoint.Side = BoxSide.Bottom;
				}
				else
				{
					_basePoint.Side = BoxSide.Right;
				}
			}
		}

		/// <summary>
		/// 底线对矩形边框的相对位置
		/// </summary>
		public double BaseBarPosition
		{
			get{return _posBaseBar;}
			set
			{
				_posBaseBar = value;
				// Values outside the range are clamped, so 1.3 becomes 1.0 and -0.2 becomes 0.0.
				// An offset of 0 puts the bar on the top or left edge of the box, and 1 puts it on
				// the bottom or right edge.
				UtilValueRange.ClampDouble(ref _posBaseBar, 0.0f, 1.0f);
			}
		}
		#endregion


		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public ShapeCalloutBoxRectLine1Bar()
		{    
			// The box starts without a border, and this class's DrawBody draws no outline either
			// way.
			_type = (int)ShapeType.CalloutBoxRectLine1Bar;
			this._hasBorder = false;

			// The property clamps the offset and places the bar on the far edge by default. The
			// orientation is then assigned to the field directly, bypassing the BarOrientation
			// setter, so _basePoint.Side is not changed here.
			BaseBarPosition = 1;
            _orientation = LineOrientation.Vertical;

		}
    #endregion
		#region 重载GraphicsShape函数

		/// <summary>
		/// 画图形
		/// </summary>
		/// <param name="g">Graphics对象</param>
		protected override void DrawShape(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
			// Passes no body drawer, so the body is painted with the shape's own style settings.
			this.DrawShape(g, imageSpaceConverter, null);

		}

		/// <summary>
		/// 在几何变换过的Graphics 对象中画图形
		/// </summary>
		/// <param name="g">Graphics 对象</param>
		protected override void DrawShapeInTransformation(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
			this.DrawShapeWithTransformation(g, imageSpaceConverter, null);
		}

		/// <summary>
		/// 经bodyDrawer 修改过样式的图形
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="bodyDrawer">图形修饰接口</param>
		protected override void DrawShape(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			// Nothing is drawn without a Graphics.
			if(g == null)
				return;

			// 1. 都分图形坐标转换为视图坐标
			
			RectangleF rc = _rect;
			// A copy is converted so _rect stays in shape coordinates; the tip, base and bar
			// points below are handled the same way.
			RectangleF r = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
			
			PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

			// The base point is computed from box, bar offset and base point Position in shape
			// coordinates before conversion, so for both orientations it lies on the bar computed
			// next.
			PointF ptBase =GetBasePointPhysicalPosition();
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

			PointF ptBar0, ptBar1;
			CalcPhysicalPositionForBarPoints(out ptBar0, out ptBar1);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBar0);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBar1);

			// Shadow is drawn first and glow next, so the content painted afterwards covers both.
			DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1);
			DrawContentGlow(g, imageSpaceConverter);

			// Without a body drawer the style settings fill the box; with one, the drawer paints
			// the body and also supplies the line settings for bar and leader.
			if(bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1);
			}
			else
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1, bodyDrawer);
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

			PointF ptBase = GetBasePointPhysicalPosition();
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

			PointF ptBar0, ptBar1;
			CalcPhysicalPositionForBarPoints(out ptBar0, out ptBar1);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBar0);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBar1);

			// Same conversion as DrawShape, after which every value is re-expressed relative to
			// the shape's view-space center through UtilGraphic.RelateToPoint, for drawing into a
			// Graphics whose transform is already applied.
			PointF ptCenter = this.Center;
            CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptCenter);
			UtilGraphic.RelateToPoint(ref r, ptCenter);
			UtilGraphic.RelateToPoint(ref ptTip, ptCenter);
			UtilGraphic.RelateToPoint(ref ptBase, ptCenter);
			UtilGraphic.RelateToPoint(ref ptBar0, ptCenter);
			UtilGraphic.RelateToPoint(ref ptBar1, ptCenter);

			DrawContentShadow(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1);
			DrawContentGlow(g, imageSpaceConverter);

			if(bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1);
			}
			else
			{
				DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1, bodyDrawer);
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
			ShapeCalloutBoxRectLine1Bar clone = new ShapeCalloutBoxRectLine1Bar();

			clone.SetBox(this._rect);
			clone.SetTip(this._ptTip);
			clone.HasBorder = this._hasBorder;

			clone.BaseBarPosition = this._posBaseBar;
			// The orientation setter overwrites the base point's side, so the base point is copied
			// after it. Reversing these steps would replace the copied side with the one the
			// orientation dictates.
			clone.BarOrientation = this._orientation;

            clone.BoxBasePoint.CopyFrom(_basePoint);
			// Shared data comes through CopyCommonDataFrom; CloneWithoutEffectResources differs
			// only by using CopyCommonDataWithoutEffectFrom at this step.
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
			ShapeCalloutBoxRectLine1Bar clone = new ShapeCalloutBoxRectLine1Bar();

			clone.SetBox(this._rect);
			clone.SetTip(this._ptTip);
			clone.HasBorder = this._hasBorder;

			clone.BaseBarPosition = this._posBaseBar;
			clone.BarOrientation = this._orientation;

			// Copied after the orientation for the same reason as in Clone.
			clone.BoxBasePoint.CopyFrom(_basePoint);
			clone.CopyCommonDataWithoutEffectFrom(this);

			return clone;
		}

   #endregion



		#region 重写需要的ionfo特定IShape方法函数
		/// <summary>
        /// 指定Mask绘制图形
		/// </summary>
        /// <param name="g"></param>
		public override void DrawShapeMask(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
		{
			CalculateActualCornerRadius(imageSpaceConverter);

			RectangleF rect = new RectangleF(_rect.X, _rect.Y, _rect.Width, _rect.Height);
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref rect);

			PointF ptTip = new PointF(_ptTip.X, _ptTip.Y);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptTip);

			PointF ptBase =GetBasePointPhysicalPosition();
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBase);

			PointF ptBar0, ptBar1;
			CalcPhysicalPositionForBarPoints(out ptBar0, out ptBar1);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBar0);
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref ptBar1);

			// The mask differs from a normal draw only in the style derived for maskType; no
			// shadow, glow or body drawer is involved.
			StyleSettings  maskStyleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(_styleSettings, maskType);
			DrawContent(g, imageSpaceConverter, rect, ptTip, ptBase, ptBar0, ptBar1, maskStyleSettings);
		}

		/// <summary>
        /// 进行图形翻转
		/// </summary>
        /// <param name="flip"></param>
		public override void FlipShape(FlipResult flip)
		{
			
			// Center is read before anything changes, so tip and base point mirror about the same
			// point.
			PointF ptCenter = this.Center;

            // The base point is flipped on a copy and then copied back in one step.
            BoxBasePoint newBasePoint = new BoxBasePoint();
            newBasePoint.CopyFrom(_basePoint);
            BoxBasePoint.Flip(newBasePoint, flip);
            _basePoint.CopyFrom(newBasePoint);

			PointF ptTip = _ptTip;
			UtilFlip.FlipPoint(ptCenter,  ref ptTip, flip);
			SetTip(ptTip);
			
			// 如果是水平方向翻转，使用上和下会变化
			switch(_orientation)
			{
				case LineOrientation.Vertical:
					if(flip == FlipResult.FlipY || flip == FlipResult.FlipXY)
					{
						// A bar crossing the width mirrors under FlipY or FlipXY: an offset of 0.2
						// becomes 0.8, putting the bar at the same distance from the opposite
						// edge.
						this.BaseBarPosition = 1 - this.BaseBarPosition;
					}
					break;

				case LineOrientation.Horizontal:
					if(flip == FlipResult.FlipX || flip == FlipResult.FlipXY)
					{
						// A bar crossing the height mirrors under FlipX or FlipXY in the same way;
						// a flip along the bar's own direction leaves its offset alone.
						this.BaseBarPosition = 1 - this.BaseBarPosition;
					}
					break;
			}
			// Effect resources are rebuilt after every flip, whether or not anything moved.
			UpdateShapeEffectResource(ShapeSettingsType.None);
		}

        /// <summary>
		/// 获取基准点的实际物理坐标。
		/// </summary>
		/// <returns>返回基准点的实际物理坐标</returns>
		public override PointF GetBasePointPhysicalPosition()
		{
			// For Vertical, the base point slides along the bar by Position and sits at the bar's
			// offset: box (10, 20, 100, 50), Position 0.25 and offset 1 give (35, 70). Horizontal
			// swaps the roles of the two fractions. Any other orientation returns (0, 0).
			float x = 0, y = 0;

			switch(this._orientation)
			{
				case LineOrientation.Vertical:
					x = (float)(this._rect.X + this._basePoint.Position * this._rect.Width);
					y = (float)(this._rect.Y + this._posBaseBar * this._rect.Height);
					break;

				case LineOrientation.Horizontal:
					x = (float)(this._rect.X + this._posBaseBar * this._rect.Width);
					y = (float)(this._rect.Y + this._basePoint.Position * this._rect.Height);
					break;
			}

			return new PointF(x, y);
		}
        #endregion


        #region 计算底条线位置
        /// <summary>
        /// Returns the bar's two ends in shape coordinates. For Vertical this is a horizontal
        /// segment across the full width, so box (10, 20, 100, 50) with offset 0.5 gives (10, 45)
        /// to (110, 45). For Horizontal it is a vertical segment across the full height at X +
        /// offset × Width. Any other orientation yields two (0, 0) points.
        /// </summary>
        public void CalcPhysicalPositionForBarPoints(out PointF pt0, out PointF pt1)
        {
            float x1 = 0, y1 = 0;
            float x2 = 0, y2 = 0;

            switch (this._orientation)
            {
                case LineOrientation.Vertical:
                    x1 = this._rect.X;
                    y1 = (float)(this._rect.Y + this._posBaseBar * this._rect.Height);
                    x2 = this._rect.Right;
                    y2 = y1;
                    break;

                case LineOrientation.Horizontal:
                    x1 = (float)(this._rect.X + this._posBaseBar * this._rect.Width);
                    y1 = this._rect.Y;
                    x2 = x1;
                    y2 = this._rect.Bottom;
                    break;
            }


            pt0 = new PointF(x1, y1);
            pt1 = new PointF(x2, y2);
        }
        #endregion


		#region 设置数据

		/// <summary>
		/// 设置矢量图形的数据
		/// </summary>
		/// <param name="ptTip">尖角顶点</param>
		/// <param name="basePoint">底部根部坐标</param>
		public void SetCalloutBoxRectLine1BarData(System.Drawing.PointF ptTip, BoxBasePoint basePoint, double baseBarPosition)
		{
			// The offset is clamped through the property. The orientation is left unchanged, and
			// the given base point is copied in whole.
			this.BaseBarPosition = baseBarPosition;
			this.SetTip(ptTip);
			this._basePoint.CopyFrom(basePoint);

			// Effect resources are refreshed last, once all geometry is in place.
			this.UpdateShapeEffectResource(ShapeSettingsType.None);
		}
  #endregion


		#region 绘制操作

		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawContent(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptBase, PointF ptBar0, PointF ptBar1)
		{
			DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1, _styleSettings);
		}

		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawContent(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptBase, PointF ptBar0, PointF ptBar1, StyleSettings styleSettings)
		{
			// 绘制图形的主体区域
			DrawBody(g, imageSpaceConverter, r, styleSettings);

			// 绘制基准线
			DrawBaseBar(g, imageSpaceConverter, ptBar0, ptBar1, styleSettings.LineSettings);

			// 绘制尖角到根部之间的直线
			DrawLine(g, imageSpaceConverter, ptBase, ptTip, styleSettings.LineSettings);
		}

		/// <summary>
		/// 绘制内容
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="bodyDrawer">图形修饰接口</param>
		private void DrawContent(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptBase, PointF ptBar0, PointF ptBar1, IShapeBodyDrawer bodyDrawer)
		{
			// 绘制图形
			using(new AutoClipRegionSetter(g, r))
			{
				// Only the body is clipped to the box. The clip setter is scoped to this using
				// block, which ends before the bar and leader are drawn.
				bodyDrawer.DrawBody(g, imageSpaceConverter);
			}

			// 绘制基准线
			DrawBaseBar(g, imageSpaceConverter, ptBar0, ptBar1, bodyDrawer.LineSettings);

			// 绘制尖角到根部之间的直线
			DrawLine(g, imageSpaceConverter, ptBase, ptTip, bodyDrawer.LineSettings);
		}


		/// <summary>
		/// 绘制底线
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="ptBar0">底线坐标</param>
		/// <param name="ptBar1">底线坐标</param>
		private void DrawBaseBar(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBar0, PointF ptBar1)
		{
            DrawBaseBar(g, imageSpaceConverter, ptBar0, ptBar1, _styleSettings.LineSettings);
		}


		/// <summary>
		/// 绘制底线
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="ptBar0">底线坐标</param>
		/// <param name="ptBar1">底线坐标</param>
		private void DrawBaseBar(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBar0, PointF ptBar1, OutlineSettings lineSettings)
		{	
			// The two bar ends form a single segment.
			PointF[] points = new PointF[]{ptBar0, ptBar1};

            // The line settings are copied into a fresh OutlineSettings, and only that copy is
            // handed to DrawLineWithStyle.
            var _lineSettings1 = new OutlineSettings();
            _lineSettings1.CopyFrom(lineSettings);
            ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, points, _lineSettings1);
		}
        


		/// <summary>
		/// 绘制尖角到根部之间的直线
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="ptBase">根坐标</param>
		/// <param name="ptTip">底线坐标</param>
		private void DrawLine(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBase, PointF ptTip)
		{
			DrawLine(g, imageSpaceConverter, ptBase, ptTip, _styleSettings.LineSettings);
		}

		/// <summary>
		/// 绘制尖角到根部之间的直线
		/// </summary>
		/// <param name="g">Graphics对象</param>
		/// <param name="ptBase">根坐标</param>
		/// <param name="ptTip">底线坐标</param>
		private void DrawLine(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, PointF ptBase, PointF ptTip, OutlineSettings lineSettings)
		{	
			// The leader runs from the base point on the bar to the tip.
			PointF[] points = new PointF[]{ptBase, ptTip};

			ShapeHelper.DrawLineWithStyle(g, imageSpaceConverter, points, lineSettings);
		}

		#region 绘制阴影
		/// <summary>
		/// 绘制图形阴影
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawContentShadow(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptBase, PointF ptBar0, PointF ptBar1)
		{
            // Nothing is drawn unless IsNecessaryToDrawShadow allows it. A blur shadow comes from
            // DrawBlurContentShadow, which takes no geometry here; a solid one redraws the content
            // at an offset.
            if (IsNecessaryToDrawShadow())
            {
                if (IsBlurShadow)
                {
					DrawBlurContentShadow(g, imageSpaceConverter);
                }
                else
                {
					DrawSolidContentShadow(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1);
                }
            }
		}

		/// <summary>
		/// 绘制固化阴影
		/// </summary>
		/// <param name="g">Graphics对象</param>
		private void DrawSolidContentShadow(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, PointF ptTip, PointF ptBase, PointF ptBar0, PointF ptBar1)
		{
			double shadowOffsetX, shadowOffsetY;
			
			// RectangleF and PointF are structs passed by value, so the offsets below move only
			// this method's copies. The caller's points stay in place for the real content drawn
			// afterwards.
			CalcShadowOffsetInViewCooord(imageSpaceConverter, out shadowOffsetX, out shadowOffsetY);

			r.Offset((float)shadowOffsetX, (float)shadowOffsetY);
			UtilGraphic.TranslatePoint(ref ptTip, (float)shadowOffsetX, (float)shadowOffsetY);
			UtilGraphic.TranslatePoint(ref ptBase, (float)shadowOffsetX, (float)shadowOffsetY);
			UtilGraphic.TranslatePoint(ref ptBar0, (float)shadowOffsetX, (float)shadowOffsetY);
			UtilGraphic.TranslatePoint(ref ptBar1, (float)shadowOffsetX, (float)shadowOffsetY);

			// The solid shadow reuses DrawContent with a style derived from the shape's own, so
			// body, bar and leader all cast it.
			StyleSettings shadowStyleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(_styleSettings);
			DrawContent(g, imageSpaceConverter, r, ptTip, ptBase, ptBar0, ptBar1, shadowStyleSettings);
		}
		#endregion

		#region 绘制主体

		// 绘制矩形框主题
		protected override void DrawBody(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
            DrawBody(g, imageSpaceConverter, r, _styleSettings);
		}

		// 绘制矩形框主题
		protected override void DrawBody(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, StyleSettings styleSettings)
		{
			// Only Color and Gradient fills build a brush, which the using block disposes. Image
			// and CurrentImage fill through their own routines, and any other fill type leaves the
			// box unfilled.
			switch (styleSettings.FillSettings.FillType)
			{
				case FillType.Color:
				case FillType.Gradient:
                {
                    using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
                    {
                        DrawHelper.FillRectangleWithBrush(g, brush, r);
                    }
					break;
                }

				case FillType.Image:
					FillImageContent(g, imageSpaceConverter, r);
					break;

				case FillType.CurrentImage:
					FillCurrentImageContent(g, imageSpaceConverter, r);
					break;
			}

			// Text is drawn after the fill in every case, so it sits on top of it.
			this.DrawTextBlock(g, imageSpaceConverter, r);
		}
		#endregion

		#endregion
	}
}
