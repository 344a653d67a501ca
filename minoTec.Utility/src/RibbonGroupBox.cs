/*
 * Panel that paints itself as a box with a colored title bar across its top and the title text
 * drawn on that bar, with optional rounded corners that clip the fill. Painting reads the property
 * fields on every repaint. The window region is recomputed on creation and on each resize, but
 * only while BorderStyle is FixedSingle, which the constructor turns off.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace minoTec.Utility
{
    public class RibbonGroupBox : Panel
    {
        /// <summary>
        /// None of the property setters below call Invalidate, so a new title, color or size
        /// appears only on the next repaint.
        /// </summary>
        private string _strText = string.Empty;
        private Color _crBorder = Color.DarkGray;
        private Color _crTitleBar = Color.FromArgb(70, 207, 84);
        private Color _crTitle = Color.Black;
        private int _radius = 4;

        private int _heightTitleBar = 18;
        private int _titleXPos = 5;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _strText; }
            set { _strText = value; }
        }

        /// <summary>
        /// 标题栏颜色
        /// </summary>
        public Color TitleBarColor
        {
            get { return _crTitleBar; }
            set { _crTitleBar = value; }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get { return _crBorder; }
            set { _crBorder = value; }
        }

        /// <summary>
        /// 标题颜色
        /// </summary>
        public Color TitleColor
        {
            get { return _crTitle; }
            set { _crTitle = value; }
        }

        /// <summary>
        /// 角半径
        /// </summary>
        public int Radius
        {
            get { return _radius; }
            set { _radius = value; }
        }

        /// <summary>
        /// 标题栏高度
        /// </summary>
        public int TitleBarHeight
        {
            get { return _heightTitleBar; }
            set { _heightTitleBar = value; }
        }

        /// <summary>
        /// 标题X坐标位置
        /// </summary>
        public int TitlePositionX
        {
            get { return _titleXPos; }
            set { _titleXPos = value; }
        }

        public RibbonGroupBox()
        {
            // UserPaint hands all drawing to OnPaint, and SupportsTransparentBackColor is what
            // allows the transparent BackColor set below.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.Opaque, false);

            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.Transparent;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateControlRegion();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // A Radius of zero or less skips clipping and outlines a plain rectangle.
            bool isRoundRectangle = (Radius > 0);
            using (GraphicsPath roundRect = new GraphicsPath())
            {
                Rectangle rectBorder = new Rectangle(new Point(0, 0), new Size(Width, Height));
                Rectangle rectTitleBar = new Rectangle(0, 0, Width, _heightTitleBar);
                if (isRoundRectangle)
                {
                    UtilDrawing.DrawRoundRectOnPath(roundRect, rectBorder, _radius);
                    // Clipping to the rounded path keeps both fills and the title text inside the
                    // corners.
                    g.SetClip(roundRect);
                }
                else roundRect.AddRectangle(rectBorder);

                UtilDrawing.FillRectangle(g, rectBorder, BackColor);
                UtilDrawing.FillRectangle(g, rectTitleBar, _crTitleBar);

                // The text is centered vertically on half the bar height, e.g. y = 9 for the
                // default 18, and starts at x = TitlePositionX.
                UtilDrawing.DrawTextCenterAtY(g, _strText, _titleXPos, _heightTitleBar / 2, _crTitle, Font);

                // The clip is reset before the border is drawn, so the same path does not cut into
                // the outline stroke.
                if (isRoundRectangle) g.ResetClip();

                if (BorderStyle == BorderStyle.FixedSingle) UtilDrawing.DrawPath(g, roundRect, _crBorder);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            UpdateControlRegion();
            base.OnResize(e);
        }

        private void UpdateControlRegion()
        {
            if (BorderStyle == BorderStyle.FixedSingle)
            {
                // The path rectangle starts at (-1,-1) and is enlarged by the radius, e.g. 100×50
                // with radius 4 gives (-1,-1,104,54), so its right and bottom edges lie outside
                // the control.
                Rectangle rectBorder = new Rectangle(new Point(-1, -1), new Size(Width + _radius, Height + _radius));
                using (GraphicsPath roundPath = new GraphicsPath())
                {
                    UtilDrawing.DrawRoundRectOnPath(roundPath, rectBorder, _radius);
                    // Each call assigns a new Region; the path is disposed once the Region has
                    // been built from it.
                    this.Region = new Region(roundPath);
                }
            }
        }
    }
}
