/*
 * Fills the part of a canvas rectangle that falls inside the view, which starts at the origin,
 * with a solid colour. When the colour is fully transparent, it uses the shared checkerboard
 * texture instead.
 */
using System.Drawing;

namespace minoTec.Utility
{
    public class CanvasDrawer
    {
        #region Public static methods
        public static void FillCanvas(Graphics g, Color cr, RectangleF rCanvas, Size szView)
        {
            RectangleF rView = new RectangleF(0, 0, szView.Width, szView.Height);
            if (!rCanvas.IntersectsWith(rView))
                return;
            
            // Keeps only the visible part: a canvas at (-10,-10) sized 50x50 in a 30x30 view
            // becomes (0,0,30,30).
            rCanvas.Intersect(rView);
                
            if (cr.A == 0)
            {
                // The bitmap belongs to the provider singleton and is not disposed here.
                Bitmap bmpCheckerboard = CheckerboardProvider.GetInstance().Bitmap;
                UtilDrawing.FillRectangleWithTexture(g, rCanvas, bmpCheckerboard);
            }
            else
            {
                using (Brush br = new SolidBrush(cr))
                {
                    g.FillRectangle(br, rCanvas);
                }
            }
        }
        #endregion
    }
}
