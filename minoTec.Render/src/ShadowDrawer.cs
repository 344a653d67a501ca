/*
 * Draws a solid drop shadow under text. The shadow distance and angle, scaled by the zoom factor,
 * give an offset that shifts the text's layout rectangle or center point. The text is then rebuilt
 * as a path, stroked with the outline settings recolored to the shadow color when an outline is
 * given, and filled with that color. The offset helpers also serve shapes and text effects at zoom
 * 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
	public class ShadowDrawer
	{
		/// <summary>
		/// Draws nothing unless UseShadow is set; r is a struct passed by value, so offsetting it
		/// moves only the shadow, not the caller's rectangle.
		/// </summary>
		public static void DrawTextShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
			Font ft, string strText, OutlineSettings outline, ShadowSettings settings,
			TextRightToLeft rtl, TextHorizontalAlign hAlign, TextVerticalAlign vAlign, RectangleF r)
		{
			//选择阴影效果
			if (settings.UseShadow)
			{
				double xOffset, yOffset;
				CalcShadowOffset(settings, imageSpaceConverter.ZoomFactor, out xOffset, out yOffset);
				r.Offset((float)xOffset, (float)yOffset);
				DrawTextPlainShadow(g, imageSpaceConverter,
					   ft, strText, outline, settings,
					   rtl, hAlign, vAlign, r);
			}
		}

		public static void DrawTextShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
			Font ft, string strText, OutlineSettings outline, ShadowSettings settings,
			TextRightToLeft rtl, PointF ptCenter)
		{
			//选择阴影效果
			if (settings.UseShadow)
			{
				double xOffset, yOffset;
				CalcShadowOffset(settings, imageSpaceConverter.ZoomFactor, out xOffset, out yOffset);
				// ptCenter is a value copy, so the shift affects only this shadow draw.
				ptCenter.X += (float)xOffset;
				ptCenter.Y += (float)yOffset;
				DrawTextPlainShadow(g, imageSpaceConverter,
					   ft, strText, outline, settings,
					   rtl, ptCenter);
			}
		}

		public static void DrawTextPlainShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
			Font ft, string strText, OutlineSettings outline, ShadowSettings settings,
			TextRightToLeft rtl, PointF ptCenter)
		{
			using (GraphicsPath p = DrawHelper.CreateStringPathAtCenter(strText, ft, rtl, ptCenter))
			{
				if ((object)outline != null)
				{
					// A fresh copy keeps the caller's outline untouched while its color is
					// replaced by the shadow color.
					OutlineSettings shadowOutline = new OutlineSettings();
					shadowOutline.CopyFrom(outline);
					shadowOutline.Color = settings.Color;
					ShapeHelper.DrawPathWithSimpleColor(g, p, imageSpaceConverter, shadowOutline);
				}
				ShapeHelper.FillPath(g, p, settings.Color);
			}
		}

		public static void DrawTextPlainShadow(Graphics g, IImageSpaceConverter imageSpaceConverter,
			Font ft, string strText, OutlineSettings outline, ShadowSettings settings,
			TextRightToLeft rtl, TextHorizontalAlign hAlign, TextVerticalAlign vAlign, RectangleF r)
		{
			using (GraphicsPath p = DrawHelper.CreateStringPath(strText, ft, rtl, hAlign, vAlign, r))
			{
				if ((object)outline != null)
				{
					OutlineSettings shadowOutline = new OutlineSettings();
					shadowOutline.CopyFrom(outline);
					shadowOutline.Color = settings.Color;
					ShapeHelper.DrawPathWithSimpleColor(g, p, imageSpaceConverter, shadowOutline);
				}
				ShapeHelper.FillPath(g, p, settings.Color);
			}
		}

        /// <summary>
        /// 计算阴影的偏移量
        /// </summary>
		public static void CalcShadowOffset(ShadowSettings settings, double zoomFactor, out double xOffset, out double yOffset)
		{
			xOffset = 0;
			yOffset = 0;
			// The angle is in degrees; for example, angle 45, offset 10 and zoom 2 give cos and
			// sin of 0.7071 times 20, about 14.14 on each axis.
			double angle = UnitConverter.Degree2Radian(settings.Angle);
			xOffset = System.Math.Cos(angle) * settings.Offset * zoomFactor;
			yOffset = System.Math.Sin(angle) * settings.Offset * zoomFactor;
		}
		public static void CalcShapeShadowOffset(IShape shape, out double xOffset, out double yOffset)
		{
			xOffset = 0;
			yOffset = 0;
			// Shapes whose type does not support shadows keep a zero offset.
			if (ShapeTypeInfo.SupportShadow(shape))
			{
				CalcShadowOffset(shape.StyleSettings.EffectSettings.ShadowSettings, 1, out xOffset, out yOffset);
			}
		}
		public static void CalcTextShadowOffset(IShape shape, out double xOffset, out double yOffset)
		{
			xOffset = 0;
			yOffset = 0;
			// There is no support or UseShadow check here, so an offset is returned even when the
			// text shadow is off.
			CalcShadowOffset(shape.StyleSettings.TextEffect.ShadowSettings, 1, out xOffset, out yOffset);
		}
	}
}
