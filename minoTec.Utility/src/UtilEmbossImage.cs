/*
 * Turns an array of pixel colors into a grey embossed image in place. Each pixel's 3×3 intensity
 * neighbourhood is weighted by a kernel built from a light angle, then scaled by strength and
 * offset by a grey level.
 */
using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    public class UtilEmbossImage
    {
        // Apply Emboss algorithm to img colors list
        public static void ApplyEmboss(Color[] vColors, int width, int height, EmbossSettings settings)
        {
            ApplyEmboss(vColors, width, height, settings.Strength, settings.GreyLevel, settings.Angle);
        }

        public static void ApplyEmboss(Color[] vColors, int width, int height, int strength, int greyLevel, double angle)
        {
            // Calculate Intensity Bytes from Colors
            byte[] intensityBytes = UtilColor.CalcIntensityBytes(vColors);
            // Reading neighbours from this separate intensity array lets results be written back
            // into vColors during the loop. If no intensities are produced, the colors stay
            // unchanged.
            if (intensityBytes == null)
                return;

            double[,] filter = ConstructFilterMatrix(angle);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double fval = 0;
                    for (int v = -1; v < 2; v++)
                    {
                        // Neighbours outside the image are clamped to the nearest edge row or
                        // column, so at y=0 with v=-1 the pixel reads row 0 again.
                        int row = y + v;
                        if (row < 0)
                            row = 0;
                        else if (row >= height)
                            row = height - 1;

                        for (int u = -1; u < 2; u++)
                        {
                            int col = x + u;
                            if (col < 0)
                                col = 0;
                            else if (col >= width)
                                col = width - 1;

                            int pos = row * width + col;
                            double val = filter[v + 1, u + 1] * intensityBytes[pos];
                            fval += val;    // sum
                        }
                    }

                    // update c
                    fval = fval * strength / 10 + greyLevel;
                    // With strength 20 and greyLevel 128, a sum of 40 becomes 40*20/10+128=208;
                    // the value is limited to 0–255 and the cast truncates it.
                    UtilValueRange.ClampDouble(ref fval, 0, 255);
                    int intVal = (int)fval;
                    vColors[y * width + x] = Color.FromArgb(intVal, intVal, intVal);
                }
            }
        }

        /// <summary>
        /// Weights are cos(angle + k·45°) around a zero centre; at angle 0 the right neighbour gets
        /// 1 and the left gets -1. The eight weights sum to zero, so a flat area gives greyLevel.
        /// </summary>
        private static double[,] ConstructFilterMatrix(double angle)
        {
            double[,] m = new double[3, 3];
            angle = UnitConverter.Degree2Radian(angle);
            double b = Math.PI * .25;

            m[0, 0] = Math.Cos(angle + b * 5);
            m[0, 1] = Math.Cos(angle + b * 6);
            m[0, 2] = Math.Cos(angle + b * 7);

            m[1, 0] = Math.Cos(angle + b * 4);
            m[1, 1] = 0;
            m[1, 2] = Math.Cos(angle);

            m[2, 0] = Math.Cos(angle + b * 3);
            m[2, 1] = Math.Cos(angle + b * 2);
            m[2, 2] = Math.Cos(angle + b);

            return m;
        }


    }
}
