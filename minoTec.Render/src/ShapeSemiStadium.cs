/*
 * Builds a rectangle with one short side replaced by an outward arc, facing left or right, and
 * supplies its drawing path, outline points, perimeter and area. The arc depth comes from
 * `_arcHeightRatio` times half the height. `ConstructSemiStadiumPath` feeds filling, clipping and
 * the outline stroke. `ConstructOutlinePathPoints` produces matching point lists for the outline
 * style. Changing the direction through `SetDirection` or `FlipShape` rebuilds the drawing
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Curve;

namespace minoTec.Render
{
	/// <summary>
	/// 实现半舞台形图形（矩形的一侧为拱形）。
	/// </summary>
	public class ShapeSemiStadium : ShapeStadium
	{

		#region ShapeArc 成员

		public const HorizontalDirection DefaultDirection = HorizontalDirection.Left;

		private HorizontalDirection _direction;
		/// <summary>
		/// 拱型的圆心和矩形的边的位置关系。
		/// </summary>
		public HorizontalDirection Direction
		{
			get { return _direction; }
			// Assigning here only stores the value; unlike `SetDirection`, it does not call
			// `UpdateShapeEffectResource`, so callers that need redrawn resources use the method.
			set { _direction = value; }
		}

		#endregion

		/// <summary>
		/// 实际的拱型半径，是基于图形坐标系的坐标，不是相对于原图坐标系的。和框图形大小一起放缩的结果。
		/// </summary>
		public override double PhysicalArcHeight
		{
			get
			{
				// For example, a ratio of 0.5 and a height of 100 give 0.5 * 100 / 2 = 25; with a
				// width of 20 the clamp lowers it to 20.
				double arcHeight = _arcHeightRatio * _rect.Height / 2;
				UtilValueRange.ClampDouble(ref arcHeight, 0, _rect.Width);
				return arcHeight;
			}
		}

		public ShapeSemiStadium()
		{
			_type = (int)ShapeType.SemiStadium;
			_direction = ShapeSemiStadium.DefaultDirection;
		}

		/// <summary>
		/// 设置方向。会自动更新内部绘图资源。
		/// </summary>
		/// <param name="direction"></param>
		public void SetDirection(HorizontalDirection direction)
		{
			_direction = direction;
			UpdateShapeEffectResource(ShapeSettingsType.All);
		}

		/// <summary>
		/// 对图形应用翻转。会自动更新内部绘图资源
		/// </summary>
		/// <param name="flip"></param>
		public override void FlipShape(FlipResult flip)
		{
			// The stored direction is mapped through `UtilFlip.HorizontalFlip` with the flip
			// result, then every resource is rebuilt.
			_direction = UtilFlip.HorizontalFlip(_direction, flip);
			UpdateShapeEffectResource(ShapeSettingsType.All);
		}

		public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
		{
			// The same formula as `PhysicalArcHeight`, but taken from the supplied rectangle
			// instead of `_rect`; `ConstructSemiStadiumPath` clamps it again to half the height.
			double arcHeight = _arcHeightRatio * r.Height / 2;
			UtilValueRange.ClampDouble(ref arcHeight, 0, r.Width);
			return ConstructSemiStadiumPath(r, arcHeight, this.Direction);
		}

		/// <summary>
		/// 完整复制此对象，返回的新对象的位置数据和原对象一样。
		/// </summary>
		public override object Clone()
		{
			ShapeSemiStadium newOne = new ShapeSemiStadium();

			// Geometry and direction are copied before `CopyCommonDataFrom`, so the shared
			// base-class data is applied to an already shaped object.
			newOne.SetData(this._rect);
			newOne.ArcHeightRatio = ArcHeightRatio;
			newOne.Direction = Direction;

			// 父类中的工作
			newOne.CopyCommonDataFrom(this);
			return newOne;
		}


		public override IShape CloneWithoutEffectResources()
		{
			ShapeSemiStadium newOne = new ShapeSemiStadium();

			// Identical to `Clone` except that the final base-class copy leaves out effect
			// resources.
			newOne.SetData(this._rect);
			newOne.ArcHeightRatio = ArcHeightRatio;
			newOne.Direction = Direction;

			// 父类中的工作
			newOne.CopyCommonDataWithoutEffectFrom(this);
			return newOne;
		}

		public override LengthMeasurement CalcLength()
		{
			LengthMeasurement result = null;
			if (HasArc)
			{
				double arcHeight = this.PhysicalArcHeight;

				double radius, angle;
				// `CalcArcRadius` yields the circle radius and the arc's angle in degrees, which
				// the division by 360 below relies on; a radius of 10 and an angle of 90 give
				// about 15.71.
				CalcArcRadius(_rect.Height, _arcHeightRatio, out radius, out angle);
                
				double arcLength = (2 * Math.PI * radius) * angle / 360;

				// Each straight edge runs from the far side to where the arc begins, so it is the
				// width minus the arc depth.
				double secondSegment = (_rect.Width - arcHeight);

				result = new LengthMeasurement();
				// Segments are added in order: the arc, the top edge, the full-height far side,
				// and the bottom edge.
				result.AddSegment(arcLength);
				result.AddSegment(secondSegment);
				result.AddSegment(_rect.Height);
				result.AddSegment(secondSegment);
			}
			else
			{
				result = LengthMeasurementHelper.CalcPerimeterForRectangle(_rect);
			}

			

			return result;
		}

		public override double CalcArea()
		{
			double result = 0;

			if (HasArc)
			{
				double arcHeight = this.PhysicalArcHeight;
				// Area of the rectangular part that lies outside the arc's depth.
				double s1 = _rect.Height * (_rect.Width - arcHeight);

				double radius, angle;
				CalcArcRadius(_rect.Height, _arcHeightRatio, out radius, out angle);

				double s1_2 = AreaMeasurementHelper.CalcAreaForPie(radius, angle);
				// Triangle from the circle centre to the two arc endpoints: its base is the height
				// and its altitude is `radius - arcHeight`. Subtracting it from the pie leaves the
				// circular segment bulging past the rectangle.
				double s1_3 = (radius - arcHeight) * _rect.Height / 2;

				double s2 = s1_2 - s1_3;
				return s1 + s2;
			}
			else
				return AreaMeasurementHelper.CalcAreaForRect(_rect);
		}

		protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
		{
            

			// The arc depth is stored relative to `_rect`, so it is scaled by the ratio of the
			// target width; doubling the width from 200 to 400 doubles a depth of 25 to 50. A
			// non-positive stored width gives zero, which falls through to the rectangle-corners
			// case below.
			double zoomFactor = _rect.Width<=0?0:r.Width / _rect.Width;
			double arcHeight = this.PhysicalArcHeight * zoomFactor;
			// The arc spans the full height, so its depth is capped at half the height, which
			// gives at most a semicircle.
			UtilValueRange.ClampDouble(ref arcHeight, 0, r.Height / 2);

			List<PointF> temp = new List<PointF>();

			//// 处理繁琐的特殊情况。使用条件： 宽度为0，高度为0，半径为0（无效半径）
			if (r.Width <= 0 && r.Height <= 0)
			{
                
				return temp;
			}
			// A collapsed side or an arc with no depth is treated as a plain rectangle.
			if ((r.Width <= 0 || r.Height <= 0 || arcHeight <= 0))
			{
                
				UtilGraphic.GetCorners2(r, temp);
				return temp;
			}

			// `left` and `right` are where the arc meets the straight edges on the left-facing and
			// right-facing variants respectively.
			double left = r.X + arcHeight;
			double top = r.Y;
			double right = r.Right - arcHeight;
			double bottom = r.Bottom;


			// 避免Y不一致造成的差别
			bool succeed = false;
			// 暂存弧的相关数据。
			RectangleF arcOval;
			double arcStart;
			double arcSweep;


			if (_direction == HorizontalDirection.Left) // 注意和ShapeArc的定义比较相对。
			{
				// The arc is computed from bottom to top so its interpolated points continue
				// straight into the top edge.
				if( ShapeArc2.CalcArc(new PointF((float)left,(float)bottom), new PointF((float)left,(float)top), arcHeight, out arcOval, out arcStart, out arcSweep))
				{
					// 弧
					List<PointF> resultOfArc = InterpolationArc.GetPoints(arcOval, arcStart, arcSweep);
					temp.AddRange(resultOfArc);

					temp.Add(new PointF((float)left, (float)top));
					temp.Add(new PointF(r.Right, (float)top));
					temp.Add(new PointF(r.Right, r.Bottom));
					temp.Add(new PointF((float)left, (float)bottom));
					succeed = true;
				}
			}
			else
			{
				if (ShapeArc2.CalcArc(new PointF((float)right, (float)top), new PointF((float)right, (float)bottom), arcHeight, out arcOval, out arcStart, out arcSweep))
				{
					// 弧
					List<PointF> resultOfArc = InterpolationArc.GetPoints(arcOval, arcStart, arcSweep);



					// For the right-facing case the points start at the bottom-left corner and run
					// clockwise, so the arc points sit between the top edge and the bottom edge.
					temp.Add(new PointF(r.X, r.Bottom));
					temp.Add(new PointF(r.X, (float)top));
					temp.Add(new PointF((float)right, (float)top));
					temp.AddRange(resultOfArc);
					temp.Add(new PointF((float)right, (float)bottom));
					temp.Add(new PointF(r.X, (float)bottom));
					succeed = true;
				}

			}



			// If `CalcArc` reports failure, the plain rectangle corners are used instead.
			if (!succeed)
				UtilGraphic.GetCorners2(r, temp);

			return temp;
		}

		protected override void DrawContent(Graphics g,
			IImageSpaceConverter imageSpaceConverter,
			RectangleF r, StyleSettings styleSettings)
		{
			// The stored depth is converted to display scale with the converter's zoom before
			// building the path.
			double arcHeight = this.PhysicalArcHeight * imageSpaceConverter.ZoomFactor;
            
			using (GraphicsPath fillPath = ConstructSemiStadiumPath(r, arcHeight, this.Direction))
			{
				// The switch reads the fill type from the styleSettings argument, which also
				// creates the brush.
				switch (styleSettings.FillSettings.FillType)
				{
					// `None` and any unlisted fill type draw no fill, but the text and outline
					// below are still drawn.
					default:
					case FillType.None:
						break;
					case FillType.Color:
					case FillType.Gradient:
                        
						using (Brush fillBrush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
						{
							if (fillBrush != null)
								g.FillPath(fillBrush, fillPath);
						}
                        
						break;
					case FillType.Image:
						FillImageContent(g, imageSpaceConverter, fillPath, r);
						break;
					case FillType.CurrentImage:
						FillCurrentImageContent(g, imageSpaceConverter, fillPath, r);
						break;
				}
                
				// 文字处理
				DrawTextBlock(g, imageSpaceConverter, r, fillPath);
                
                
                
				List<PointF> outlineData = ConstructOutlinePathPoints(r, styleSettings.LineSettings);
				ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, fillPath, outlineData, true);
			}

		}

		protected override void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, IShapeBodyDrawer bodyDrawer)
		{
			// bodyDrawer为null，轮廓无法取得，不进行绘制。
			if (bodyDrawer != null)
			{
				// Without a body drawer there are no line settings to draw with, so nothing is
				// drawn at all.
				double arcHeight = this.PhysicalArcHeight * imageSpaceConverter.ZoomFactor;
                
				// The body is drawn while the setter clips to the shape's path. A second path is
				// then built for the outline.
				using (AutoClipRegionSetter setter = new AutoClipRegionSetter(g, ConstructSemiStadiumPath(r, arcHeight, this.Direction)))
				{
					bodyDrawer.DrawBody(g, imageSpaceConverter);
				}
                
				using (GraphicsPath outlinePath = ConstructSemiStadiumPath(r, arcHeight, this.Direction))
				{
					List<PointF> outlineData = ConstructOutlinePathPoints(r, bodyDrawer.LineSettings);
					ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, outlinePath, outlineData, true);
				}
			}
		}

		/// <summary>
		/// 构建舞台图路径
		/// </summary>
		/// <param name="r"></param>
		/// <param name="arcHeight"></param>
		/// <returns></returns>
		private GraphicsPath ConstructSemiStadiumPath(RectangleF r, double arcHeight,
			HorizontalDirection direction)
		{
			GraphicsPath path = new GraphicsPath();

			// Clamping here covers every caller, including `DrawContent`, which passes a zoomed
			// depth unclamped.
			UtilValueRange.ClampDouble(ref arcHeight, 0, r.Height / 2);

			// 处理繁琐的特殊情况。使用条件： 宽度为0，高度为0，半径为0（无效半径）
			if ((r.Width <= 0 && r.Height <= 0))
			{
				// Callers receive an empty path when both width and height are non-positive.
				return path;
			}
			// Same degenerate rules as the outline points: a collapsed side or a zero depth yields
			// the whole rectangle.
			if ((r.Width <= 0 || r.Height <= 0 || arcHeight <= 0))
			{
				path.AddRectangle(r);
				return path;
			}



			double left = r.X + arcHeight;
			double top = r.Y;
			double right = r.Right - arcHeight;
			double bottom = r.Bottom;

			// In the left-facing branch the arc runs from the bottom to the top edge, the lines
			// follow the top edge and the right side, and the last line returns along the bottom.
			if (direction == HorizontalDirection.Left)
			{
				// 避免Y不一致造成的差别
				RectangleF arcOval;
				double arcStart;
				double arcSweep;
				if (ShapeArc2.CalcArc(new PointF((float)left, (float)bottom), new PointF((float)left, (float)top), arcHeight, out arcOval, out arcStart, out arcSweep))
				{
					// 弧
					path.AddArc(arcOval, (float)arcStart, (float)arcSweep);
					path.AddLine(new PointF((float)left, (float)top), new PointF(r.Right, (float)top));
					path.AddLine(new PointF(r.Right, (float)top), new PointF(r.Right, r.Bottom));
					path.AddLine(new PointF((float)right, (float)bottom), new PointF((float)left, (float)bottom));
				}
				else
					path.AddRectangle(r);
			}
			else
			{
				// 避免Y不一致造成的差别
				RectangleF arcOval;
				double arcStart;
				double arcSweep;
				if (ShapeArc2.CalcArc(new PointF((float)right, (float)top), new PointF((float)right, (float)bottom), arcHeight, out arcOval, out arcStart, out arcSweep))
				{
					// 弧
					path.AddLine(new PointF(r.X, r.Bottom), new PointF(r.X, r.Y));
					path.AddLine(new PointF(r.X, r.Y), new PointF((float)right, r.Y));
					path.AddArc(arcOval, (float)arcStart, (float)arcSweep);
					path.AddLine(new PointF((float)right, (float)bottom), new PointF(r.X, (float)bottom));
				}
				else
					path.AddRectangle(r);
			}




			// Closing the figure joins the last segment back to the first point, so the shape is
			// complete for both filling and stroking.
			path.CloseFigure();
			return path;
		}
	}
}
