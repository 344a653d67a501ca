/*
 * Builds the five-point outline of a pentagon inscribed in the shape's bounding rectangle, with
 * the apex on the top edge or, when Direction is Down, on the bottom edge. Setting Direction,
 * cloning and vertical flips all lead to UpdateOutlinePoints, which hands the rectangle to
 * ConstructOutlinePoints.
 */
using System.Drawing;            
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Curve;
using minoTec.Utility;

namespace minoTec.Render
{
	/// <summary>
	/// 五边形
	/// </summary>
	public class ShapePentagon : ShapeRegularPolygon
	{
		#region 属性
		/// <summary>
		/// Backing field; FlipShape writes it directly so the outline is rebuilt only once, after
		/// the switch.
		/// </summary>
		private VerticalDirection _verticalDirection;
		public VerticalDirection Direction
		{
			get
			{
				return _verticalDirection;
			}
			set
			{
				_verticalDirection = value;
				UpdateOutlinePoints();
			}
		}
		#endregion

		// 比例常数
		private const double FactorV = 0.38196601125010515;
		/// <summary>
		/// Fractions of height and width: for a 100 by 100 rectangle the two side vertices sit 38.2
		/// from the apex edge and the base vertices 19.1 in from each side.
		/// </summary>
		private const double FactorH = 0.19098300562505258;

		// 默认参数
		public const VerticalDirection DefaultDirection = VerticalDirection.Up;

		public ShapePentagon()
		{
			_type = (int)ShapeType.Pentagon;
		}

		#region 克隆
		public override object Clone()
		{
			ShapePentagon p = new ShapePentagon();
			p.Extent = _rect;
			p.Direction = this.Direction;
			p.CopyCommonDataFrom(this);

			p.UpdateRoundCornerPoints();
			return p;
		}

		public override IShape CloneWithoutEffectResources()
		{
			ShapePentagon p = new ShapePentagon();
			p.Extent = _rect;
			p.Direction = this.Direction;
			p.CopyCommonDataWithoutEffectFrom(this);
			return p;
		}
		#endregion // 克隆

		#region 设置图形
		protected override void ConstructOutlinePoints(RectangleF r, List<PointF> pts)
		{
			// A null list is left alone rather than filled.
			if (pts == null) { return; }

			double v = r.Height * FactorV;
			double h = r.Width * FactorH;

			pts.Clear();
			// Points run from the apex round the right side; Down mirrors each y coordinate within
			// the rectangle.
			if (Direction == VerticalDirection.Up)
			{
				pts.Add(new PointF(r.X + r.Width / 2, r.Y));
				pts.Add(new PointF(r.Right, (float)(r.Y + v)));
				pts.Add(new PointF((float)(r.Right - h), r.Bottom));
				pts.Add(new PointF((float)(r.X + h), r.Bottom));
				pts.Add(new PointF(r.X, (float)(r.Y + v)));
			}
			else
			{
				pts.Add(new PointF(r.X + r.Width / 2, r.Bottom));
				pts.Add(new PointF(r.Right, (float)(r.Bottom - v)));
				pts.Add(new PointF((float)(r.Right - h), r.Top));
				pts.Add(new PointF((float)(r.X + h), r.Top));
				pts.Add(new PointF(r.X, (float)(r.Bottom - v)));
			}
		}
		#endregion // 设置图形

		#region 翻转
		public override void FlipShape(FlipResult flip)
		{
			switch (flip)
			{
				// Returns without recomputing; flips not listed keep the direction and only
				// rebuild the outline.
				case FlipResult.None:
					return;
				case FlipResult.FlipXY:
				case FlipResult.FlipY:
					_verticalDirection = UtilFlip.VerticalFlip(_verticalDirection);
					break;
			}
			UpdateOutlinePoints();
		}
		#endregion
	}
}
