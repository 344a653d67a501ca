/*
 * Tiles the Plaid resource image across a rectangle with a texture brush that is disposed right
 * after the fill.
 */
using System.Drawing;

namespace minoTec.Utility
{
    public class UtilDrawTiling
    {
        public static void FillRectWithPlaid(Graphics g, Rectangle r)
        {
            using (TextureBrush brush = new TextureBrush(Properties.Resources.Plaid))
            {
                g.FillRectangle(brush, r);
            }
        }
    }
}
