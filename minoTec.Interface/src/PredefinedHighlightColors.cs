/*
 * Holds a fixed palette of colors packed as 0xRRGGBB and maps a color to its position in that
 * palette. Both color overloads of FindColor pack red, green and blue into one integer and pass it
 * to the integer search. GetColors returns a new list, so changes to it do not alter the palette.
 */
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;
using System.Windows.Forms.Layout;




namespace minoTec.Interface
{
    public static class PredefinedHighlightColors
    {
        static int[] _colors = new int[] {
            0xFFFF00
            , 0xFF7F27
            , 0xFF0000
            , 0xFF00FF
            , 0x800000
            , 0x800080
            , 0x00FF00
            , 0xB5E61D
            , 0x008000
            , 0x008080
            , 0x808000
            , 0xD0F7FF
            , 0xADD6FF
            , 0x1C97EA
            , 0x0000FF
            , 0x808080
            , 0xC0C0C0
            , 0x000000
        };

        public static int Count { get { return _colors.Length; } }
        public static int FindColor(SimpleColor cr)
        {
            // For example, R=255, G=127, B=39 packs to 0xFF7F27, which is found at index 1.
            return FindColor((cr.R << 16) + (cr.G << 8) + cr.B);
        }

        public static int FindColor(Color cr)
        {
            // Alpha is not part of the packed value, so a translucent color matches its opaque
            // palette entry.
            return FindColor((cr.R << 16) + (cr.G << 8) + cr.B);
        }

        /// <summary>
        /// Compares against the palette in order and returns the first matching index, or -1 when
        /// no entry equals the value.
        /// </summary>
        public static int FindColor(int rgb)
        {
            int ix = 0;
            foreach (int ncolor in _colors)
            {
                if (ncolor == rgb)
                {

                    return ix;
                }
                ix++;
            }
            return -1;
        }

        public static List<int> GetColors()
        {
            List<int> lc = new List<int>();
            foreach(int ncw in _colors)
            {
                lc.Add(ncw);
            }
            return lc;
        }



    }

}
