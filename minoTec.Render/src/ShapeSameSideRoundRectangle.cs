/*
 * Models a rectangle whose two top corners share one rounding radius (_cornerRadius, from the base
 * class) and whose two bottom corners share a second radius (_cornerRadius2). Drawing converts the
 * scene rectangle to view coordinates and turns both radii into view lengths. It then paints
 * shadow, glow and body in that order over one outline built by CreateSameSideRoundRectanglePath.
 * Outline flattening, text clipping, image fill and masks rebuild the same outline from a
 * rectangle through CreateGraphicsPathForContent or the point-list twin. CalcLength and CalcArea
 * use the same two radii as physical lengths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Curve;


namespace minoTec.Render
{
	// 隅丸の角丸
	/// <summary>
	/// Shape same side round rectangle
	/// </summary>
	public class ShapeSameSideRoundRectangle : ShapeRectangle
	{
		/// <summary>
		/// Default corner radius
		/// </summary>
		public const double DefaultCornerRadius = 0.30;
		/// <summary>
		/// Default corner radius 2
		/// </summary>
		public const double DefaultCornerRadius2 = 0.00;

		/// <summary>
		/// The corner radius 2
		/// </summary>
		private double _cornerRadius2;
		/// <summary>
		/// Gets or sets the round corner radius2.
		/// </summary>
		/// <value>The round corner radius2.</value>
		public virtual double RoundCornerRadius2
		{
			get
			{
				return _cornerRadius2;
			}
			set
			{
				// The raw value is stored first and then corrected in place by
				// ValidateRoundCornerRadius, so the field only ever holds a validated radius.
				// Unlike SetCornerRadius, this setter does not call UpdateShapeEffectResource.
				this._cornerRadius2 = value;
				ValidateRoundCornerRadius(ref this._cornerRadius2);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShapeSameSideRoundRectangle"/> class.
		/// </summary>
		public ShapeSameSideRoundRectangle()
			: base()
		{
			// The base constructor runs first, and these lines then override its type code and
			// rounding state. A new shape therefore starts with top corners at DefaultCornerRadius
			// (0.30) and square bottom corners (DefaultCornerRadius2 = 0.00).
			base._type = (int)ShapeType.SameSideRoundRectangle;
			base._isRounded = true;
			base._cornerRadius = DefaultCornerRadius;
			this._cornerRadius2 = DefaultCornerRadius2;
		}

		/// <summary>
		/// Sets the corner radius.
		/// </summary>
		/// <param name="cornerRadius">The corner radius.</param>
		/// <param name="cornerRadius2">The corner radius2.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		public void SetCornerRadius(double cornerRadius, double cornerRadius2)
		{
			// Each radius is assigned and then validated by reference, so the stored value is the
			// corrected one. Effect resources are rebuilt only once, after both radii are final,
			// so cached shadows and masks follow the new outline.
			this._cornerRadius = cornerRadius;
			ValidateRoundCornerRadius(ref this._cornerRadius);
			this._cornerRadius2 = cornerRadius2;
			ValidateRoundCornerRadius(ref this._cornerRadius2);

			UpdateShapeEffectResource(ShapeSettingsType.All);
		}

		/// <summary>
		/// Flips the shape.
		/// </summary>
		/// <param name="flip">The flip.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		public override void FlipShape(FlipResult flip)
		{
			// The radii only change for a real flip.
			bool bRes = (flip != FlipResult.None);
			// FlipX alone needs no work, because both top corners share one radius and both bottom
			// corners share the other, so a horizontal mirror gives the same outline.
			if (bRes)
			{
				// A flip with a vertical part moves the top edge to the bottom, so the top and
				// bottom radii must trade places for the outline to stay the same. For example,
				// top 0.3 and bottom 0 become top 0 and bottom 0.3.
				if ((flip == FlipResult.FlipY) || (flip == FlipResult.FlipXY))
				{
					// On a flip with a vertical part the two radius values are exchanged and
					// revalidated. The effect resources are then rebuilt so cached shadows and
					// masks match the new outline.
					UtilValue.SwapValue<double>(ref this._cornerRadius, ref this._cornerRadius2);
					ValidateRoundCornerRadius(ref this._cornerRadius);
					ValidateRoundCornerRadius(ref this._cornerRadius2);
					UpdateShapeEffectResource(ShapeSettingsType.All);
				}
			}
		}

		/// <summary>
		/// Draws the shape.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
			// Passing a null body drawer makes the three-argument overload paint the body with the
			// shape's own style settings.
			DrawShape(g, imageSpaceConverter, null);
		}

		/// <summary>
		/// Draws the shape in transformation.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		protected override void DrawShapeInTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter)
		{
			// Same as DrawShape, but routed through the path that repositions the rectangle around
			// the shape's center before drawing.
			DrawShapeWithTransformation(g, imageSpaceConverter, null);
		}

		/// <summary>
		/// Draws the shape.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="bodyDrawer">The body drawer.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		protected override void DrawShape(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			if (g != null)
			{
				// RectangleF is a struct, so r is a local copy, and converting it to view
				// coordinates leaves _rect in scene coordinates.
				RectangleF r = this._rect;
				CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
				// Both radii are turned into view-space lengths through the image space converter,
				// so they scale with the view the same way the rectangle does.
				float cr1 = CalculateActualCornerRadius(imageSpaceConverter, this._cornerRadius);
				float cr2 = CalculateActualCornerRadius(imageSpaceConverter, this._cornerRadius2);
				// Order matters: the shadow and glow are painted first, so the body drawn after
				// them covers them.
				DrawContentShadow(g, imageSpaceConverter, r, cr1, cr2);
				DrawContentGlow(g, imageSpaceConverter);

				// Without a body drawer the outline is filled and stroked with the shape's style
				// settings. With one, the drawer paints inside an outline clip and its own line
				// settings stroke the edge.
				if (bodyDrawer == null)
				{
					DrawContent(g, imageSpaceConverter, r, cr1, cr2);
				}
				else
				{
					DrawContent(g, imageSpaceConverter, r, cr1, cr2, bodyDrawer);
				}
			}
		}

		/// <summary>
		/// Draws the shape with transformation.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="bodyDrawer"></param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		protected override void DrawShapeWithTransformation(Graphics g, IImageSpaceConverter imageSpaceConverter, IShapeBodyDrawer bodyDrawer)
		{
			if (g != null)
			{
				// A fresh copy of _rect, so the view conversion and the adjustment below never
				// change the stored scene rectangle.
				RectangleF r = new RectangleF(this._rect.X, this._rect.Y, this._rect.Width, this._rect.Height);
				CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
				float cr1 = CalculateActualCornerRadius(imageSpaceConverter, this._cornerRadius);
				float cr2 = CalculateActualCornerRadius(imageSpaceConverter, this._cornerRadius2);

				// The center is taken in scene coordinates and converted the same way as the
				// rectangle, so both are in view space before they are combined.
				PointF cp = this.Center; // 変化点 シーン座標系
				CoordHelper.ConvertPoint2ViewCoord(imageSpaceConverter, ref cp);
				// r is adjusted by reference against the view-space center cp before any drawing,
				// so the shadow, the glow and the body below all use the adjusted rectangle.
				UtilGraphic.RelateToPoint(ref r, cp);
				DrawContentShadow(g, imageSpaceConverter, r, cr1, cr2);
				DrawContentGlow(g, imageSpaceConverter);

				if (bodyDrawer == null)
				{
					DrawContent(g, imageSpaceConverter, r, cr1, cr2);
				}
				else
				{
					DrawContent(g, imageSpaceConverter, r, cr1, cr2, bodyDrawer);
				}
			}
		}

		/// <summary>
		/// Creates the graphics path for content.
		/// </summary>
		/// <param name="r">Actual Rectangle</param>
		/// <returns></returns>
		public override GraphicsPath CreateGraphicsPathForContent(RectangleF r)
		{
			// Here the radii come from the rectangle passed in, through ShapeHelper, not from the
			// image space converter. Any caller with a view-space rectangle gets an outline sized
			// to it.
			float cornerRadius1 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, this._cornerRadius);
			float cornerRadius2 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, this._cornerRadius2);

			return CreateSameSideRoundRectanglePath(r, cornerRadius1, cornerRadius2);
		}

		/// <summary>
		/// Constructs the outline path points.
		/// </summary>
		/// <param name="r">The r.</param>
		/// <param name="settings">The settings.</param>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		protected override List<PointF> ConstructOutlinePathPoints(RectangleF r, OutlineSettings settings)
		{
			// Both physical radii are computed before the flattening check, even though they are
			// only used when flattening is needed.
			float cornerRadius1 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, this._cornerRadius);
			float cornerRadius2 = (float)ShapeHelper.CalcPhysicalRectangleCornerRadius(r, this._cornerRadius2);

			// A null return tells callers that the line style needs no flattened point list for
			// this outline.
			if (LineStyleHelper.NeedFlattenGraphicsPath(settings) == false)
			{
				return null;
			}

			// The points follow the same corner order as the GraphicsPath, so dashed or styled
			// strokes line up with the filled shape.
			return CreateSameSideRoundRectanglePathPoints(r, cornerRadius1, cornerRadius2);
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		public override object Clone()
		{
			// Builds a new instance and copies the rectangle, rounding flag and both radii, then
			// the shared common data, effects included.
			ShapeSameSideRoundRectangle c = new ShapeSameSideRoundRectangle();
			c.SetData(this._rect);
			c.IsRounded = this._isRounded;
			// Radii go through the property setters, so the copy's values pass through validation
			// again rather than being copied into the fields directly.
			c.RoundCornerRadius = this._cornerRadius;
			c.RoundCornerRadius2 = this._cornerRadius2;
			c.CopyCommonDataFrom(this);
			return c;
		}

		#region IShapeCloner メンバ
		/// <summary>
		/// Clones the without effect resources.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		public override IShape CloneWithoutEffectResources()
		{
			// Same field copy as Clone, but the common data is copied by
			// CopyCommonDataWithoutEffectFrom, so effect resources are not taken over.
			ShapeSameSideRoundRectangle c = new ShapeSameSideRoundRectangle();
			c.SetData(this._rect);
			c.IsRounded = this._isRounded;
			c.RoundCornerRadius = this._cornerRadius;
			c.RoundCornerRadius2 = this._cornerRadius2;
			c.CopyCommonDataWithoutEffectFrom(this);
			return c;
		}
		#endregion

		#region block text
		/// <summary>
		/// Draws the text block.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="r">The r.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		protected override void DrawTextBlock(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
			// Returns early with the clip untouched when there is no block text to draw.
			if (IsNecessaryToDrawBlockText() == false)
			{
				return;
			}

			// The outline path is disposed when the block ends, after the clip built from it has
			// been replaced.
			using (GraphicsPath path = CreateGraphicsPathForContent(r))
			{
				// The current clip is saved so the finally block can put it back even if text
				// drawing throws.
				Region originalClipRegion = g.Clip;
				try
				{
					// SetClip with a path replaces the clip, so the text region starts as the
					// rounded outline itself.
					g.SetClip(path);
					// マージンを加味した領域で表示クリッピング
					RectangleF valid = r;
					// valid starts as r and is shrunk or moved by the margins. Intersecting with
					// it keeps text both inside the rounded corners and inside the margins.
					UpdateRectangleWithMargin(ref valid, imageSpaceConverter);
					g.SetClip(valid, CombineMode.Intersect);
					// 設定を元に表示
					DrawBlockText(g, imageSpaceConverter, valid);
				}
				finally
				{
					// Restoring the saved region here keeps later drawing on g from staying
					// clipped to this shape's text area.
					g.Clip = originalClipRegion;
				}
			}
		}
		#endregion

		// 図形の内部を塗りつぶす
		/// <summary>
		/// Fills the image content.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="r">The r.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		protected override void FillImageContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r)
		{
			// Clipping to the rounded outline for the whole switch is what keeps both fill modes
			// out of the cut-off corners.
			using (new AutoClipRegionSetter(g, CreateGraphicsPathForContent(r)))
			{
				// Any ImageFillType other than Stretch or Tile draws nothing, though the clip is
				// still set and restored.
				switch (this._styleSettings.FillSettings.EmbeddedImage.ImageFillType)
				{
					case ImageFillType.Stretch:
						{
							// The stretch drawer comes from the resource manager and may be
							// missing, in which case nothing is painted.
							ImageDrawer drawer = this._resManager.GetImageDrawer(ImageResourceType.ShapeFill);
							if (drawer != null)
							{
								drawer.Draw(g, r, this._styleSettings.FillSettings.EmbeddedImage.Alpha, this._styleSettings.FillSettings.EmbeddedImage.StretchSettings, imageSpaceConverter.ZoomFactor);
							}
						}
						break;
					case ImageFillType.Tile:
						{
							// The tile brush is built from the cached fill image and the tile
							// settings at the current zoom, and is disposed once the fill is done.
							Image image = this._resManager.GetImage(ImageResourceType.ShapeFill);
							using (Brush brush = DrawHelper.CreateTextureBrush(image, this._styleSettings.FillSettings.EmbeddedImage.TileSettings, imageSpaceConverter.ZoomFactor))
							{
								if (brush != null)
								{
									// Filling the whole bounding rectangle is enough, because the
									// clip set above trims the texture to the rounded outline.
									g.FillRectangle(brush, r);
								}
							}
						}
						break;
					default:
						// Invalid pattern
						break;
				}
			} // using
		}

		#region ShapeEffect
		/// <summary>
		/// Draws the shape mask.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="maskType">Type of the mask.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		public override void DrawShapeMask(Graphics g, IImageSpaceConverter imageSpaceConverter, ShapeMaskType maskType)
		{
			// Style settings are derived for the requested mask type, so the mask uses the same
			// outline as the shape but with effect-specific fill and line settings.
			StyleSettings styleSettings = UtilStyleSettings.CreateStyleSettingsForShapeEffect(this._styleSettings, maskType);

			RectangleF r = this._rect;
			CoordHelper.ConvertRectangle2ViewCoord(imageSpaceConverter, ref r);
			// Unlike DrawShape, the outline radii here come from the view-space rectangle through
			// CreateGraphicsPathForContent, not from CalculateActualCornerRadius.
			using (GraphicsPath path = CreateGraphicsPathForContent(r))
			{
				DrawGraphicsPathContent(g, imageSpaceConverter, path, r, styleSettings);
			}
		}
		#endregion

		#region length & area
		/// <summary>
		/// Calculates the length.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1506:AvoidExcessiveClassCoupling")]
		public override LengthMeasurement CalcLength()
		{
			// Both radii are turned into physical lengths, and each rounded corner's quarter arc
			// then has length π·radius/2.
			double curveLength1 = CalculatePhysicalCornerRadius(this._cornerRadius);
			double curveLength2 = CalculatePhysicalCornerRadius(this._cornerRadius2);
			double width1 = this._rect.Width;
			double height1 = this._rect.Height;
			// For example, a physical radius of 10 gives an arc length of π·10/2 ≈ 15.708.
			double clc1 = Math.PI * curveLength1 / 2;
			double clc2 = Math.PI * curveLength2 / 2;

			LengthMeasurement lm;
			// With neither corner pair rounded, the perimeter is that of the plain rectangle.
			if ((curveLength1 <= 0) && (curveLength2 <= 0))
			{
				lm = LengthMeasurementHelper.CalcPerimeterForRectangle(this._rect);
			}
			else if (curveLength1 <= 0)
			{
				// Only the bottom corners are rounded. The segments follow the same order as the
				// path: top edge, right side, bottom-right arc, bottom edge, bottom-left arc, left
				// side.
				lm = new LengthMeasurement();
				lm.AddSegment(width1);
				lm.AddSegment(height1 - curveLength2);
				lm.AddSegment(clc2);
				lm.AddSegment(width1 - curveLength2 * 2);
				lm.AddSegment(clc2);
				lm.AddSegment(height1 - curveLength2);
			}
			else if (curveLength2 <= 0)
			{
				// Only the top corners are rounded. For 100×60 with radius 10 the segments are 80,
				// 15.708, 50, 100, 50 and 15.708, about 311.4 in total.
				lm = new LengthMeasurement();
				lm.AddSegment(width1 - curveLength1 * 2);
				lm.AddSegment(clc1);
				lm.AddSegment(height1 - curveLength1);
				lm.AddSegment(width1);
				lm.AddSegment(height1 - curveLength1);
				lm.AddSegment(clc1);
			}
			else
			{
				// All four corners are rounded. Each side loses one radius at each end, and the
				// top and bottom edges lose two of their own radius.
				lm = new LengthMeasurement();
				lm.AddSegment(width1 - curveLength1 * 2);
				lm.AddSegment(clc1);
				lm.AddSegment(height1 - curveLength1 - curveLength2);
				lm.AddSegment(clc2);
				lm.AddSegment(width1 - curveLength2 * 2);
				lm.AddSegment(clc2);
				lm.AddSegment(height1 - curveLength1 - curveLength2);
				lm.AddSegment(clc1);
			}

			return lm;
		}

		/// <summary>
		/// Calculates the area.
		/// </summary>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		public override double CalcArea()
		{
			// Area is the full rectangle minus, for each rounded corner, the square of side radius
			// that lies outside its quarter circle.
			double curveLength1 = CalculatePhysicalCornerRadius(this._cornerRadius);
			double curveLength2 = CalculatePhysicalCornerRadius(this._cornerRadius2);

			// 外側から片側を見たところの、右上の面積を求める
			// 直角部分の面積
			double tmpArea = this._rect.Width * this._rect.Height;

			// 角丸のふくらみ部分の面積を引く
			double curveLength = curveLength1;
			// One corner's cut-off area is r² − πr²/4. For radius 10 that is 100 − 78.54 = 21.46.
			double curveArea = curveLength * curveLength - Math.PI * curveLength * curveLength / 4;

			curveLength = curveLength2;
			double curveArea2 = curveLength * curveLength - Math.PI * curveLength * curveLength / 4;

			// 角丸全体の面積を引く
			tmpArea -= curveArea * 2;
			tmpArea -= curveArea2 * 2;

			// Each radius covers two corners, hence the doubling. For 100×60 with radii 10 and 0
			// this gives 6000 − 42.92 = 5957.08.
			return tmpArea;
		}
		#endregion

		#region Private Method
		// RectangleF に GraphicsPath に Pen で描く
		/// <summary>
		/// Draws the content.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="r">r はビュー座標系、cornerRadiusはシーン座標系</param>
		/// <param name="cornerRadius1">The corner radius1.</param>
		/// <param name="cornerRadius2">The corner radius2.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius1, float cornerRadius2)
		{
			// The path is built from the view-space rectangle and the view radii, and is disposed
			// right after filling and stroking.
			using (GraphicsPath path = CreateSameSideRoundRectanglePath(r, cornerRadius1, cornerRadius2))
			{
				DrawGraphicsPathContent(g, imageSpaceConverter, path, r, this._styleSettings);
			}
		}

		/// <summary>
		/// Draws the content.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="rBox">The r box.</param>
		/// <param name="cornerRadius1">The corner radius1.</param>
		/// <param name="cornerRadius2">The corner radius2.</param>
		/// <param name="bodyDrawer">The body drawer.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "4")]
		private void DrawContent(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF rBox, float cornerRadius1, float cornerRadius2, IShapeBodyDrawer bodyDrawer)
		{
			// The body drawer paints inside a clip of the rounded outline, so its content cannot
			// spill past the cut-off corners.
			using (new AutoClipRegionSetter(g, CreateSameSideRoundRectanglePath(rBox, cornerRadius1, cornerRadius2)))
			{
				bodyDrawer.DrawBody(g, imageSpaceConverter);
			}

			// A second outline is built for the stroke, so the edge is drawn over the body, after
			// the clip has been released.
			using (GraphicsPath path = CreateSameSideRoundRectanglePath(rBox, cornerRadius1, cornerRadius2))
			{
				// points may be null when the line settings need no flattening, and both path and
				// points are handed to DrawPathWithStyle.
				List<PointF> points = ConstructOutlinePathPoints(rBox, bodyDrawer.LineSettings);
				ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, bodyDrawer.LineSettings, path, points, true);
			}
		}

		// アウトライン部分＆内部のシャドー表示
		/// <summary>
		/// Draws the content shadow.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="r">The r.</param>
		/// <param name="cornerRadius1">The corner radius1.</param>
		/// <param name="cornerRadius2">The corner radius2.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		private void DrawContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius1, float cornerRadius2)
		{
			// Nothing is drawn unless a shadow is needed. Blurred shadows take a path that uses
			// neither the rectangle nor the radii passed in.
			if (IsNecessaryToDrawShadow())
			{
				if (IsBlurShadow)
				{
					DrawBlurContentShadow(g, imageSpaceConverter);
				}
				else
				{
					DrawSolidContentShadow(g, imageSpaceConverter, r, cornerRadius1, cornerRadius2);
				}
			}
		}

		/// <summary>
		/// Draws the solid content shadow.
		/// </summary>
		/// <param name="g">The Graphics.</param>
		/// <param name="imageSpaceConverter">The image space converter.</param>
		/// <param name="r">The r.</param>
		/// <param name="cornerRadius1">The corner radius1.</param>
		/// <param name="cornerRadius2">The corner radius2.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "1")]
		private void DrawSolidContentShadow(Graphics g, IImageSpaceConverter imageSpaceConverter, RectangleF r, float cornerRadius1, float cornerRadius2)
		{
			double offsetCoordXView, offsetCoordYView;
			// The shadow offset is produced in view coordinates, matching r.
			CalcShadowOffsetInViewCooord(imageSpaceConverter, out offsetCoordXView, out offsetCoordYView);

			// Offsetを加味した図形
			r.Offset((float)offsetCoordXView, (float)offsetCoordYView);
			// r is a by-value copy, so Offset moves only this local rectangle and the caller's
			// rectangle is unchanged for the body drawn later.
			Color c = SimpleColor.ToDotNetColor(_styleSettings.EffectSettings.ShadowSettings.Color);
			// One offset outline serves both the shadow fill and its stroke, so the two stay
			// aligned.
			using (GraphicsPath path = CreateSameSideRoundRectanglePath(r, cornerRadius1, cornerRadius2))
			{
				using (Brush brush = new SolidBrush(c))
				{
					g.FillPath(brush, path);
				}

				// The shadow's outline uses settings derived from the shape style, and the
				// flattened points are rebuilt for the offset rectangle.
				OutlineSettings outlineSettings = UtilStyleSettings.ConstructOutlineSettingsForShadow(this._styleSettings);
				List<PointF> points = ConstructOutlinePathPoints(r, outlineSettings);
				ShapeHelper.DrawPathWithStyle(g, imageSpaceConverter, outlineSettings, path, points, true);
			}
		}
		#endregion

		#region Static Method
		// 座標配列作成
		/// <summary>
		/// Creates the same side round rectangle path.
		/// </summary>
		/// <param name="r">The r.</param>
		/// <param name="radius1">The radius1.</param>
		/// <param name="radius2">The radius2.</param>
		/// <returns></returns>
		public static GraphicsPath CreateSameSideRoundRectanglePath(RectangleF r, float radius1, float radius2)
		{
			// The caller owns the returned path and must dispose it, as every caller in this class
			// does with using or AutoClipRegionSetter.
			GraphicsPath path = new GraphicsPath();

			float left = r.Left;
			float top = r.Top;
			float right = r.Right;
			float bottom = r.Bottom;
			float radius1Dia = radius1 * 2;
			float radius2Dia = radius2 * 2;
			// Each diameter is capped at the shorter side. For example, 100×40 with radius1 = 30
			// gives a diameter of 60, which is over 40, so radius1 becomes 20.
			float minLenPhysical = (r.Width > r.Height) ? r.Height : r.Width;
			if (radius1Dia > minLenPhysical)
			{
				radius1 = minLenPhysical / 2f;
				radius1Dia = minLenPhysical;
			}
			if (radius2Dia > minLenPhysical)
			{
				radius2 = minLenPhysical / 2f;
				radius2Dia = minLenPhysical;
			}

			// A radius of zero or less counts as a square corner pair. Which of the four branches
			// runs depends only on which pairs are rounded.
			if ((radius1 <= 0)
				&& (radius2 <= 0))
			{
				path.AddRectangle(r);
			}
			else if (radius1 <= 0)
			{
				// Square top corners: the path runs clockwise in screen coordinates from the
				// top-left corner, with arcs only at the bottom-right (0° to 90°) and bottom-left
				// (90° to 180°).
				path.AddLine(left, top, right, top);
				path.AddLine(right, top, right, bottom - radius2);
				path.AddArc(right - radius2Dia, bottom - radius2Dia, radius2Dia, radius2Dia, 0, 90);
				path.AddLine(right - radius2, bottom, left + radius2, bottom);
				path.AddArc(left, bottom - radius2Dia, radius2Dia, radius2Dia, 90, 90);
				path.AddLine(left, bottom - radius2, left, top);
			}
			else if (radius2 <= 0)
			{
				// Square bottom corners: the path starts after the top-left rounding, turns the
				// top-right arc (270° to 360°), runs along the square bottom, and closes through
				// the top-left arc (180° to 270°).
				path.AddLine(left + radius1, top, right - radius1, top);
				path.AddArc(right - radius1Dia, top, radius1Dia, radius1Dia, 270, 90);
				path.AddLine(right, top + radius1, right, bottom);
				path.AddLine(right, bottom, left, bottom);
				path.AddLine(left, bottom, left, top + radius1);
				path.AddArc(left, top, radius1Dia, radius1Dia, 180, 90);
			}
			else
			{
				// All four corners are rounded: top edge, then each side's straight part, with
				// each arc joining two straight segments in clockwise order.
				path.AddLine(left + radius1, top, right - radius1, top);
				path.AddArc(right - radius1Dia, top, radius1Dia, radius1Dia, 270, 90);
				path.AddLine(right, top + radius1, right, bottom - radius2);
				path.AddArc(right - radius2Dia, bottom - radius2Dia, radius2Dia, radius2Dia, 0, 90);
				path.AddLine(right - radius2, bottom, left + radius2, bottom);
				path.AddArc(left, bottom - radius2Dia, radius2Dia, radius2Dia, 90, 90);
				path.AddLine(left, bottom - radius2, left, top + radius1);
				path.AddArc(left, top, radius1Dia, radius1Dia, 180, 90);
			}
			// Closing the figure joins the last arc or line back to the starting point, so fills
			// and strokes see one closed outline.
			path.CloseFigure();

			return path;
		}

		// 座標配列作成
		/// <summary>
		/// Creates the same side round rectangle path points.
		/// </summary>
		/// <param name="r">The r.</param>
		/// <param name="radius1">The radius1.</param>
		/// <param name="radius2">The radius2.</param>
		/// <returns></returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0")]
		public static List<PointF> CreateSameSideRoundRectanglePathPoints(RectangleF r, float radius1, float radius2)
		{
			// A point-list form of the same outline, in the same clockwise order, used for strokes
			// that need a flattened path.
			List<PointF> points = new List<PointF>();

			float left = r.Left;
			float top = r.Top;
			float right = r.Right;
			float bottom = r.Bottom;
			float radius1Dia = radius1 * 2;
			float radius2Dia = radius2 * 2;
			// The same clamp as the path builder caps each radius at half the shorter side, so
			// both outline forms agree.
			float minLenPhysical = (r.Width > r.Height) ? r.Height : r.Width;
			if (radius1Dia > minLenPhysical)
			{
				radius1 = minLenPhysical / 2f;
			}
			if (radius2Dia > minLenPhysical)
			{
				radius2 = minLenPhysical / 2f;
				radius2Dia = minLenPhysical;
			}

			if ((radius1 <= 0)
				&& (radius2 <= 0))
			{
				// With no rounded corners, the list is just the rectangle's corners from
				// UtilGraphic.GetCorners.
				List<PointF> pointsRect = UtilGraphic.GetCorners(r);
				points.AddRange(pointsRect);
			}
			else if (radius1 <= 0)
			{
				// The top corners are sharp points. Each bottom corner is sampled by
				// InterpolationCircle.GetQuarter around a center one radius in from both edges,
				// and the direction argument picks the quarter.
				points.Add(new PointF(left, top));
				points.Add(new PointF(right, top));
				List<PointF> pointsRoundCorner = InterpolationCircle.GetQuarter(right - radius2, bottom - radius2, radius2, EightWayDirection.Bottom, true);
				points.AddRange(pointsRoundCorner);
				pointsRoundCorner = InterpolationCircle.GetQuarter(left + radius2, bottom - radius2, radius2, EightWayDirection.Left, true);
				points.AddRange(pointsRoundCorner);
			}
			else if (radius2 <= 0)
			{
				// The top corners are sampled around centers one radius1 in from the top and
				// sides, and the bottom corners are added as plain points.
				points.Add(new PointF(left + radius1, top));
				List<PointF> pointsRoundCorner = InterpolationCircle.GetQuarter(right - radius1, top + radius1, radius1, EightWayDirection.Right, true);
				points.AddRange(pointsRoundCorner);
				points.Add(new PointF(right, bottom));
				points.Add(new PointF(left, bottom));
				pointsRoundCorner = InterpolationCircle.GetQuarter(left + radius1, top + radius1, radius1, EightWayDirection.Top, true);
				points.AddRange(pointsRoundCorner);
			}
			else
			{
				// Each corner is sampled around its own circle center, top-right, bottom-right,
				// bottom-left, then top-left, using radius1 for the top pair and radius2 for the
				// bottom pair.
				points.Add(new PointF(left + radius1, top));
				List<PointF> pointsRoundCorner = InterpolationCircle.GetQuarter(right - radius1, top + radius1, radius1, EightWayDirection.Right, true);
				points.AddRange(pointsRoundCorner);

				pointsRoundCorner = InterpolationCircle.GetQuarter(right - radius2, bottom - radius2, radius2, EightWayDirection.Bottom, true);
				points.AddRange(pointsRoundCorner);

				pointsRoundCorner = InterpolationCircle.GetQuarter(left + radius2, bottom - radius2, radius2, EightWayDirection.Left, true);
				points.AddRange(pointsRoundCorner);

				pointsRoundCorner = InterpolationCircle.GetQuarter(left + radius1, top + radius1, radius1, EightWayDirection.Top, true);
				points.AddRange(pointsRoundCorner);
			}

			return points;
		}
		#endregion
	}
}
