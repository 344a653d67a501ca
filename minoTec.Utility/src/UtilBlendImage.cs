/*
 * Multiplies the B, G and R bytes of a 32-bit [B,G,R,A] pixel buffer in place, either by one
 * colour or by the matching pixel of a second buffer, with an option for a screen blend instead.
 * Both overloads walk the buffer four bytes at a time, leave the alpha byte as it is and report
 * the outcome as a bool.
 */
using System.Drawing;


namespace minoTec.Utility
{
    public static class UtilBlendImage
    {
        // Multiply pixels [B,G,R,A] with a single color
        public static bool MultiplyBlend( byte[] pixels, Color blendColor, bool invertColors = false )
        {
            // A null buffer gives a length of 0, so the loop is skipped and the call still returns
            // true.
            int nBytes = ( pixels == null )? 0 : pixels.Length;
            int red = blendColor.R;
            int green = blendColor.G;
            int blue = blendColor.B;

            // With inversion the pixel and the blend colour are inverted first and the result is
            // inverted after, which is a screen blend: 255 - (255-p)*(255-c)/255.
            if (invertColors)
            {
                red = 255 - red;
                green = 255 - green;
                blue = 255 - blue;
            }

            // The bound nBytes - 3 keeps a trailing group shorter than four bytes out of the loop.
            // Multiply example: pixel byte 200 with colour channel 128 gives 200*128/255 = 100
            // after integer division.
            for (int i = 0; i < nBytes - 3; i += 4)
            {
                if (invertColors)
                {
                    // Screen example: pixel 200 with colour 128 (inverted above to 127) gives 255
                    // - 55*127/255 = 255 - 27 = 228.
                    pixels[i]     = (byte)( 255 - ( 255 - pixels[i] ) * blue / 255 );
                    pixels[i + 1] = (byte)( 255 - ( 255 - pixels[i + 1] ) * green / 255 );
                    pixels[i + 2] = (byte)( 255 - ( 255 - pixels[i + 2] ) * red / 255 );
                }
                else
                {
                    pixels[i]     = (byte)( pixels[i] * blue / 255 );
                    pixels[i + 1] = (byte)( pixels[i + 1] * green / 255 );
                    pixels[i + 2] = (byte)( pixels[i + 2] * red / 255 );
                }
            }

            return true;
        }

        // Multiply pixels [B,G,R,A] with the pixels of another image of the same size
        public static bool MultiplyBlend( byte[] pixels, byte[] blendPixels, bool invertColors = false )
        {
            int nBlendBytes = ( blendPixels == null )? 0 : blendPixels.Length;
            int nBytes = ( pixels == null )? 0 : pixels.Length;

            // Only buffers of equal length are blended. Two null buffers both count as length 0
            // and return true. A length mismatch returns false and leaves pixels unchanged.
            if (nBlendBytes != nBytes)
            {
                return false;
            }

            for (int i = 0; i < nBytes - 3; i += 4)
            {
                // A pixel keeps its value when its blend alpha is 0. Any other alpha counts fully,
                // not as a weight.
                if (blendPixels[i + 3] == 0)
                {
                    continue;  // transparent blend pixel
                }

                // blendPixels uses the same [B,G,R,A] order, so i + 2 is red and i is blue.
                int red = blendPixels[i + 2];
                int green = blendPixels[i + 1];
                int blue = blendPixels[i];

                if (invertColors)
                {
                    red = 255 - red;
                    green = 255 - green;
                    blue = 255 - blue;

                    pixels[i]     = (byte)( 255 - ( 255 - pixels[i] ) * blue / 255 );
                    pixels[i + 1] = (byte)( 255 - ( 255 - pixels[i + 1] ) * green / 255 );
                    pixels[i + 2] = (byte)( 255 - ( 255 - pixels[i + 2] ) * red / 255 );
                }
                else
                {
                    pixels[i]     = (byte)( pixels[i] * blue / 255 );
                    pixels[i + 1] = (byte)( pixels[i + 1] * green / 255 );
                    pixels[i + 2] = (byte)( pixels[i + 2] * red / 255 );
                }
            }

            return true;
        }
    }
}
