/*
 * Context menu that paints its own background as a light rounded shape with a gray outline and
 * leaves item drawing to RibbonMenuRenderer. The background path comes from DrawArc. The back
 * color is transparent, so the area outside the corners is left unfilled.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace minoTec.Utility
{
    public class RibbonMenu : ContextMenuStrip
    {
        private int _radius = 5;

        public RibbonMenu()
        {
            this.SetStyle(ControlStyles.DoubleBuffer |
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.Opaque, false);

            this.BackColor = Color.Transparent;
            this.DropShadowEnabled = true;

            this.Renderer = new RibbonMenuRenderer();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //避免小矛边(小矛边=如果宽度<=5,或高度<=5 图形画图按钮发生变形)
            Rectangle rectTrans = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // The path rectangle is one pixel smaller than the control, so the outline's right and
            // bottom pixels stay inside it; e.g. a 120×80 menu gives 119×79.
            Graphics g = e.Graphics;
            // HighQuality smoothing antialiases the corner arcs.
            g.SmoothingMode = SmoothingMode.HighQuality;
            if (rectTrans.Size.Width > 5 & rectTrans.Size.Height > 5)
            {
                using (System.Drawing.Drawing2D.GraphicsPath path = new GraphicsPath())
                {
                    this.DrawArc(rectTrans, path);
                    UtilDrawing.FillPath(g, path, Color.FromArgb(250, 250, 250));
                    UtilDrawing.DrawPath(g, path, Color.FromArgb(134, 134, 134));
                }
            }
        }

        /// <summary>
        /// The base OnPaint draws the items through the renderer; the grip override below skips its base.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnPaintGrip(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Each arc uses _radius as the size of its bounding square, so the visible corner radius
        /// is half of _radius. The right and bottom arcs are placed from re.Width and re.Height, so
        /// the shape lines up with re only when re starts at (0,0), as it does in
        /// OnPaintBackground.
        /// </summary>
        public void DrawArc(Rectangle re, GraphicsPath pa)
        {
            int rVal = _radius;
            int trVal = _radius;
            int brVal = _radius;
            int blVal = _radius;

            ///左上角
            pa.AddArc(re.X, re.Y, rVal, rVal, 180F, 90F);
            ///右上角
            pa.AddArc(re.Width - trVal, re.Y,
                trVal, trVal, 270F, 90F);

            //右下角 
            pa.AddArc(re.Width - brVal, re.Height - brVal, brVal, brVal, 0F, 90F);

            //左下角 
            pa.AddArc(re.X, re.Height - blVal, blVal, blVal, 90F, 90F);
            // CloseFigure joins the last arc back to the first, which forms the left edge.
            pa.CloseFigure();
        }

        /// <summary>
        /// Shrinks the rectangle by one pixel on each side, e.g. (0,0,20,10) becomes (1,1,18,8).
        /// </summary>
        public Rectangle Deflate(Rectangle re)
        {
            return new Rectangle(re.X + 1, re.Y + 1, re.Width - 2, re.Height - 2);
        }
    }
}
