/*
 * Draws a closed polygon as a smooth curve by passing its control points through a cardinal
 * spline. At the start of every draw the control points are converted to view coordinates, and the
 * spline output is stored in _vInterpolationPoints. Those stored points then feed the shadow, glow
 * and content drawing inherited from ShapePolygon. Mask drawing, length and area build their own
 * spline points instead of reading the stored list; length and area pass a null converter in place
 * of a drawing converter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	public class ShapeSmoothPolygon : ShapePolygon
	{
		#region Constructor

		public ShapeSmoothPolygon()
		{
			_type = (int)ShapeType.SmoothPolygon;

			_vInterpolationPoints = new List<PointF>();
			_spline = new minoTec.Curve.CardinalSpline();
		}

		#endregion

		#region Private Data

		/// <summary>
		/// Holds the latest spline output in view coordinates; both draw paths overwrite it first,
		/// so a list set through InterpolationPoints or by Clone lasts only until the next draw.
		/// </summary>
		protected List<PointF> _vInterpolationPoints;
		private minoTec.Curve.CardinalSpline _spline;
		#endregion

		#region Public Properties

		public List<PointF> InterpolationPoints
		{
			get
			{
				return _vInterpolationPoints;
			}
			set
			{
				_vInterpolationPoints = value;
			}
		}
		#endregion

		#region FinalDraw

		protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
			DrawShape(g, imageSpaceConverter, null);
		}

		protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
			DrawShapeWithTransformation(g, imageSpaceConverter, null);
		}

		protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			// Rebuilt on every draw because the points depend on the converter's current zoom and
			// pan, which may have changed since the last draw.
			UpdateInterpolationPoints(imageSpaceConverter);
			if (g == null || _vInterpolationPoints == null)
			{
				return;
			}
			// ToArray copies the PointF values, so the drawing helpers work on their own array.
			PointF[] viewPts = _vInterpolationPoints.ToArray();

			DrawContentShadow(g, imageSpaceConverter, viewPts);
			DrawContentGlow(g, imageSpaceConverter);
			if (bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, viewPts);
			}
			else
			{
				// With a body drawer the call goes directly to ShapePolygon's body-drawer overload
				// of DrawContent.
				base.DrawContent(g, imageSpaceConverter, viewPts, bodyDrawer);
			}
		}

		protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			UpdateInterpolationPoints(imageSpaceConverter);
			if (g == null || _vInterpolationPoints == null)
			{
				return;
			}
			PointF[] viewPts = _vInterpolationPoints.ToArray();
			PointF viewCenter = this.Center;
			// The shape center is moved into view coordinates so the points can be made relative
			// to it for drawing under a transformation.
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref viewCenter);
			// This shifts only the array copy, so _vInterpolationPoints keeps absolute view
			// coordinates.
			UtilGraphic.RelateToPoint(viewPts, viewCenter);

			DrawContentShadow(g, imageSpaceConverter, viewPts);
			DrawContentGlow(g, imageSpaceConverter);
			if (bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, viewPts);
			}
			else
			{
				base.DrawContent(g, imageSpaceConverter, viewPts, bodyDrawer);
			}
		}
		#endregion

		#region IShape Members

		public override object Clone()
		{
			ShapeSmoothPolygon g = new ShapeSmoothPolygon();
			// Both the control points and the cached spline points are cloned into the new shape
			// before the common data is copied.
			g.Points = UtilData.ClonePoints(_pts);
			g.InterpolationPoints = UtilData.ClonePoints(_vInterpolationPoints);
			g.CopyCommonDataFrom(this);

			return g;
		}

		public override IShape CloneWithoutEffectResources()
		{
			ShapeSmoothPolygon newShape = new ShapeSmoothPolygon();
			newShape.Points = UtilData.ClonePoints(this._pts);
			newShape.InterpolationPoints = UtilData.ClonePoints(_vInterpolationPoints);
			newShape.CopyCommonDataWithoutEffectFrom(this);
			return newShape;
		}

		public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
		{
			// Builds a fresh list rather than reading the cache, so a mask can be drawn even if no
			// draw has filled the cache yet.
			List<PointF> vViewPoints = ConstructInterpolationPoints(imageSpaceConverter);
			if (vViewPoints == null)
			{
				return;
			}

			StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(this._styleSettings, maskType);
			this.DrawContent(g, imageSpaceConverter, vViewPoints.ToArray(), styleSettings);
		}

		public override LengthMeasurement CalcLength()
		{
			// Length is measured along the spline points rather than the control polygon, so it
			// follows the drawn curve.
			return LengthMeasurementHelper.CalcLengthForLines(ConstructInterpolationPoints(null), true, false);
		}

		public override double CalcArea()
		{
			// Area is likewise taken over the polygon formed by the spline points.
			return AreaMeasurementHelper.CalcAreaForPolygon(ConstructInterpolationPoints(null));
		}
		#endregion

		#region CalculateInterploation

		public void CalcInterpolationPoints(out List<PointF> vInterpolationPoints, out Dictionary<int, int> vPointMappings)
		{
			// Unlike ConstructInterpolationPoints, this runs the spline on the raw _pts with no
			// view conversion and returns the point mapping to the caller.
			vInterpolationPoints = _spline.CalcLineInterPoints(this._pts, true, out vPointMappings);
		}
		#endregion

		#region Update on Zoom Chagned
		private void UpdateInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
		{
			_vInterpolationPoints = ConstructInterpolationPoints(imageSpaceConverter);
		}
		#endregion

		#region PrivateAPI

		private List<PointF> ConstructInterpolationPoints(IImageSpaceConverter imageSpaceConverter)
		{
			List<PointF> vPoints;
			CoordHelper.ConvertPoints2ViewCoord(imageSpaceConverter, this._pts, out vPoints);
			
			Dictionary<int, int> vPointMapping;
			// The same closed flag is used as in CalcInterpolationPoints; the mapping is
			// discarded.
			List<PointF> vInterpolationPoints = _spline.CalcLineInterPoints(vPoints, true, out vPointMapping);

			return vInterpolationPoints;
		}
		#endregion
	}
}
