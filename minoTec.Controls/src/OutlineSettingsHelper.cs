/*
 * Static rules that set the OutlineType of an OutlineSettings, and in one case its thickness, from
 * its line style and a color; each method returns without change when data is null.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Controls
{
    internal class OutlineSettingsHelper
    {
        public static void UpdateOutlineSettings(OutlineSettings data, 
            ShapeElementaryPropertyType lastChangedProperty, ColorData color)
        {
            if (data == null)
            {
                return;
            }

            // Only the three line properties are handled; any other property type leaves data
            // unchanged. A new thickness always switches to Color, and a color change switches to
            // Color only when color is non-null and HasColor.
            switch (lastChangedProperty)
            {
                case ShapeElementaryPropertyType.LineStyle:
                    OutlineSettingsHelper.UpdateSettingsWithLineStyle(data);
                    break;
                
                case ShapeElementaryPropertyType.LineThickness:
                    data.OutlineType = OutlineType.Color;
                    break;

                case ShapeElementaryPropertyType.LineColor:
                    data.OutlineType = color != null && color.HasColor ? 
                        OutlineType.Color : OutlineType.None;
                    break;
            }
        }

        public static void DetermineLineType(OutlineSettings data, bool hasColor)
        {
            if (data == null)
            {
                return;
            }

            // A line style with data takes precedence over the color.
            if (data.LineStyle.HasData)
            {
                data.OutlineType = OutlineType.LineStyle;
            }
            else
            {
                data.OutlineType = hasColor ? OutlineType.Color : OutlineType.None;
            }
        }

        public static void UpdateSettingsWithLineStyle(OutlineSettings data)
        {
            if (data == null)
            {
                return;
            }

            if (data.LineStyle.HasData)
            {
                data.OutlineType = OutlineType.LineStyle;
                // The thickness is replaced by the largest thickness the line style defines.
                data.Thickness = LineStyleHelper.GetMaxLineThickness(data.LineStyle);
            }
            else
            {
                // Without style data this falls back to Color regardless of any color, unlike
                // DetermineLineType.
                data.OutlineType = OutlineType.Color;
            }
        }
    }
}
