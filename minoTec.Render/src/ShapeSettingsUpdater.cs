/*
 * Copies font, outline and fill settings between a shape's style settings and detached setting
 * objects. UpdateShapeWithSettings walks a ShapeDataSettings collection and sends each item, by
 * its settings type, to the matching update method, which copies the data into the shape's own
 * style objects. GetShapeSettings goes the other way. It tests the flag bits of the requested type
 * and adds a fresh copy of each selected setting, so a caller can change the result without
 * touching the shape.
 */
using minoTec.Interface;
using System.Drawing;
using minoTec.Utility;

namespace minoTec.Render
{
	public class ShapeSettingsUpdater
	{
		#region Static Method

		#region General

		public static void UpdateShapeWithSettings(IShape shape, ShapeDataSettings settings)
		{
			// An item whose settings type equals none of Font, Outline or Fill matches no case and
			// is skipped.
			foreach (ShapeDataSettingItem si in settings)
			{
				switch (si.SettingsType)
				{
					case ShapeSettingsType.Font:
						// Data is cast through object, so data of another class throws
						// InvalidCastException here, while null data passes the cast and is then
						// dropped by the null check in the update method.
						UpdateShapeWithFont(shape, (FontSettings)(object)si.Data);
						break;
					case ShapeSettingsType.Outline:
						UpdateShapeWithOutlineSettings(shape, (OutlineSettings)(object)si.Data);
						break;
					case ShapeSettingsType.Fill:
						UpdateShapeWithFillSettings(shape, (FillSettings)(object)si.Data);
						break;
				}
			}
		}

		public static ShapeDataSettings GetShapeSettings(IShape shape, ShapeSettingsType type)
		{
			ShapeDataSettings vSettings = new ShapeDataSettings();
			ShapeDataSettingItem item = null;
			//font
			if (((int)type & (int)ShapeSettingsType.Font) == (int)ShapeSettingsType.Font)
			{
				item = GetShapeFontSetting(shape);
				vSettings.AddItem(item);
			}

			//outline
			if (((int)type & (int)ShapeSettingsType.Outline) == (int)ShapeSettingsType.Outline)
			{
				item = GetShapeOutlineSetting(shape);
				vSettings.AddItem(item);
			}

			//fill
			if (((int)type & (int)ShapeSettingsType.Fill) == (int)ShapeSettingsType.Fill)
			{
				item = GetShapeFillSetting(shape);
				vSettings.AddItem(item);
			}

			return vSettings;
		}
		#endregion

		#region For Text
		public static void UpdateShapeWithFont(IShape shape, FontSettings settngs)
		{
			if (shape == null || settngs == null)
			{
				return;
			}

			// Values are copied into the shape's existing FontSettings object; the reference held
			// by the shape is not replaced.
			shape.StyleSettings.FontSettings.CopyFrom(settngs);
		}

		public static FontSettings GetShapeFont(IShape shape)
		{
			FontSettings settings = new FontSettings();
			settings.CopyFrom(shape.StyleSettings.FontSettings);

			return settings;
		}

		public static ShapeDataSettingItem GetShapeFontSetting(IShape shape)
		{
			FontSettings settings = new FontSettings();
			settings.CopyFrom(shape.StyleSettings.FontSettings);

			// A new FontSettings is filled from the shape before wrapping, so later edits to the
			// returned item do not reach the shape.
			return new ShapeDataSettingItem(
				ShapeSettingsType.Font, settings, ShapeElementaryPropertyType.None);
		}
		#endregion

		#region For Outline
		public static void UpdateShapeWithOutlineSettings(IShape shape, OutlineSettings settings)
		{
			if (shape == null || settings == null)
			{
				return;
			}

			shape.StyleSettings.LineSettings.CopyFrom(settings);
		}

		public static OutlineSettings GetShapeOutline(IShape shape)
		{
			OutlineSettings settings = new OutlineSettings();
			settings.CopyFrom(shape.StyleSettings.LineSettings);

			return settings;
		}

		public static ShapeDataSettingItem GetShapeOutlineSetting(IShape shape)
		{
			OutlineSettings settings = new OutlineSettings();
			settings.CopyFrom(shape.StyleSettings.LineSettings);

			return new ShapeDataSettingItem(
				ShapeSettingsType.Outline, settings, ShapeElementaryPropertyType.None);
		}
		#endregion

		#region For Fill

		public static void UpdateShapeWithFillSettings(IShape shape, FillSettings settings)
		{
			if (shape == null || settings == null)
			{
				return;
			}

			shape.StyleSettings.FillSettings.CopyFrom(settings);
			// Only the fill update calls UpdateResource after the copy; font and outline updates
			// do not.
			shape.UpdateResource();
		}

		public static FillSettings GetShapeFill(IShape shape)
		{
			FillSettings settings = new FillSettings();
			settings.CopyFrom(shape.StyleSettings.FillSettings);

			return settings;
		}

		public static ShapeDataSettingItem GetShapeFillSetting(IShape shape)
		{
			FillSettings settings = new FillSettings();
			settings.CopyFrom(shape.StyleSettings.FillSettings);

			return new ShapeDataSettingItem(
				ShapeSettingsType.Fill, settings, ShapeElementaryPropertyType.None);
		}
		#endregion

		#endregion
	}
}
