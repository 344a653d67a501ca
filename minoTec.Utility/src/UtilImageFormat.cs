/*
 * Picks the pixel format for an output file: 32bpp ARGB only when the file type is BMP or PNG and
 * a transparent background is wanted, otherwise 24bpp RGB.
 */
using System.Drawing.Imaging;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class UtilImageFormat
	{
		public static PixelFormat DecidePixelFormatForOutputFile(string file, bool transparentBackground)
		{
			ImageType mt = UtilAppImage.GetImageType(file);
			PixelFormat pf = PixelFormat.Format24bppRgb;
			if(((mt == ImageType.Bmp)
			    || (mt == ImageType.Png))
			   && transparentBackground
			   )
			{
				pf = PixelFormat.Format32bppArgb;
			}
			
			return pf;			
		}
		
	}
}
