/*
 * Previews a pen line join in a PictureBox. Init hooks the box's Paint event; ShowLineJoin stores
 * the join and repaints at once, and each paint draws a V of three points with a 9 pixel black pen
 * using that join so the corner at the apex shows its shape. Init must have been given a
 * PictureBox before ShowLineJoin is called.
 */
using System;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class LineJoinPreviewer
    {
        PictureBox _picBox;
        LineJoin _lineJoin = LineJoin.Round;
        Color _joinPreviewDrawColor = Color.Black;
        float _joinPreviewDrawWidth = 9;

        public void Init(PictureBox picBox)
        {
            _picBox = picBox;
            if (_picBox != null)
            {
                _picBox.Paint += OnPaint;
            }
        }

        #region functions
        public void ShowLineJoin(LineJoin lineJoin)
        {
            _lineJoin = lineJoin;
            // Refresh repaints straight away rather than waiting for a later paint.
            _picBox.Refresh();
        }
        #endregion functions

        void ShowLineJoin(Graphics g, Rectangle r)
        {
            using (Pen pen = new Pen(_joinPreviewDrawColor, _joinPreviewDrawWidth))
            {
                pen.LineJoin = _lineJoin;

                // For a 40 by 30 box at the origin the points are (8,24), (20,8) and (32,24); the
                // insets keep the wide pen inside the box.
                Point[] pts = new Point[]
                {
                    new Point(r.Left + 8, r.Bottom - 6),
                    new Point(r.Left + r.Width/2, r.Top + 8), 
                    new Point(r.Right -8, r.Bottom - 6),
                };

                g.DrawLines(pen, pts);                 
            }
        }

        #region events
        void OnPaint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                UtilDrawing.SetHighQualityForGraphics(g);
                // Drawing uses the client rectangle, so a partial repaint lays out the V relative to
                // the whole box, not to the repainted region.
                ShowLineJoin(e.Graphics, _picBox.ClientRectangle);
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }
        #endregion events
    }
}
