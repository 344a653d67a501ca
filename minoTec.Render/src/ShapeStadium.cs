/*
 * Models a stadium, a rectangle whose left and right sides bulge out as arcs. The arc height in
 * image units is ArcHeightRatio times half the height, capped at half the width. One construction
 * builds both the GraphicsPath used for fill, clip and outline and the outline point list: two
 * arcs from ShapeArc2.CalcArc joined by top and bottom lines. It falls back to a plain rectangle
 * when a side or the arc height is not positive, or when an arc cannot be computed. Drawing
 * converts _rect to view coordinates and scales the arc height by the zoom factor, while length
 * and area get each end's circle from CalcArcRadius.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Curve;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	public class ShapeStadium : ShapeRectangle
	{
		#region Constructor

		public ShapeStadium()
			: base()
		{
			_type = (int)ShapeType.Stadium;
		}
		#endregion

		#region Constant

		public const double DefaultArcHeightRatio = 1.0;
		#endregion

		#region Private Data

		/// <summary>
		/// Ratio of the arc height to half the rectangle height; the setter keeps it in [0, 1], and
		/// 1 gives semicircular ends.
		/// </summary>
		protected double _arcHeightRatio = DefaultArcHeightRatio;
		#endregion

		#region Public Properties

		public double ArcHeightRatio
		{
			get
			{
				return this._arcHeightRatio;
			}
			set
			{
				this._arcHeightRatio = value;
				// A value above 1 is stored as 1 and a negative value as 0.
				UtilValueRange.ClampDouble(ref this._arcHeightRatio, 0, 1.0);
			}
		}

		public virtual double PhysicalArcHeight
		{
			get
			{
				// Example: height 10, width 6, ratio 1 gives 5, which is clamped to half the
				// width, 3.
				double psyH = this._arcHeightRatio * _rect.Height / 2;
				UtilValueRange.ClampDouble(ref psyH, 0, _rect.Width / 2);
				return psyH;
			}
		}

		public bool HasArc
		{
			get
			{
				// True for any positive ratio, even when a zero width clamps PhysicalArcHeight to
				// 0.
				return this._arcHeightRatio > 0.0;
			}
		}
		#endregion

		#region Public Method
		public bool SetPhysicalArcHeight(double height)
		{
			bool bOk = false;
			if (this._rect.Height > 0)
			{
				// Example: height 20 and a requested arc height of 5 give ratio 0.5; anything
				// above half the height is clamped to ratio 1 by the setter.
				this.ArcHeightRatio = 2 * height / this._rect.Height;
				bOk = true;
			}
			// With zero or negative height the ratio is left unchanged and false is returned.
			return bOk;
		}

		public double CalculateArcHeightRatio(double physicalHeight)
		{
			double ratio = 0.0;
			if (this._rect.Height > 0)
			{
				// Same formula as SetPhysicalArcHeight, but the result is neither clamped nor
				// stored.
				ratio = 2 * physicalHeight / this._rect.Height;
			}
			return ratio;
		}
		#endregion

		#region Draw

		protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			if (g == null)
			{
				return;
			}

			RectangleF imgRect = this._rect;
			RectangleF viewRect = imgRect;
			// The arc height is not converted here; DrawContent scales it by the zoom factor
			// itself.
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref viewRect);

			DrawContentShadow(g, imageSpaceConverter, viewRect);
			DrawContentGlow(g, imageSpaceConverter);
			if (bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, viewRect);
			}
			else
			{
				DrawContent(g, imageSpaceConverter, viewRect, bodyDrawer);
			}
		}

		protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			if (g == null)
			{
				return;
			}

			RectangleF imgRect = this._rect;
			RectangleF mxViewRect = imgRect;
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref mxViewRect);
			PointF mxViewCenter = this.Center;
			CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref mxViewCenter);
			// The rectangle becomes relative to the shape center in view coordinates for drawing
			// under a transformation.
			UtilGraphic.RelateToPoint(ref mxViewRect, mxViewCenter);

			DrawContentShadow(g, imageSpaceConverter, mxViewRect);
			DrawContentGlow(g, imageSpaceConverter);
			if (bodyDrawer == null)
			{
				DrawContent(g, imageSpaceConverter, mxViewRect);
			}
			else
			{
				DrawContent(g, imageSpaceConverter, mxViewRect, bodyDrawer);
			}
		}

		public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
		{
			// The arc height is taken from r itself, so it is in r's units. ConstructStadiumPath
			// clamps it again to half of r's height.
			double arcHeight = this._arcHeightRatio * r.Height / 2;
			UtilValueRange.ClampDouble(ref arcHeight, 0f, r.Width / 2);
			return ConstructStadiumPath(r, arcHeight);
		}

		#endregion

		#region ShapeMasker
		public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
		{
			StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(this._styleSettings, maskType);

			RectangleF imgRect = this._rect;
			RectangleF viewRect = imgRect;
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref viewRect);
			this.DrawContent(g, imageSpaceConverter, viewRect, styleSettings);
		}
		#endregion

		#region IShape Members

		public override object Clone()
		{
			ShapeStadium newShape = new ShapeStadium();
			newShape.SetData(this._rect);
			newShape.ArcHeightRatio = this.ArcHeightRatio;
			newShape.CopyCommonDataFrom(this);

			return newShape;
		}

		public override IShape CloneWithoutEffectResources()
		{
			ShapeStadium newShape = new ShapeStadium();
			newShape.SetData(this._rect);
			newShape.ArcHeightRatio = this.ArcHeightRatio;
			newShape.CopyCommonDataWithoutEffectFrom(this);

			return newShape;
		}

		public override LengthMeasurement CalcLength()
		{
			LengthMeasurement measure = null;

			if (this.HasArc)
			{
				// This may already be clamped to half the width, so the ratio is recomputed from
				// it and the radius matches the drawn arc. Example: height 10, width 6, ratio 1
				// becomes arc height 3 and ratio 0.6.
				double physicalArcHeight = this.PhysicalArcHeight;
				double rectHeight = this._rect.Height;
				double rectWidth = this._rect.Width;

				double arcRadius;
				double sweepAngle;
				CalcArcRadius(rectHeight, CalculateArcHeightRatio(physicalArcHeight), out arcRadius, out sweepAngle);
				// Example: height 10, width 30, ratio 1 gives radius 5 and sweep 180, so each end
				// is 5π ≈ 15.71, each straight side is 30 - 10 = 20, and the total is about 71.4.
				double sideArcLength = (2 * Math.PI * arcRadius) * sweepAngle / 360;
				double lineLength = rectWidth - physicalArcHeight * 2;

				measure = new LengthMeasurement();
				measure.AddSegment(sideArcLength);
				measure.AddSegment(lineLength);
				measure.AddSegment(sideArcLength);
				measure.AddSegment(lineLength);
			}
			else
			{
				measure = LengthMeasurementHelper.CalcPerimeterForRectangle(this._rect);
			}

			return measure;
		}

		public override double CalcArea()
		{
			if (!HasArc)
			{
				return AreaMeasurementHelper.CalcAreaForRect(this._rect);
			}

			double psyArcHeight = PhysicalArcHeight;
			double rectHeight = this._rect.Height;
			// The straight middle band between the two arc chords.
			double parallelArea = rectHeight * (this._rect.Width - 2 * psyArcHeight);

			double arcRadius;
			double sweepAngle;
			CalcArcRadius(this._rect.Height, CalculateArcHeightRatio(psyArcHeight), out arcRadius, out sweepAngle);
			double bigPieArea = AreaMeasurementHelper.CalcAreaForPie(arcRadius, sweepAngle);
			// The triangle has the chord (the rectangle height) as base and R minus the arc height
			// as height; with ratio 1 this is 0, so each end is the whole pie.
			double smallTriangleArea = (arcRadius - psyArcHeight) * rectHeight / 2;
			// Pie minus triangle is the circular segment cut off by one chord.
			double pieArea = bigPieArea - smallTriangleArea;

			return parallelArea + 2 * pieArea;
		}

		#endregion

		#region Outline
		protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
		{
			// Scales the image-space arc height by the view-to-image width ratio. Example: _rect
			// width 100, r width 200, arc height 10 gives 20, which is then clamped to half of r's
			// height.
			double viewArcHeight = _rect.Width <= 0 ? 0 : r.Width / _rect.Width;
			viewArcHeight *= PhysicalArcHeight;
			UtilValueRange.ClampDouble(ref viewArcHeight, 0f, r.Height / 2);

			List<PointF> pts = new List<PointF>();
			// If both sides are non-positive the list is empty; if only one side, or the arc
			// height, is non-positive, the four corners are returned.
			if (r.Width <= 0 && r.Height <= 0)
			{
				return pts;
			}
			else if (r.Width <= 0 || r.Height <= 0 || viewArcHeight <= 0)
			{
				UtilGraphic.GetCorners2(r, pts);
				return pts;
			}

			double viewLeft = r.X + viewArcHeight;
			double viewTop = r.Y;
			double viewRight = r.Right - viewArcHeight;
			double viewBottom = r.Bottom;

			//Calculate left arc
			RectangleF arcBounds1;
			double arcStart1;
			double arcSweep1;
			//Calculate right arc
			RectangleF arcBounds2;
			double arcStart2;
			double arcSweep2;
			// The left arc runs from bottom to top and the right arc from top to bottom, so the
			// points go around once: left arc, top edge, right arc, bottom edge.
			if (ShapeArc2.CalcArc(new PointF((float)viewLeft, (float)viewBottom),
				new PointF((float)viewLeft, (float)viewTop), viewArcHeight, out arcBounds1, out arcStart1, out arcSweep1)
				&& ShapeArc2.CalcArc(new PointF((float)viewRight, (float)viewTop),
				new PointF((float)viewRight, (float)viewBottom), viewArcHeight, out arcBounds2, out arcStart2, out arcSweep2))
			{
				List<PointF> arcPt1 = minoTec.Curve.InterpolationArc.GetPoints(arcBounds1, arcStart1, arcSweep1);
				pts.AddRange(arcPt1);
				pts.Add(new PointF((float)viewLeft, (float)viewTop));
				pts.Add(new PointF((float)viewRight, (float)viewTop));

				List<PointF> arcPt2 = minoTec.Curve.InterpolationArc.GetPoints(arcBounds2, arcStart2, arcSweep2);
				pts.AddRange(arcPt2);
				pts.Add(new PointF((float)viewRight, (float)viewBottom));
				pts.Add(new PointF((float)viewLeft, (float)viewBottom));
			}
			else
			{
				// If either arc cannot be computed, the outline falls back to the rectangle
				// corners, as the path does.
				UtilGraphic.GetCorners2(r, pts);
			}

			return pts;
		}
		#endregion

		#region Shadow

		#region Calc Arc Radius

		/// <summary>
		/// With ratio k = sagitta / half chord, the half angle a = atan(k) is a quarter of the
		/// central angle, and the radius is half the chord over sin(2a). Example: k = 1 gives a =
		/// 45°, sweep 180° and radius = height / 2.
		/// </summary>
		public static void CalcArcRadius(double rectHeight, double arcHeightRadio, out double radius, out double sweepAngle)
		{
			radius = 0.0;
			sweepAngle = 0.0;

			// A non-positive height or ratio leaves both outputs at 0, so callers get zero-length
			// arcs.
			if (rectHeight <= 0 || arcHeightRadio <= 0)
			{
				return;
			}

			double halfAngle = Math.Atan(arcHeightRadio);
			sweepAngle = UnitConverter.Radian2Degree(halfAngle) * 4;
			radius = rectHeight / (2 * Math.Sin(2 * halfAngle));
		}

		#endregion

		#endregion

		#region Draw Content Shadow

		protected virtual void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
			RectangleF r)
		{
			if (!IsNecessaryToDrawShadow())
			{
				return;
			}

			// A blur shadow is drawn without the rectangle; only the solid shadow uses r.
			if (IsBlurShadow)
			{
				DrawBlurContentShadow(g, imageSpaceConverter);
			}
			else
			{
				DrawSolidContentShadow(g, imageSpaceConverter, r);
			}
		}
		#endregion

		#region Draw Content

		protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
			DrawContent(g, imageSpaceConverter, r, this._styleSettings);
		}

		/// <summary>
		/// The fill type, the brush and the outline all come from the styleSettings argument, so a
		/// shadow style that turns an image fill into a color is painted as a color.
		/// </summary>
		protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
			RectangleF r, StyleSettings styleSettings)
		{
			//Fill Path
			double phyArcHeight = this.PhysicalArcHeight * imageSpaceConverter.ZoomFactor;
			// The image-space arc height is multiplied by the zoom factor to get view units,
			// matching r, which is already in view coordinates.
			using (GraphicsPath path = ConstructStadiumPath(r, phyArcHeight))
			{
				// Any fill type other than the four listed is not filled, but the text and outline
				// below are still drawn.
				switch (styleSettings.FillSettings.FillType)
				{
					case FillType.Color:
					case FillType.Gradient:
						using (Brush brush = DrawHelper.CreateBrush(styleSettings.FillSettings, r))
						{
							// A null brush simply skips the fill.
							if (brush != null)
							{
								g.FillPath(brush, path);
							}
						}
						break;
					case FillType.Image:
						FillImageContent(g, imageSpaceConverter, path, r);
						break;
					case FillType.CurrentImage:
						FillCurrentImageContent(g, imageSpaceConverter, path, r);
						break;
				}

				//Draw Text
				DrawTextBlock(g, imageSpaceConverter, r, path);

				//Outline
				List<PointF> outlinePathPoints = ConstructOutlinePathPoints(r, styleSettings.LineSettings);
				ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, styleSettings.LineSettings, path,
					outlinePathPoints, true);
			}
		}

		protected virtual void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter,
			RectangleF r, IShapeBodyDrawer bodyDrawer)
		{
			if (bodyDrawer == null)
			{
				return;
			}

			double phyArcHeight = this.PhysicalArcHeight * imageSpaceConverter.ZoomFactor;
			// Body drawing is clipped to the stadium shape inside this block only.
			using (new AutoClipRegionSetter(g, ConstructStadiumPath(r, phyArcHeight)))
			{
				bodyDrawer.DrawBody(g, imageSpaceConverter);
			}

			// A second path is built for the outline, which is drawn after the clipped body with
			// the body drawer's line settings.
			using (GraphicsPath path = ConstructStadiumPath(r, phyArcHeight))
			{
				//Draw Outline
				List<PointF> pts = ConstructOutlinePathPoints(r, bodyDrawer.LineSettings);
				ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings,
					path, pts, true);
			}
		}

		protected virtual void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
			RectangleF r)
		{
			double shadowOffsetX, shadowOffsetY;
			CalcShadowOffsetInViewCooord(imageSpaceConverter, out shadowOffsetX, out shadowOffsetY);
			// r is a copy of the caller's rectangle, so the offset moves only the shadow.
			r.Offset((float)shadowOffsetX, (float)shadowOffsetY);

			StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForSolidShadow(this._styleSettings);
			DrawContent(g, imageSpaceConverter, r, styleSettings);
		}
		#endregion

		#region  ConstructStadiumPath

		/// <summary>
		/// Returns an empty path when both sides are non-positive. The
		/// clamp is half the height here, which differs from the width-based clamp in
		/// PhysicalArcHeight.
		/// </summary>
		private GraphicsPath ConstructStadiumPath(RectangleF r, double arcHeight)
		{
			GraphicsPath path = new GraphicsPath();

			// The clamp uses half the height; without it a larger value would place viewLeft and
			// viewRight past each other.
			UtilValueRange.ClampDouble(ref arcHeight, 0f, r.Height / 2);

			if (r.Width <= 0 && r.Height <= 0)
			{
				return path;
			}
			else if (r.Width <= 0 || r.Height <= 0 || arcHeight <= 0)
			{
				path.AddRectangle(r);
				return path;
			}

			double viewLeft = r.X + arcHeight;
			double viewTop = r.Y;
			double viewRight = r.Right - arcHeight;
			double viewBottom = r.Bottom;

			//Calculate left arc
			RectangleF arcBounds1;
			double arcStart1;
			double arcSweep1;
			//Calculate right arc
			RectangleF arcBounds2;
			double arcStart2;
			double arcSweep2;
			// The left arc spans bottom to top at viewLeft and the right arc spans top to bottom
			// at viewRight, each with a chord equal to the height and bulging outward by
			// arcHeight.
			if (ShapeArc2.CalcArc(new PointF((float)viewLeft, (float)viewBottom),
				new PointF((float)viewLeft, (float)viewTop), arcHeight, out arcBounds1, out arcStart1, out arcSweep1)
				&& ShapeArc2.CalcArc(new PointF((float)viewRight, (float)viewTop),
				new PointF((float)viewRight, (float)viewBottom), arcHeight, out arcBounds2, out arcStart2, out arcSweep2))
			{
				path.AddArc(arcBounds1, (float)arcStart1, (float)arcSweep1);
				path.AddLine(new PointF((float)viewLeft, (float)viewTop), new PointF((float)viewRight, (float)viewTop));
				path.AddArc(arcBounds2, (float)arcStart2, (float)arcSweep2);
				path.AddLine(new PointF((float)viewRight, (float)viewBottom), new PointF((float)viewLeft, (float)viewBottom));
			}
			else
			{
				path.AddRectangle(r);
			}

			// Closes the figure from the bottom line's end back to the start of the left arc.
			path.CloseFigure();

			return path;
		}
		#endregion
	}
}
