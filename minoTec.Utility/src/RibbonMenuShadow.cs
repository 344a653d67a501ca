/*
 * A borderless form that clips itself to a rounded rectangle and paints a smaller rounded shape
 * inside it. Each paint rebuilds the form's Region from its current size through DrawArc. It then
 * fills a fixed 110x110 rounded shape at (10,10) with a nearly transparent color and outlines it
 * in red.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace minoTec.Utility {
    public class RibbonMenuShadow : Form {
        /// <summary>
        /// Passed to AddArc as the width and height of each corner's bounding box, so 8 gives
        /// corners with a 4-pixel radius.
        /// </summary>
        int _radius = 8;
        public RibbonMenuShadow() {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);
            this.TransparencyKey = Color.Fuchsia;
            this.Padding = new Padding(1);
            this.FormBorderStyle = FormBorderStyle.None;

        }
        protected override void OnPaint(PaintEventArgs e) {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.Default;
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            using ( GraphicsPath path = new GraphicsPath() ) {
                // The Region is reset on every paint, and ResizeRedraw forces a paint after each
                // resize, so the clip follows the form's current size.
                DrawArc(r, path);
                this.Region = new Region(path);
            }
            Rectangle rCenter = new Rectangle(10, 10, 110, 110);
            using ( GraphicsPath path = new GraphicsPath() ) {
                DrawArc(rCenter, path);
                UtilDrawing.FillPath(g, path, Color.FromArgb(10, 10, 10, 10));
                UtilDrawing.DrawPath(g, path, Color.Red);
            }
        }

        /// <summary>
        /// Adds four 90-degree corner arcs clockwise from the top-left and closes the figure, which
        /// joins them with straight edges. The right and bottom arcs are placed from re.Width and
        /// re.Height alone: for a 200x100 rectangle at (0,0), the top-right arc box starts at
        /// x=192.
        /// </summary>
        public void DrawArc(Rectangle re, GraphicsPath pa) {
            int radius1 = _radius;
            int radius2 = _radius;
            int radius3 = _radius;
            int radius4 = _radius;
            pa.AddArc(re.X, re.Y, radius1, radius1, 180, 90);
            pa.AddArc(re.Width - radius2, re.Y, radius2, radius2, 270, 90);
            pa.AddArc(re.Width - radius3, re.Height - radius3, radius3, radius3, 360, 90);
            pa.AddArc(re.X, re.Height - radius4, radius4, radius4, 90, 90);
            pa.CloseFigure();
        }

    }
}
