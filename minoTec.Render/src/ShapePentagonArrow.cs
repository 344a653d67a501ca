/*
 * Builds the outline of a block arrow with a flat tail and a triangular head, one override per
 * ArrowDirection value, and computes its area. _headWidth is the fraction of the arrow's length
 * taken by the head. Clones rebuild the rectangle through SetData from its corner coordinates
 * before copying head width, direction and common data.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;

namespace minoTec.Render
{
	/// <summary>
	/// 五边形箭头
	/// </summary>
	public class ShapePentagonArrow : ShapeBlockArrow
	{
		public ShapePentagonArrow()
		{
			_type = (int)ShapeType.PentagonArrow;
		}

		public ShapePentagonArrow(ArrowDirection direction)
			: base()
		{
			_type = (int)ShapeType.PentagonArrow;
			_direction = direction;
		}

		#region 克隆
		public override object Clone()
		{
			ShapePentagonArrow p = new ShapePentagonArrow();
			p.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
			p.HeadWidth = _headWidth;
			p.Direction = _direction;
			p.CopyCommonDataFrom(this);
			p.UpdateOutlinePoints();
			return p;
		}

		public override IShape CloneWithoutEffectResources()
		{
			ShapePentagonArrow p = new ShapePentagonArrow();
			p.SetData(_rect.X, _rect.Y, _rect.Right, _rect.Bottom);
			p.HeadWidth = _headWidth;
			p.Direction = _direction;
			p.CopyCommonDataWithoutEffectFrom(this);
			return p;
		}
		#endregion // 克隆

		#region 设置区域图形
		protected override void ConstructOutlinePointsRight(RectangleF r, List<PointF> pts)
		{
			double l = r.Left, t = r.Top, ri = r.Right, b = r.Bottom;
			pts.Clear();

			pts.Add(new PointF((float)l, (float)t));
			// Shoulder x: with width 100 and _headWidth 0.3 the body ends 70 right of the left
			// edge and the tip sits at the right edge's midpoint; later points reuse pts[0] and
			// pts[1] so shoulders and tail stay aligned.
			pts.Add(new PointF((float)(l + r.Width * (1.0 - _headWidth)), pts[0].Y));
			pts.Add(new PointF((float)(ri), (float)((t + b) / 2)));
			pts.Add(new PointF(pts[1].X, (float)b));
			pts.Add(new PointF(pts[0].X, (float)b));
		}

		protected override void ConstructOutlinePointsLeft(RectangleF r, List<PointF> pts)
		{
			double l = r.Left, t = r.Top, ri = r.Right, b = r.Bottom;
			pts.Clear();

			pts.Add(new PointF((float)ri, (float)t));
			// Mirror of the right-pointing outline, with the body measured leftward from the right
			// edge.
			pts.Add(new PointF((float)(ri - r.Width * (1.0 - _headWidth)), pts[0].Y));
			pts.Add(new PointF((float)(l), (float)((t + b) / 2)));
			pts.Add(new PointF(pts[1].X, (float)b));
			pts.Add(new PointF(pts[0].X, (float)b));
		}

		protected override void ConstructOutlinePointsUp(RectangleF r, List<PointF> pts)
		{
			double l = r.Left, t = r.Top, ri = r.Right, b = r.Bottom;
			pts.Clear();

			pts.Add(new PointF((float)l, (float)b));
			// Vertical arrows measure the body along the height, so the shoulder line sits
			// Height*(1-_headWidth) above the bottom.
			pts.Add(new PointF(pts[0].X, (float)(b - r.Height * (1.0 - _headWidth))));
			pts.Add(new PointF((float)((l + ri) / 2), (float)(t)));
			pts.Add(new PointF((float)(ri), pts[1].Y));
			pts.Add(new PointF((float)(ri), (float)b));
		}

		protected override void ConstructOutlinePointsDown(RectangleF r, List<PointF> pts)
		{
			double l = r.Left, t = r.Top, ri = r.Right, b = r.Bottom;
			pts.Clear();

			pts.Add(new PointF((float)l, (float)t));
			pts.Add(new PointF(pts[0].X, (float)(t + r.Height * (1.0 - _headWidth))));
			pts.Add(new PointF((float)((l + ri) / 2), (float)b));
			pts.Add(new PointF((float)ri, pts[1].Y));
			pts.Add(new PointF((float)ri, (float)t));
		}
		#endregion // 设置区域图形

		#region 图形面积
		public override double CalcArea()
		{
			double area = 0;

			switch (_direction)
			{
				case ArrowDirection.Down:
				case ArrowDirection.Up:
					double wm = _rect.Width * _headWidth;
					// Same product as the horizontal case, since the head length is taken along
					// the height here.
					area = _rect.Width * _rect.Height - _rect.Height * wm / 2;
					break;
				case ArrowDirection.Left:
				case ArrowDirection.Right:
					double hm = _rect.Height * _headWidth;
					// Bounding box minus the two corner triangles beside the head: width 100,
					// height 40, _headWidth 0.25 gives 4000 - 100*10/2 = 3500, the 75 by 40 body
					// plus the 25 by 40 head triangle.
					area = _rect.Width * _rect.Height - _rect.Width * hm / 2;
					break;
			}

			// Any other _direction value leaves the area at 0.
			return area;
		}
		#endregion
	}
}
