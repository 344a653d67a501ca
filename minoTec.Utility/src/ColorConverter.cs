using System.Drawing;

using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Class to provide color conversion functions
    /// </summary>
    public class ColorConverter
    {
        /// <summary>
        /// Converts a RGB value of <see cref="Color"/> into an
        /// equivalent HSV <see cref="Interface.HSVColor"/>
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static HSVColor FromRGB2HSV(Color cr)
        {
            byte hue, saturation, value;
            RGB2HSV(cr.R, cr.G, cr.B, out hue, out saturation, out value);
            return new HSVColor(hue, saturation, value);
        }

        /// <summary>
        /// Converts a value of <see cref="Interface.HSVColor"/> into an
        /// equivalent RGB <see cref="Color"/>
        /// </summary>
        /// <param name="hsv"></param>
        /// <returns></returns>
        public static Color FromHSV2RGB(HSVColor hsv)
        {
            byte red, green, blue;
            HSV2RGB(hsv.Hue, hsv.Saturation, hsv.Value, out red, out green, out blue);
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Converts a value of <see cref="Interface.HSVColor"/> into an
        /// equivalent <see cref="Interface.SimpleColor"/>
        /// </summary>
        /// <param name="hsv"></param>
        /// <returns></returns>
        public static SimpleColor FromHSV2SimpleColor(HSVColor hsv)
        {
            byte red, green, blue;
            HSV2RGB(hsv.Hue, hsv.Saturation, hsv.Value, out red, out green, out blue);
            return new SimpleColor(red, green, blue);
        }

        /// <summary>
        /// Converts a RGB <see cref="SimpleColor"/> into an equivalent <see cref="HSVColor"/>
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static HSVColor FromSimpleColor2HSV(SimpleColor cr)
        {
            byte hue, saturation, value;
            RGB2HSV(cr.R, cr.G, cr.B, out hue, out saturation, out value);
            return new HSVColor(hue, saturation, value);
        }

        /// <summary>
        /// Converts a value of <see cref="HSLColor"/> into an equivalent RGB <see cref="Color"/>
        /// </summary>
        /// <param name="hsl"></param>
        /// <returns></returns>
        public static Color FromHSL2RGB(HSLColor hsl)
        {
            byte red, green, blue;
            HSL2RGB(hsl.Hue, hsl.Saturation, hsl.Lightness, out red, out green, out blue);
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Converts a value of <see cref="HSLColor"/> into an equivalent RGB <see cref="Color"/>
        /// with alpha
        /// </summary>
        /// <param name="hsl"></param>
        /// <returns></returns>
        public static Color FromHSL2RGB(HSLColor hsl, byte alpha)
        {
            byte red, green, blue;
            HSL2RGB(hsl.Hue, hsl.Saturation, hsl.Lightness, out red, out green, out blue);
            return Color.FromArgb(alpha, red, green, blue);
        }

        /// <summary>
        /// Converts a value of <see cref="HSLColor"/> into an equivalent <see cref="SimpleColor"/>
        /// </summary>
        /// <param name="hsl"></param>
        /// <returns></returns>
        public static SimpleColor FromHSL2SimpleColor(HSLColor hsl)
        {
            byte red, green, blue;
            HSL2RGB(hsl.Hue, hsl.Saturation, hsl.Lightness, out red, out green, out blue);
            return new SimpleColor(red, green, blue);
        }

        /// <summary>
        /// Converts a RGB <see cref="Color"/> into an equivalent <see cref="HSLColor"/>
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static HSLColor FromRGB2HSL(Color cr)
        {
            double h, s, l;
            RGB2HSL(cr.R, cr.G, cr.B, out h, out s, out l);
            return new HSLColor((float)h, (float)s, (float)l);
        }

        /// <summary>
        /// Converts RGB components into an equivalent <see cref="HSLColor"/>
        /// </summary>
        /// <param name="red"></param>
        /// <param name="green"></param>
        /// <param name="blue"></param>
        /// <returns></returns>
        public static HSLColor FromRGB2HSL(byte red, byte green, byte blue)
        {
            double h, s, l;
            RGB2HSL(red, green, blue, out h, out s, out l);
            return new HSLColor((float)h, (float)s, (float)l);
        }

        /// <summary>
        /// Convert an array of <see cref="Color"/> values into an array of
        /// <see cref="HSLColor"/> values
        /// </summary>
        /// <param name="vCr"> Array of <see cref="Color"/> values</param>
        /// <returns> An array of <see cref="HSLColor"/> values</returns>
        public static HSLColor[] FromRGB2HSL(Color[] vCr)
        {
            // A null array gives an empty result, never null.
            HSLColor[] vHSL = null;
            int n = (vCr != null) ? vCr.Length : 0;
            vHSL = new HSLColor[n];
            for (int i = 0; i < n; i++)
            {
                Color cr = vCr[i];
                double h, s, l;
                RGB2HSL(cr.R, cr.G, cr.B, out h, out s, out l);
                vHSL[i] = new HSLColor((float)h, (float)s, (float)l);
            }
            return vHSL;
        }

        /// <summary>
        /// Convert an array of <see cref="HSLColor"/> values into an array of
        /// <see cref="Color"/> values
        /// </summary>
        /// <param name="vHSL"> Array of <see cref="HSLColor"/> values</param>
        /// <returns> An array of <see cref="Color"/> values</returns>
        public static Color[] FromHSL2RGB(HSLColor[] vHSL)
        {
            // A null array gives an empty result, never null.
            Color[] vCr = null;
            int n = (vHSL != null) ? vHSL.Length : 0;
            vCr = new Color[n];
            for (int i = 0; i < n; i++)
            {
                HSLColor hsl = vHSL[i];
                byte red, green, blue;
                HSL2RGB(hsl.Hue, hsl.Saturation, hsl.Lightness, out red, out green, out blue);
                vCr[i] = Color.FromArgb(red, green, blue);
            }
            return vCr;
        }

        /// <summary>
        /// Converts a RGB <see cref="SimpleColor"/> into an equivalent <see cref="HSLColor"/>
        /// </summary>
        /// <param name="cr"></param>
        /// <returns></returns>
        public static HSLColor FromSimpleColor2HSL(SimpleColor cr)
        {
            double h, s, l;
            RGB2HSL(cr.R, cr.G, cr.B, out h, out s, out l);
            return new HSLColor((float)h, (float)s, (float)l);
        }

        /// <summary>
        /// Converts a HSVColor value to an equivalent RGB value.
        /// <param name="hue">Hue, which is from 0 to 255</param>
        /// <param name="saturation">Saturation, which is from 0 to 255</param>
        /// <param name="value">Value, which is from 0 to 255</param>
        /// </summary>
        public static void HSV2RGB(byte hue, byte saturation, byte value, out byte red, out byte green, out byte blue)
        {
            double r = 0;
            double g = 0;
            double b = 0;

            // Hue is stored as a byte, so 0..255 is scaled onto degrees. The modulo folds 255
            // (exactly 360) back to 0, which keeps the sextant below 6.
            double h = (double)hue / 0xFF * 360 % 360;
            double s = (double)saturation / 0xFF;
            double v = (double)value / 0xFF;

            // With zero saturation the hue has no effect, so every channel equals the value.
            if (s == 0)
            {
                // gray
                r = v;
                g = v;
                b = v;
            }
            else
            {
                // Each 60-degree sextant gets its own case. For example, hue 128 gives about 180.7
                // degrees, so t_h is about 3.01 and t_i is 3.
                double t_h = h / 60.0;  // h 的区间变为 [0,360)
                // The value is always 0..5 here because h is below 360. If the modulo above were
                // dropped, a hue of 255 would give 6, no case would match, and the result would be
                // black.
                int t_i = (int)System.Math.Floor(t_h); // i [0,6)
                double f = t_h - t_i;

                // These are the three ramp values for the sextant. t_r is the floor (v times 1-s),
                // t_g falls with f and t_b rises with f.
                double t_r = v * (1 - s);
                double t_g = v * (1 - s * f);
                double t_b = v * (1 - s * (1 - f));

                switch (t_i)
                {
                    case 0:
                        r = v; g = t_b; b = t_r;
                        break;
                    case 1:
                        r = t_g; g = v; b = t_r;
                        break;
                    case 2:
                        r = t_r; g = v; b = t_b;
                        break;
                    case 3:
                        r = t_r; g = t_g; b = v;
                        break;
                    case 4:
                        r = t_b; g = t_r; b = v;
                        break;
                    case 5:
                        r = v; g = t_r; b = t_g;
                        break;
                }
            }

            // Adding 0.5 before the cast rounds to nearest instead of truncating. For example, 0.5
            // * 255 = 127.5 becomes 128. The inputs are within 0..1, so the result stays within
            // 0..255.
            red = (byte)(r * 0xFF + 0.5);
            green = (byte)(g * 0xFF + 0.5);
            blue = (byte)(b * 0xFF + 0.5);
        }


        /// <summary>
        /// Converts a RGB value to an equivalent HSV value
        /// </summary>
        /// <param name="red">Red, which is from 0 to 255</param>
        /// <param name="green">Green, which is from 0 to 255</param>
        /// <param name="blue">Blue, which is from 0 to 255</param>
        public static void RGB2HSV(byte red, byte green, byte blue, out byte hue, out byte saturation, out byte value)
        {
            double r = (double)red / 0xFF;
            double g = (double)green / 0xFF;
            double b = (double)blue / 0xFF;

            double min = System.Math.Min(System.Math.Min(r, g), b);
            double max = System.Math.Max(System.Math.Max(r, g), b);
            double t_v = max;
            double span = (max - min);  // delta

            double s, h;
            // Black (max 0) and greys (span 0) have no defined hue. Both get hue 0 and saturation
            // 0, which also avoids dividing by zero below.
            if ((max == 0) || (span == 0))
            {
                s = 0;
                h = 0;
            }
            else
            {
                s = (span / max);

                // The hue is measured from whichever channel is largest. The red, green and blue
                // bands start at 0, 2 and 4 sextants, and the offset inside a band comes from the
                // other two channels.
                if (r == max)
                {
                    // When red is the maximum and blue exceeds green, this is negative (down to
                    // -1). It is wrapped into 0..360 after the multiply by 60.
                    h = (g - b) / span;
                }
                else if (g == max)
                {
                    h = 2 + (b - r) / span;
                }
                else
                {
                    h = 4 + (r - g) / span;
                }
            }
            h *= 60;
            if (h < 0)
            {
                h += 360;
            }

            // Degrees are mapped back onto 0..255. For example, 350 degrees becomes
            // 350/360*255+0.5, about 248.4, which is truncated to 248. Because of the byte
            // resolution, a round trip through HSV2RGB may not return the exact RGB input.
            hue = (byte)((h) / 360 * 0xFF + 0.5);
            saturation = (byte)(s * 0xFF + 0.5);
            value = (byte)(t_v * 0xFF + 0.5);
        }

        /// <summary>
        /// Convert a HSL color to RGB color
        /// </summary>
        /// <param name="hue"> Hue range from 0 to 1</param>
        /// <param name="saturation"> Saturation range from 0 to 1</param>
        /// <param name="lightness"> Lightness range from 0 to 1</param>
        /// <param name="red"> Red range from 0 to 255</param>
        /// <param name="green"> Green range from 0 to 255</param>
        /// <param name="blue"> Blue range from 0 to 255</param>
        private static void HSL2RGB(double hue, double saturation, double lightness, out byte red, out byte green, out byte blue)
        {
            double r, g, b;
            r = g = b = lightness;
            // v is the largest channel of the result. For lightness 0.25 and saturation 1, v =
            // 0.5. For lightness 0.75 and saturation 0.5, v = 0.875.
            double v = (lightness <= 0.5) ? (lightness * (1.0 + saturation)) : (lightness + saturation - lightness * saturation);
            // When v is 0 the colour is black. The channels keep the lightness value and the hue
            // is ignored.
            if (v > 0)
            {
                double m;
                double sv;
                int sextant;
                // m is the smallest channel, mirrored around the lightness: m + v = 2 * lightness.
                m = lightness + lightness - v;
                sv = (v - m) / v;
                // Hue is a 0..1 fraction here. Multiplying by 6 and taking the remainder selects a
                // sextant in 0..5. A hue of exactly 1 wraps to 0 (red), which keeps the switch
                // covered.
                hue *= 6.0;
                hue %= 6.0;
                sextant = (int)hue;
                double fract = hue - sextant;
                // mid1 rises from m towards v across the sextant, and mid2 falls from v towards m.
                // Together they give the middle channel on the way up and on the way down.
                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;
                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }
            red = (byte)(r * 0xFF + 0.5);
            green = (byte)(g * 0xFF + 0.5);
            blue = (byte)(b * 0xFF + 0.5);
        }

        /// <summary>
        /// Convert from RGB color to HSL color
        /// </summary>
        /// <param name="red"> Red Color ranged from 0 to 255</param>
        /// <param name="green">Green Color ranged from 0 to 255</param>
        /// <param name="blue"> Blue Color ranged from 0 to 255</param>
        /// <param name="h"> Transformed HSL hue</param>
        /// <param name="s"> Transformed HSL Saturation</param>
        /// <param name="l"> Transformed HSL Lightness</param>
        private static void RGB2HSL(byte red, byte green, byte blue, out double h, out double s, out double l)
        {
            double r = (double)red / 0xFF;
            double g = (double)green / 0xFF;
            double b = (double)blue / 0xFF;
            // All outputs start at zero, so black returns early with hue 0, saturation 0 and
            // lightness 0.
            h = s = l = 0;

            double v = r > g ? r : g;
            v = v > b ? v : b;

            double m = r < g ? r : g;
            m = m < b ? m : b;

            l = (m + v) / 2;
            // Only pure black has zero lightness. Returning here avoids dividing by v + m = 0
            // below.
            if (l <= 0)
            {
                return;
            }
            // vm keeps the raw chroma for the hue divisions, because s is rescaled in place on the
            // next line.
            double vm = s = v - m;
            // Greys have zero chroma. They keep hue 0 and saturation 0 and never reach the
            // divisions by vm.
            if (s > 0)
            {
                // The saturation divisor depends on which half of the lightness range the colour
                // is in. For example, r=1, g=0, b=0 gives l=0.5, so s = 1/(1+0) = 1.
                s /= (l <= 0.5) ? (v + m) : (2 - v - m);
                double r2 = (v - r) / vm;
                double g2 = (v - g) / vm;
                double b2 = (v - b) / vm;
                if (r == v)
                {
                    // r2, g2 and b2 run from 0 for the maximum channel to 1 for the minimum
                    // channel. Each branch places the hue in one sextant. For example, pure red
                    // gives 5 + b2 = 6, which becomes 1 after dividing by 6. HSL2RGB wraps that
                    // value back to 0.
                    h = (g == m) ? 5 + b2 : 1 - g2;
                }
                else if (g == v)
                {
                    h = (b == m) ? 1 + r2 : 3 - b2;
                }
                else
                {
                    h = (r == m) ? 3 + g2 : 5 - r2;
                }
                // The hue is returned as a 0..1 fraction, not in degrees. It is in the same unit
                // HSL2RGB expects.
                h /= 6;
            }
            return;
        }
    }
}
