/*
 * Builds altered copies of a StyleSettings for drawing shadow, glow and text effects, and adds a
 * few queries and a reset for the effect flags. Each Create method copies the source with CopyFrom
 * and changes only that copy; a null source gives null. The soft variants turn fill, line or font
 * into opaque black through ConstructAlphaColor. The solid-shadow variant instead recolors them
 * with the shadow color, scales their alpha with SetColorWithAlphaAdjustment, and reaches into
 * line-style entries and their marker shapes. The two mask-type dispatchers return null for any
 * mask type other than Shadow or Glow.
 */
namespace minoTec.Render {
	using minoTec.Interface;

	public class UtilStyleSettings {
		/// <summary>
		/// Returns outline settings shaped like the source line settings but colored with the
		/// shadow color, both on the outline and on every line-style entry; a null source gives
		/// null.
		/// </summary>
		public static OutlineSettings ConstructOutlineSettingsForShadow(StyleSettings settings) {

			OutlineSettings retval = null;

			if (settings != null) {
				retval = new OutlineSettings();
				retval.CopyFrom(settings.LineSettings);
				retval.Color.CopyFrom(settings.EffectSettings.ShadowSettings.Color);

				if (retval.OutlineType == OutlineType.LineStyle) {
					foreach (BasicLine line in retval.LineStyle) {
						line.Color.CopyFrom(settings.EffectSettings.ShadowSettings.Color);
					}
				}
			}

			return retval;
		}
		/// <summary>
		/// Fill and line both become opaque black (alpha 255) whatever their original color, so
		/// only the shape's coverage carries into the shadow.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForShadow(StyleSettings srcSettings) {
			if (null == srcSettings) return null;

			StyleSettings retval = new StyleSettings();
			retval.CopyFrom(srcSettings);

			ConstructAlphaColor(retval.FillSettings.Color);
			ConstructAlphaColor(retval.LineSettings.Color);

			return retval;
		}

		/// <summary>
		/// Gives the copy the shadow color while keeping the shape's own transparency: a plain
		/// color fill or outline has its alpha multiplied with the shadow alpha, while gradient and
		/// image fills collapse to a flat color fill.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForSolidShadow(StyleSettings srcSettings) {
			if (null == srcSettings) return null;

			StyleSettings retval = new StyleSettings();
			retval.CopyFrom(srcSettings);
			SimpleColor crFill = retval.FillSettings.Color;

			switch (retval.FillSettings.FillType) {
				// Example: a shadow alpha of 128 and a fill alpha of 128 give 128*128/255 ≈ 64.
				case FillType.Color:
					SetColorWithAlphaAdjustment(crFill, retval.EffectSettings.ShadowSettings.Color, (int)crFill.Alpha);
					break;
				// The gradient is replaced by a flat fill in the shadow color at the shadow's own
				// alpha, without the fill-alpha scaling used for plain color fills.
				case FillType.Gradient:
					retval.FillSettings.FillType = FillType.Color;
					crFill.CopyFrom(retval.EffectSettings.ShadowSettings.Color);
					break;
				// With embedded image data the fill takes the full shadow color; without data it
				// ends fully transparent.
				case FillType.Image:
					retval.FillSettings.FillType = FillType.Color;
					if (HasImageData(retval.FillSettings.EmbeddedImage)) {
						crFill.CopyFrom(retval.EffectSettings.ShadowSettings.Color);
					}
					else {
						crFill.CopyFrom(retval.EffectSettings.ShadowSettings.Color);
						crFill.Alpha = 0;
					}
					break;
				// Current-image and None fills get alpha 0, so only the outline shows in the shadow.
				case FillType.CurrentImage:
					crFill.CopyFrom(retval.EffectSettings.ShadowSettings.Color);
					crFill.Alpha = 0;
					break;
				case FillType.None:
					crFill.CopyFrom(retval.EffectSettings.ShadowSettings.Color);
					crFill.Alpha = 0;
					break;
			}

			SimpleColor crLine = retval.LineSettings.Color;

			switch (retval.LineSettings.OutlineType) {
				case OutlineType.Color:
					SetColorWithAlphaAdjustment(crLine, retval.EffectSettings.ShadowSettings.Color, (int)crLine.Alpha);

					break;
				// Each line-style entry gets the shadow color scaled by its own alpha, and marker
				// entries also recolor their marker shape.
				case OutlineType.LineStyle:
					SetLineStyleColorWithAlphaAdjustment(retval.LineSettings.LineStyle, retval.EffectSettings.ShadowSettings.Color);
					break;
				// With no outline, the line color is made transparent so it adds nothing to the
				// shadow.
				case OutlineType.None:
					crLine.CopyFrom(retval.EffectSettings.ShadowSettings.Color);
					crLine.Alpha = 0;
					break;
			}

			return retval;
		}

		/// <summary>
		/// Line and fill become opaque black and the stroke is widened by the glow thickness
		/// counted twice: a line of 2 with a glow of 3 gives 2 + 3*2 = 8.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForGlow(StyleSettings srcSettings) {
			if (null == srcSettings) return null;

			StyleSettings retval = new StyleSettings();
			retval.CopyFrom(srcSettings);

			ConstructAlphaColor(retval.LineSettings.Color);
			ConstructAlphaColor(retval.FillSettings.Color);
			retval.LineSettings.Thickness = retval.LineSettings.Thickness + retval.EffectSettings.GlowSettings.Thickness * 2;

			return retval;
		}
		/// <summary>
		/// Font, text outline and text fill are all set to opaque black, and the outline and fill
		/// types are forced to Color so that these black colors are the ones in use.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForTextShadow(StyleSettings srcSettings) {
			if (null == srcSettings) return null;

			StyleSettings retval = new StyleSettings();
			retval.CopyFrom(srcSettings);

			ConstructAlphaColor(retval.FontSettings.Color);

			retval.TextEffect.TextOutline.OutlineType = OutlineType.Color;
			ConstructAlphaColor(retval.TextEffect.TextOutline.Color);
			retval.TextEffect.TextFill.FillType = FillType.Color;
			ConstructAlphaColor(retval.TextEffect.TextFill.Color);

			return retval;
		}
		public static StyleSettings CreateStyleSettingsForTextGlow(StyleSettings srcSettings) {
			if (null == srcSettings) return null;

			StyleSettings retval = new StyleSettings();
			retval.CopyFrom(srcSettings);

			ConstructAlphaColor(retval.FontSettings.Color);

			// An existing color outline keeps its thickness and grows by the glow thickness (1 + 4
			// = 5); any other outline type is replaced by one exactly as thick as the glow (4).
			if (retval.TextEffect.TextOutline.OutlineType == OutlineType.Color) {
				retval.TextEffect.TextOutline.Thickness += retval.TextEffect.GlowSettings.Thickness;
			}
			else {
				retval.TextEffect.TextOutline.Thickness = retval.TextEffect.GlowSettings.Thickness;
			}

			retval.TextEffect.TextOutline.OutlineType = OutlineType.Color;
			ConstructAlphaColor(retval.TextEffect.TextOutline.Color);
			retval.TextEffect.TextFill.FillType = FillType.Color;
			ConstructAlphaColor(retval.TextEffect.TextFill.Color);

			return retval;
		}

		/// <summary>
		/// Picks the shape shadow or glow variant by mask type; any other mask type gives null.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForShapeEffect(StyleSettings srcSettings, ShapeMaskType maskType) {
			StyleSettings settings = null;

			switch (maskType) {
				case ShapeMaskType.Shadow:
					settings = CreateStyleSettingsForShadow(srcSettings);
					break;
				case ShapeMaskType.Glow:
					settings = CreateStyleSettingsForGlow(srcSettings);
					break;
				default:
					break;
			}

			return settings;
		}

		/// <summary>
		/// Same dispatch as the shape version, but it calls the text shadow and text glow variants.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForTextEffect(StyleSettings srcSettings, ShapeMaskType maskType) {
			StyleSettings settings = null;

			switch (maskType) {
				case ShapeMaskType.Shadow:
					settings = CreateStyleSettingsForTextShadow(srcSettings);
					break;
				case ShapeMaskType.Glow:
					settings = CreateStyleSettingsForTextGlow(srcSettings);
					break;
				default:
					break;
			}

			return settings;
		}

		/// <summary>
		/// Switches off shape and text shadow and glow and zeroes the corner radius on the given
		/// object itself, not on a copy; null is ignored.
		/// </summary>
		public static void ClearEffect(StyleSettings settings) {
			if (settings != null) {
				settings.EffectSettings.GlowSettings.UseGlow = false;
				settings.EffectSettings.ShadowSettings.UseShadow = false;
				settings.TextEffect.GlowSettings.UseGlow = false;
				settings.TextEffect.ShadowSettings.UseShadow = false;
				settings.EffectSettings.RoundCorners.Radius = 0d;
			}
		}
		/// <summary>
		/// True only when the shadow is enabled and BlurLevel is above zero; a disabled or null
		/// shadow never counts as soft.
		/// </summary>
		public static bool IsSoftShadow(ShadowSettings settings) {
			if (null != settings && settings.UseShadow) {
				return settings.BlurLevel > 0;
			}

			return false;
		}
		public static bool IsSoftGlow(GlowSettings settings) {
			if (null != settings && settings.UseGlow) {
				return settings.BlurLevel > 0;
			}

			return false;
		}
		/// <summary>
		/// Checks only the shape-level shadow and glow flags, not the text-effect ones.
		/// </summary>
		public static bool HasEffectSettings(StyleSettings settings) {
			if (null != settings) {
				return settings.EffectSettings.ShadowSettings.UseShadow || settings.EffectSettings.GlowSettings.UseGlow;
			}

			return false;
		}
		/// <summary>
		/// Moves an enabled shape shadow or glow into the copy's text effect, turns the text effect
		/// on and sets the text fill to a flat fill in the font color; with neither enabled, the
		/// text effect stays as it was in the source.
		/// </summary>
		public static StyleSettings CreateStyleSettingsForTextEffect(StyleSettings settings) {
			if (null == settings) return null;

			StyleSettings retval = new StyleSettings();
			retval.CopyFrom(settings);

			if (retval.EffectSettings.ShadowSettings.UseShadow) {
				retval.TextEffect.UseTextEffect = true;

				retval.TextEffect.ShadowSettings.CopyFrom(retval.EffectSettings.ShadowSettings);

				retval.TextEffect.TextFill.FillType = FillType.Color;
				retval.TextEffect.TextFill.Color.CopyFrom(retval.FontSettings.Color);
			}

			if (retval.EffectSettings.GlowSettings.UseGlow) {
				retval.TextEffect.UseTextEffect = true;

				retval.TextEffect.GlowSettings.CopyFrom(retval.EffectSettings.GlowSettings);
				retval.TextEffect.TextFill.FillType = FillType.Color;
				retval.TextEffect.TextFill.Color.CopyFrom(retval.FontSettings.Color);
			}

			return retval;
		}

		/// <summary>
		/// Black at full opacity, alpha 255.
		/// </summary>
		private static void ConstructAlphaColor(SimpleColor cr) {
			cr.SetBaseColor(System.Drawing.Color.Black);
			cr.Alpha = 255;
		}
		private static void ConstructAlphaColor(SimpleColor cr, int alpha) {
			cr.SetBaseColor(System.Drawing.Color.Black);
			cr.Alpha = (byte)alpha;
		}
		/// <summary>
		/// True only for a non-null image whose ImageData is non-null and non-empty.
		/// </summary>
		private static bool HasImageData(EmbeddedImage settings) {
			bool retval = false;
			bool hasData = (null != settings && ((settings.ImageData != null && settings.ImageData.Length > 0 ? 1 : 0) > 0));

			if (hasData) {
				retval = true;
			}

			return retval;
		}
		/// <summary>
		/// Copies the source color, then scales its alpha by alpha/255 with rounding and clamps the
		/// result to 0..255. A source alpha of 128 stays 128 with alpha 255; with alpha 64 it
		/// becomes 32 (128*64/255 = 32.125, plus 0.5, truncated). A null destination is ignored.
		/// </summary>
		private static void SetColorWithAlphaAdjustment(SimpleColor crDest, SimpleColor crSrc, int alpha) {
			if (null != crDest) {
				crDest.CopyFrom(crSrc);
				int newAlpha = (int)((double)crDest.Alpha * alpha / (255 * 255) * 255 + 0.5);
				UtilValueRange.ClampInt(ref newAlpha, 0, 255);
				crDest.Alpha = (byte)newAlpha;
			}
		}
		private static void SetColorWithAlphaAdjustment(SimpleColor crDest, SimpleColor crSrc) {
			if (null != crDest) {
				crDest.CopyFrom(crSrc);
				int newAlpha = (int)((double)crDest.Alpha * crDest.Alpha / (255 * 255) * 255 + 0.5);
				UtilValueRange.ClampInt(ref newAlpha, 0, 255);
				crDest.Alpha = (byte)newAlpha;
			}
		}

		/// <summary>
		/// A null line style leaves everything unchanged.
		/// </summary>
		private static void SetLineStyleColorWithAlphaAdjustment(LineStyle line, SimpleColor shadowColor) {
			if(null == line) {
				return;
			}
			
			foreach(BasicLine l in line) {
				SetColorWithAlphaAdjustment(l.Color, shadowColor, (int)l.Color.Alpha);
				if(l.BasicLineType == BasicLineType.Marker) {
					SetMarkerColorWithAlphaAdjustment(l.Marker, shadowColor);
				}
			}
		}

		/// <summary>
		/// Sets the base color of the marker shape's line to the shadow color, working on the
		/// marker shape's own style settings. A fill that is not None becomes a flat Color fill
		/// with the shadow base color; a None fill stays None.
		/// </summary>
		private static void SetMarkerColorWithAlphaAdjustment(MarkerData marker, SimpleColor shadowColor) {
			if(null != marker && null != shadowColor && null != marker.Shape) {
				StyleSettings settings = marker.Shape.StyleSettings;
				
				settings.LineSettings.Color.SetBaseColor(shadowColor);
				if(settings.FillSettings.FillType != FillType.None) {
					settings.FillSettings.FillType = FillType.Color;
					settings.FillSettings.Color.SetBaseColor(shadowColor);
				}
			}
		}
	}
}
