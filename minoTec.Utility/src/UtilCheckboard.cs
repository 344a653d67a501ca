/*
 * Builds a bitmap of four squares of side Size arranged as a 2 x 2 checkerboard. It returns null
 * for null settings or a size that is not positive.
 */
using System.Drawing;

using minoTec.Interface;


namespace minoTec.Utility
{
	public class UtilCheckboard
	{
		public static Bitmap CreateBitmap( CheckerboardSettings data )
		{
            int side1 = ( data == null )? 0 : data.Size;
            int nWidth = side1 * 2, nHeight = side1 * 2;
            
            if (side1 <= 0)
            {
                return null;
            }
			
            Color   cr1 = SimpleColor.ToDotNetColor( data.Color1 );
            Color   cr2 = SimpleColor.ToDotNetColor( data.Color2 );
            int     nCount = nWidth * nHeight;
            Color[] pixels = new Color[nCount];

            int index = 0;
            for (int row = 0; row < nHeight; row++)
            {
                for (int col = 0; col < nWidth; col++)
                {
                    // The top-left and bottom-right squares take Color1 and the other two take
                    // Color2, with pixels filled row by row. Example: Size 4 gives an 8 x 8 bitmap
                    // in which the pixel at row 2, column 5 is Color2.
                    if ((row < side1 && col < side1) ||
                        (row >= side1 && col >= side1))
                    {
                        pixels[index++] = cr1;
                    }
                    else
                    {
                        pixels[index++] = cr2;
                    }
                    
                }
            }

            return UtilBitmap.CreateBitmapFromPixels( nWidth, nHeight, pixels );      
		}
	}
}
