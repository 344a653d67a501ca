using System.Drawing;

namespace minoTec.Utility
{
    /// <summary>
    /// Paints a highlighted list item: the background, the highlight box and the text, vertically
    /// centred, marginLeft pixels in from the left.
    /// </summary>
    public static class HighlightItemDrawer
    {
        public static void DrawItem(Graphics g, Rectangle r, Font font, Color crFore, Color crBack, string text, int marginLeft)
        {
            if (g == null)
            {
                return;
            }

            UtilDrawing.FillRectangle(g, r, crBack);
            HighlightBoxDrawer.DrawHighlightRect(g, r);

            if (!string.IsNullOrEmpty(text))
            {
                using (ClipRegionSetter clip = new ClipRegionSetter(g, r))
                {
                    UtilDrawing.DrawTextCenterAtY(g, text, r.X + marginLeft, r.Y + r.Height / 2, crFore, font);
                }
            }
        }
    }
}
