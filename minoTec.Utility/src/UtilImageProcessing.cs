/*
 * Applies per-pixel colour filters to Color arrays. The Bitmap overloads read pixels through
 * UtilBitmap, transform the array in place and write it back. Invert, brightness and contrast use
 * 256-entry byte lookup tables indexed by channel value. Grayscale and sepia compute luminance
 * with the 0.299/0.587/0.114 weights. The filters computed here carry alpha through unchanged,
 * while hue/saturation and emboss are delegated to other utility classes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using minoTec.Interface;

namespace minoTec.Utility
{
	public class UtilImageProcessing
	{
		public const int SepiaDepth = 18;
		
		/// <summary>
		/// Built once by the static constructor: entry i holds 255 - i, so 0 maps to 255 and 200
		/// maps to 55.
		/// </summary>
		private static byte[] _bufferMappingInvertColor = new byte[256];
		
		static UtilImageProcessing()
		{
			for(int i = 0; i < 256; i ++)
			{
				byte bValue = UtilValueRange.ClampToByte(255 - i);
				_bufferMappingInvertColor[i] = bValue;
			}
		}
		
		public static void InvertColor(Bitmap bmp)
		{
			Color[] vColors = UtilBitmap.GetBitmapPixels(bmp);
			if(null != vColors)
			{
				InvertColor(vColors);
				UtilBitmap.SetBitmapPixels(bmp, vColors);
			}			
		}
		
		public static void InvertColor(Color[] vColors)
		{
			int nLength = null != vColors ? vColors.Length : 0;
			for(int i = 0; i < nLength; i ++)
			{
				Color color = vColors[i];
				byte cA = color.A;
				byte cR = _bufferMappingInvertColor[color.R];
				byte cG = _bufferMappingInvertColor[color.G];
				byte cB = _bufferMappingInvertColor[color.B];
				
				vColors[i] = Color.FromArgb(cA, cR, cG, cB);
			}
		}
		
		
		public static void ApplyGrayscale(Bitmap bmp)
		{
			Color[] vColors = UtilBitmap.GetBitmapPixels(bmp);
			if(null != vColors)
			{
				ApplyGrayscale(vColors);
				UtilBitmap.SetBitmap32Pixels(bmp, vColors);
			}
		}

		
		public static void ApplyGrayscale(Color[] vColors)
		{
			int nLength = null != vColors ? vColors.Length : 0;			
			for(int i = 0; i < nLength; i ++)
			{
				Color cr = vColors[i];
				byte crNew = CalcGrayscaleColor(cr.R, cr.G, cr.B);

				vColors[i] = Color.FromArgb(cr.A, crNew, crNew, crNew);
			}
		}
		
		public static void ApplySepia(Bitmap bmp)
		{
			Color[] vColors = UtilBitmap.GetBitmapPixels(bmp);
			if(null != vColors)
			{
				ApplySepia(vColors);
				UtilBitmap.SetBitmap32Pixels(bmp, vColors);
			}
		}
		
		
		public static void ApplySepia(Color[] vColors)
		{
			int nLength = null != vColors ? vColors.Length : 0;			
			for(int i = 0; i < nLength; i ++)
			{
				Color cr = vColors[i];
				byte bR;
				byte bG;
				byte bB;
				CalcSepiaColor(cr.R, cr.G, cr.B, SepiaDepth, 
				               out bR, out bG, out bB);

				vColors[i] = Color.FromArgb(cr.A, bR, bG, bB);
			}
		}
		
		public static void ApplyBrightnessContract(Bitmap bmp, int brightness, int contrast)
		{
			Color[] vColors = UtilBitmap.GetBitmapPixels(bmp);
			// When both values are zero nothing is written back, so the bitmap stays untouched.
			if((null == vColors) || (0 == vColors.Length))
				return;
			if((0 == brightness) && (0 == contrast))
				return;
			
			ApplyBrightnessContract(vColors, brightness, contrast);
			UtilBitmap.SetBitmap32Pixels(bmp, vColors);
		}
		
		public static void ApplyBrightnessContract(Color[] vColors, int brightness, int contrast)
		{
			if((null == vColors) || (0 == vColors.Length))
				return;
			if((0 == brightness) && (0 == contrast))
				return;
			
			int nLength = null != vColors ? vColors.Length : 0;
			
			byte[] vBrightness = CalcColorMappingForBrightness(brightness);
			byte[] vContrast = UtilImageProcessing.CalcColorMappingForContrast(contrast);
			for(int i = 0; i < nLength; i ++)
			{
				Color cr = vColors[i];
				byte cA = cr.A;
				
				byte crR;
				byte crG;
				byte crB;
				// Brightness is applied first and contrast works on its output; a zero value skips
				// that table lookup entirely.
				if(0 != brightness)
				{
					crR = vBrightness[cr.R];
					crG = vBrightness[cr.G];
					crB = vBrightness[cr.B];
				}
				else
				{
					crR = cr.R;
					crG = cr.G;
					crB = cr.B;
				}
				
				if(0 != contrast)
				{
					crR = vContrast[crR];
					crG = vContrast[crG];
					crB = vContrast[crB];
				}
				
				
				vColors[i] = Color.FromArgb(cA, crR, crG, crB);
			}
		}
		
		public static void ApplyHueSaturation(Bitmap bmp, int hue, int saturation, int lightness)
		{
			Color[] vColors = UtilBitmap.GetBitmapPixels(bmp);
			if((null == vColors) || (0 == vColors.Length))
				return;
			
			UtilAdjustHueSaturation.AdjustHueSaturation(vColors, hue, saturation, lightness);
			UtilBitmap.SetBitmap32Pixels(bmp, vColors);
		}
		
		public static void ApplyEmbossFilter(Bitmap bmp, EmbossSettings settings)
		{
			if((null == settings) || (null == bmp))
				return;
			
			Color[] vColors = UtilBitmap.GetBitmapPixels(bmp);
			if((null == vColors) || (0 == vColors.Length))
				return;
			
			UtilEmbossImage.ApplyEmboss(vColors, bmp.Width, bmp.Height, settings);
			UtilBitmap.SetBitmap32Pixels(bmp, vColors);			
		}
		
		private static byte CalcGrayscaleColor(byte crR, byte crG, byte crB)
		{
			// Adding 0.5 before the int cast rounds to nearest; pure red (255, 0, 0) gives 76.245
			// + 0.5, which becomes 76.
			return UtilValueRange.ClampToByte((int)(0.299 * crR + 0.587 * crG + 0.114 * crB + 0.5));
		}

		
		private static void CalcSepiaColor(byte crR, byte crG, byte crB, 
		                                  int depth, 
		                                  out byte crRNew, 
		                                  out byte crGNew, 
		                                  out byte crBNew)
		{
			// Sepia adds fixed offsets to the luminance. With SepiaDepth 18, red gets +36, green
			// gets +21 (18 * 1.2, truncated) and blue gets none, so a luminance of 100 becomes
			// (136, 121, 100).
			int nValue = (int)(0.299 * crR + 0.587 * crG + 0.114 * crB);
			int nTempR = nValue;
			int nTempG = nValue;
			nValue += (depth * 2);
			nTempR += (int)(depth * 1.2);
			crRNew = UtilValueRange.ClampToByte(nValue);
			crGNew = UtilValueRange.ClampToByte(nTempR);
			crBNew = UtilValueRange.ClampToByte(nTempG);
		}


		private static void ApplyColorMapping(byte crR, byte crG, byte crB, byte[] bufMapping,
		                                      out byte crRNew, out byte crGNew, out byte crBNew)
		{
			crRNew = bufMapping[crR];
			crGNew = bufMapping[crG];
			crBNew = bufMapping[crB];
		}
		

		private static byte[] CalcColorMappingForBrightness(int brightness)
		{
			byte[] mapping = new byte[256];
			for(int i = 0; i < 256; i ++)
			{
				// Each entry is i shifted by brightness before ClampToByte; brightness 30 turns
				// 240 into 270 ahead of that call.
				byte v = UtilValueRange.ClampToByte(i + brightness);
				mapping[i] = v;
			}

			return mapping;
		}

		
		private static byte[] CalcColorMappingForContrast(int contrast)
		{
			byte[] mapping = new byte[256];
			
			// The factor is squared. Contrast 0 gives C = 1, and each i maps to i + 0.5 before
			// ClampToByte. Contrast 100 gives C = 4. Contrast -100 gives C = 0, so every entry
			// becomes 128. Values are stretched around the midpoint 0.5 of the normalised range.
			double C = (100 + contrast) / 100.0;
			C *= C;
			
			for(int i = 0; i < 256; i ++)
			{
				byte v = UtilValueRange.ClampToByte((((i / 255.0 - 0.5) * C) + 0.5) * 255 + 0.5);
				mapping[i] = v;
			}
			
			return mapping;						
		}
	}
}
