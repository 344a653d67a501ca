/*
 * Draws one bullet-style preview tile inside a rectangle. The tile has an optional highlight
 * behind it, the bullet symbol or image centred and clipped to the rectangle, a star icon at the
 * bottom centre for the default item, and a coloured frame for system items. Bullet types other
 * than Symbol and Image draw only these decorations.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using minoTec.Render;
using minoTec.Utility;
using minoTec.Interface;

using minoTec.Controls.Properties;

namespace minoTec.Controls
{
    public class BulletedListSampleDrawer
    {
        private Bitmap _defaultItemIcon;
        /// <summary>
        /// The fixed font size used to scale every preview symbol and image, so tiles stay uniform
        /// whatever size the settings hold.
        /// </summary>
        private int _fontSize = 18;
        private Color _textColor = Color.Black;

        #region   public

        public BulletedListSampleDrawer()
        {
            _defaultItemIcon = Resources.star_yellow;
        }

        public void Draw(Graphics g, Rectangle boundary, BulletedListSettings data,
            bool highLighted = false, bool isDefaultItem = false, bool isSystemItem = false)
        {
            // A null Graphics or null settings draw nothing at all, not even the highlight.
            if (g == null || data == null)
            {
                return;
            }

            if (highLighted)
            {
                // The highlight is drawn before the clip region is set, so it is not limited to
                // the boundary.
                HighlightBoxDrawer.DrawHighlightRectWithInflation(g, boundary);
            }

            using (new AutoClipRegionSetter(g, boundary))
            {
                switch (data.BulletType)
                {
                    case BulletType.Symbol:

                        DrawSymbol(g, boundary, data);
                        break;
                    case BulletType.Image:

                        DrawImage(g, boundary, data);
                        break;
                }
            }

            if (isDefaultItem)
            {
                Size imgSize = _defaultItemIcon.Size;
                // The icon is centred horizontally and sits on the bottom edge. For example, a
                // 40-wide boundary at Left 10 with a 16x16 icon gives x = 10 + 12 = 22 and y =
                // Bottom - 16.
                Rectangle rImage = new Rectangle(boundary.Left + (boundary.Width - imgSize.Width) / 2,
                    boundary.Bottom - imgSize.Height, imgSize.Width, imgSize.Height);
                UtilDrawing.DrawImage(g, _defaultItemIcon, rImage);
            }

            if (isSystemItem)
            {
                UtilDrawing.DrawRectangleFrame(g, boundary, Constants.SystemBulletItemColor);
            }
        }

        #endregion

        #region private functions

        private void DrawSymbol(Graphics g, Rectangle boundary, BulletedListSettings data)
        {
            // Works on a copy, so forcing SizeFactor to 100 does not change the caller's settings.
            BulletedListSettings bulletedListSettings = new BulletedListSettings();
            if (data != null)
            {
                bulletedListSettings.CopyFrom(data);
                bulletedListSettings.SizeFactor = 100;

                TextBulletsHelper.DrawBulletSymbolAtCenter(g, boundary, bulletedListSettings, _fontSize, _textColor);
            }
        }

        private void DrawImage(Graphics g, Rectangle boundary, BulletedListSettings data)
        {
            BulletedListSettings bulletedListSettings = new BulletedListSettings();
            if (data != null)
            {
                bulletedListSettings.CopyFrom(data);
                bulletedListSettings.SizeFactor = 100;

                // The Graphics state is saved and then restored in finally, so the high-quality
                // settings do not carry over into later drawing, even if drawing throws.
                GraphicsState st = g.Save();
                try
                {
                    UtilDrawing.SetHighQualityForGraphics(g);
                    TextBulletsHelper.DrawBulletImageAtCenter(g, boundary, bulletedListSettings, _fontSize);
                }
                finally
                {
                    g.Restore(st);
                }
            }
        }

        #endregion
    }
}
