/*
 * A panel that paints itself as a filled rounded rectangle with a border and clips its window
 * region to a rounded outline. UpdateControlRegion builds that region with
 * UtilDrawing.DrawRoundRectOnPath when the control is created and on every resize. OnPaint calls
 * DrawOn at the origin, which fills inside the same kind of rounded path and then strokes the
 * border. Paint errors are logged rather than thrown. Because DrawOn is public and takes an
 * offset, the panel's look can also be drawn onto another Graphics.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace minoTec.Utility {
    public class RoundConerPanel : Panel {
        Color _crBorder = Color.DarkGray;
        Color _crPanel = Color.FromArgb(70, 207, 84);
        int _radius = 4;
        public Color PanelColor {
            get { return _crPanel; }
            set { _crPanel = value; }
        }
        public Color BorderColor {
            get { return _crBorder; }
            set { _crBorder = value; }
        }
        public int Radius {
            get { return _radius; }
            set { _radius = value; }
        }
        public RoundConerPanel() {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.Transparent; 
        }
        protected override void OnCreateControl() {
            base.OnCreateControl();
            UpdateControlRegion();
        }

        protected override void OnPaint(PaintEventArgs e) {
            try {
                // Exceptions are logged here so that a failed draw does not escape the paint
                // message.
                DrawOn(e.Graphics, 0, 0);
            } catch ( Exception ex ) {
                LogHelper.LogError(ex);
            }
        }

        protected override void OnResize(EventArgs e) {
            // The region is rebuilt before base.OnResize raises the Resize event.
            UpdateControlRegion();
            base.OnResize(e);
        }

        public void DrawOn(Graphics g, int x, int y) {
            UtilDrawing.SetHighQualityForGraphics(g);
            using ( GraphicsPath path = new GraphicsPath() ) {
                // Width-1 and Height-1 keep the one-pixel border stroke inside the client area,
                // whose last column and row are at Width-1 and Height-1.
                Rectangle rect = new Rectangle(new Point(x, y), new Size(this.Width - 1, this.Height - 1));
                UtilDrawing.DrawRoundRectOnPath(path, rect, _radius);
                // Clipping to the path makes the plain rectangle fill come out with rounded
                // corners. The clip is reset before the border is drawn so that the stroke is not
                // cut.
                g.SetClip(path);
                UtilDrawing.FillRectangle(g, rect, _crPanel);
                g.ResetClip();
                UtilDrawing.DrawPath(g, path, _crBorder);
            }
        }

        private void UpdateControlRegion() {
            // The region path starts at (-1,-1) and grows by _radius in each direction. For
            // example, a 100x50 panel with radius 4 gets a 104x54 path from (-1,-1).
            Rectangle corRect = new Rectangle(new Point(-1, -1), new Size(this.Width + _radius, this.Height + _radius));
            Size size = this.Size;
            using ( GraphicsPath path = new GraphicsPath() ) {
                UtilDrawing.DrawRoundRectOnPath(path, corRect, _radius);
                this.Region = new Region(path);
            }
        }

    }
}
