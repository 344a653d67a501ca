/*
 * Measures text with GDI+ using a font built from the style's font settings, and resizes text
 * shapes to the measured size. The overloads without a Graphics measure on a temporary screen
 * Graphics from Graphics.FromHwnd(IntPtr.Zero), which is disposed after the call. The AutoResize
 * variants keep the shape's current position unless they are given x and y.
 */
namespace minoTec.Render {
	using System;
	using System.Drawing;
	using minoTec.Interface;
	
	public class UtilText {
		public static System.Drawing.SizeF DetermineTextSize(string text, StyleSettings settings) {
			using(Graphics g = Graphics.FromHwnd(IntPtr.Zero)) {
				return DetermineTextSize(g, text, settings);
			}
		}
		public static System.Drawing.SizeF DetermineTextSize(System.Drawing.Graphics g, string text, StyleSettings settings) {
			
			// Font(string, float) reads Size in points; settings and FontSettings must be
			// non-null, and the font is disposed once the text is measured.
			using (Font fnt = new Font(settings.FontSettings.Name, settings.FontSettings.Size)) {
				return g.MeasureString(text, fnt);
			}
		}
		public static System.Drawing.SizeF DetermineTextSize(System.Drawing.Graphics g, IImageSpaceConverter imageSpaceConverter, string text, StyleSettings settings) {
			// Here the font comes from ShapeHelper.ConstructFont with the image-space converter
			// instead of the raw point size.
			using (Font fnt = ShapeHelper.ConstructFont(imageSpaceConverter, settings.FontSettings)) {
				return g.MeasureString(text, fnt);
			}
		}
		/// <summary>
		/// A null Graphics or shape makes this do nothing; only the width and height change.
		/// </summary>
		public static void AutoResizeForTextShape(System.Drawing.Graphics g, ShapeText shape) {
			if (null != g && null != shape) {
				SizeF sizef = DetermineTextSize(g, shape.BlockText.Text, shape.StyleSettings);
				shape.SetExtents(new RectangleF(shape.Extent.X, shape.Extent.Y, sizef.Width, sizef.Height));
			}
		}

		public static void AutoResizeForTextShape(ShapeText shape) {
			if (null != shape) {
				SizeF sizef = DetermineTextSize(shape.BlockText.Text, shape.StyleSettings);
				shape.SetExtents(new RectangleF(shape.Extent.X, shape.Extent.Y, sizef.Width, sizef.Height));
			}
		}

		/// <summary>
		/// Same as the plain resize, but it also moves the shape to x, y.
		/// </summary>
		public static void AutoResizeForTextShapeAt(System.Drawing.Graphics g, ShapeText shape, float x, float y) {
			if (null != g && null != shape) {
				SizeF sizef = DetermineTextSize(g, shape.BlockText.Text, shape.StyleSettings);
				shape.SetExtents(new RectangleF(x, y, sizef.Width, sizef.Height));
			}
		}

		public static void AutoResizeForTextShapeAt(ShapeText shape, float x, float y) {
			if (null != shape) {
				SizeF sizef = DetermineTextSize(shape.BlockText.Text, shape.StyleSettings);
				shape.SetExtents(new RectangleF(x, y, sizef.Width, sizef.Height));
			}
		}
	}
}
