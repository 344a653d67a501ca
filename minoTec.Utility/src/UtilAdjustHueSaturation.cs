using minoTec.Interface;
using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// Provides the functionalities to adjust the hue, saturation and lightness for a specified color.
    /// </summary>
    public class UtilAdjustHueSaturation
    {
        /// <summary>
        /// Adjusts the hue, saturation and lightness for each color in the color array specified.
        /// </summary>
        /// <param name="vColors">The specified color array.</param>
        /// <param name="hueDelta">The delta value for hue.</param>
        /// <param name="saturationDelta">The delta value for saturation.</param>
        /// <param name="lightnessDelta">The delta value for lightness.</param>
        public static void AdjustHueSaturation(Color[] vColors, int hueDelta, int saturationDelta, int lightnessDelta)
        {
            // All-zero deltas leave the array untouched; a null array is treated as empty.
            if (hueDelta != 0 || saturationDelta != 0 || lightnessDelta != 0)
            {
                // Saturation factors scale differently by direction: -50 gives 0.5, but +50 gives
                // (100 + 150) / 100 = 2.5; the factor is then scaled by 1024 to allow fixed-point
                // math.
                double saturationFactor = (saturationDelta < 0) ? ((100 + saturationDelta) / 100.0) : ((100 + saturationDelta * 3) / 100.0);
                saturationFactor *= 1024;
                double lightnessFactor = (100 + lightnessDelta) / 100.0;

                int nColorCount = ((vColors != null) ? vColors.Length : 0);

                for (int i = 0; i < nColorCount; i++)
                {
                    vColors[i] = AdjustHueSaturationForColor(vColors[i], hueDelta,
                       saturationDelta, saturationFactor, lightnessDelta, lightnessFactor);
                }
            }
        }

        /// <summary>
        /// Adjust the hue, saturation and lightess for the specified color.
        /// </summary>
        /// <param name="cr">The color to be adjusted.</param>
        /// <param name="hueDelta">The delta value for hue.</param>
        /// <param name="saturationDelta">The delta value for saturation.</param>
        /// <param name="saturationFactor">The factor value for saturation.</param>
        /// <param name="lightnessDelta">The delta value for lightness.</param>
        /// <param name="lightnessFactor">The factor value for lightness.</param>
        private static Color AdjustHueSaturationForColor(Color cr, int hueDelta,
            int saturationDelta, double saturationFactor, int lightnessDelta, double lightnessFactor)
        {
            // Save the alpha value.
            byte alpha = cr.A;

            // Treat it as a RGB model first.
            byte r = cr.R;
            byte g = cr.G;
            byte b = cr.B;

            if (saturationDelta != 0)
            {
                int avgCr = UtilColor.CalcIntensityByte(r, g, b);
                int avgFactored = avgCr * 1024;
                // Each channel is pushed away from or toward the intensity in units of 1/1024;
                // shifting right by 10 divides by 1024, and the result is clamped to 0..255.
                r = UtilValueRange.ClampToByte((int)(avgFactored + (r - avgCr) * saturationFactor) >> 10);
                g = UtilValueRange.ClampToByte((int)(avgFactored + (g - avgCr) * saturationFactor) >> 10);
                b = UtilValueRange.ClampToByte((int)(avgFactored + (b - avgCr) * saturationFactor) >> 10);
            }

            HSLColor HslCr = ColorConverter.FromRGB2HSL(r, g, b);
            if (hueDelta != 0)
            {
                // Hue is stored in 0..1; adding 360 before the modulo keeps the result
                // non-negative for deltas down to -360, e.g. 10° - 30° gives 340°.
                int nHue = (((int)(HslCr.Hue * 360) + hueDelta) + 360) % 360;
                HslCr.Hue = (float)(nHue / 360.0);
            }
            if (lightnessDelta != 0)
            {
                // Lightness is scaled, not offset, so black stays black; a +50 delta multiplies it
                // by 1.5.
                HslCr.Lightness = (float)(HslCr.Lightness * lightnessFactor);
            }

            // Back the result to RGB color.
            Color rcColor = ColorConverter.FromHSL2RGB(HslCr);

            // Restore the alpha value.
            return Color.FromArgb(alpha, rcColor);
        }
    }
}
