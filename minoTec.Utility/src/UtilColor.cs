/*
 * Colour helpers: greyscale intensity from RGB as a 0..1 double or a byte, intensity conversion
 * for a whole colour array, building a 2D colour block that pairs one RGB with a per-cell alpha,
 * and unpacking a packed RGB integer.
 */
using System.Drawing;
using System.Drawing.Imaging;

using minoTec.Interface;


namespace minoTec.Utility
{
    public class UtilColor
    {
    #region Palette

		/// <summary>
		/// Calculate color's intensity for normal color
		/// </summary>
		public static  double CalcIntensity( int red, int green, int blue ) 
		{ 
			// The weights 0.299, 0.587 and 0.114 sum to 1, so white gives 1.0 and black gives 0.0.
			return  ( 0.114 * blue  +  0.587 * green  +  0.299 * red ) / 255.0; 
		} 

		public static byte CalcIntensityByte( int red, int green, int blue )
		{
			// Same weights in 16-bit fixed point: 19595 + 38470 + 7471 = 65536, so shifting right
			// by 16 divides by 65536, and white gives exactly 255.
			return (byte)((7471 * blue + 38470 * green + 19595 * red) >> 16); 
		}
		
		public static byte CalcIntensityByte( Color cr )
		{
			return (byte)((7471 * cr.B + 38470 * cr.G + 19595 * cr.R) >> 16); 
		}
		
		public static  byte[] CalcIntensityBytes( Color [] cr )
		{
			if (cr == null)
			{
				return  null;
			}
			
			int		    nPixels = cr.Length;
			byte[]		vIntensity = new byte[nPixels];
			
			for (int i = 0; i < nPixels; i++)
			{
				vIntensity[i] = UtilColor.CalcIntensityByte( cr[i] );
			}
			
			return  vIntensity;
		}
		
		/// <summary>
		/// 构造彩色方块 [row, col]
		/// </summary>
		public static Color[,] ConstructColorBlock( byte[,] vAlpha, Color crBase )
		{
            if (vAlpha == null)
            {
                return null;
            }
            
            int nRows = vAlpha.GetLength( 0 );
            int nCols = vAlpha.GetLength( 1 );
			Color[,]	vColor = new Color[nRows,nCols];
			
			for (int i = 0; i < nRows; i++)
			{
				for (int j = 0; j < nCols; j++)
				{
					byte	alpha = vAlpha[i,j];
					// Only the base colour's RGB is used here; its alpha is ignored.
					vColor[i,j] = Color.FromArgb( (int)alpha, (int)crBase.R, (int)crBase.G, (int)crBase.B );
				}
			}
			
			return  vColor;
		}

		/// <summary>
		/// 构造彩色方块 
        /// crBase.A Not zero means combine crBase alpha with alpha
		/// </summary>
		public static Color[,] ConstructColorBlock2( byte[,] vAlpha, Color crBase )
		{
            if (vAlpha == null)
            {
                return null;
            }
            
            // A base alpha of 0 means each cell's alpha is used unchanged, not scaled to zero.
            bool   bCombineBaseAlpha = ( crBase.A > 0 );
            double dfRate = (double)crBase.A / 255.0;
            
            int nRows = vAlpha.GetLength( 0 );
            int nCols = vAlpha.GetLength( 1 );
			Color[,]	vColor = new Color[nRows,nCols];
			
			for (int i = 0; i < nRows; i++)
			{
				for (int j = 0; j < nCols; j++)
				{
                    byte alpha = vAlpha[i,j];
                    if (bCombineBaseAlpha)
                    {
                        // Scales the cell alpha by A/255 and adds 0.5 for rounding. Example: A =
                        // 128 with cell alpha 200 gives 100.9 before ClampToByte.
                        alpha = UtilValueRange.ClampToByte( dfRate * alpha + 0.5 );
                    }
					vColor[i,j] = Color.FromArgb( (int)(alpha), (int)crBase.R, (int)crBase.G, (int)crBase.B );
				}
			}
			
			return  vColor;
		}
		
		
	#endregion


    #region Color construction

        public static Color ConstructBaseColor( int rgb )
        {
            // rgb is read as 0xRRGGBB, the top byte is ignored and the result is opaque. Example:
            // 0x00FF8000 gives R 255, G 128, B 0.
            int  blue = rgb & 0x000000ff;
            int  green = (rgb & 0x0000ff00) >> 8;
            int  red = (rgb & 0x00ff0000) >> 16;
            return Color.FromArgb( red, green, blue );
        }
    
    #endregion

    }
}
