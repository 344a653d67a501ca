/*
 * Runs an image filter over a Color array by splitting it into red, green and blue byte planes,
 * filtering each one separately, and writing the results back into the same array.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
	class UtilFilters
	{
		public static void ProcessPixels(IImageFilter filter, int width, int height, Color[] vPixels)
		{
			byte[,] r;
			byte[,] g;
			byte[,] b;
			minoTec.Utility.UtilDrawing.GetRGBFromColorArray(vPixels, width, height, out r, out g, out b);
			// The same filter instance processes all three planes one after another.
			filter.ProcessData(r);
			filter.ProcessData(g);
			filter.ProcessData(b);
			minoTec.Utility.UtilDrawing.UpdateColorArrayWithRGB(vPixels, r, g, b);
		}
	}
}
