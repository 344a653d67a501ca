/*
 * Edits a DashPattern visually as a horizontal strip of fixed-size boxes under a tick ruler. Each
 * interval of the pattern covers as many boxes as its length, and intervals alternate between the
 * solid and void colors. The paint handler draws the ruler, the strip and a border; StartBoxIndex
 * scrolls the view. When IsEnabled is true, pressing on the last box of an interval starts a drag
 * that resizes it as the mouse moves, raising TransientDataChanged on each change. Releasing the
 * button raises DataChanged. The three mouse handlers share _intervalBeingDragged as the drag
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Controls
{
    public partial class UCLineDash : UserControl
    {
        //===============================================================
        /// <summary>
        /// <para>Define</para>
        /// </summary>
        private const int BOX_SIZE = 10;
        /// <summary>
        /// Ticks occupy a band of this height directly above the strip; DrawRuler and CalcDashBox
        /// both center the combined BOX_SIZE + RULER_HEIGHT band vertically.
        /// </summary>
        private const int RULER_HEIGHT = 10;
        /// <summary>
        /// Left inset of the first tick and first box; GetBoxIndex subtracts it before dividing by
        /// BOX_SIZE.
        /// </summary>
        private const int MARGIN = 2;


        //===============================================================
        /// <summary>
        /// <para>Member Variables</para>
        /// </summary>

        private DashPattern _data;
        /// <summary>
        /// Index of the interval being resized, or -1 when no drag is active; set on mouse down and
        /// cleared on mouse up.
        /// </summary>
        private int _intervalBeingDragged = -1;
        /// <summary>
        /// Pattern-absolute index of the leftmost box drawn, so patterns longer than the view can
        /// be scrolled.
        /// </summary>
        private int _startBox = 0;
        /// <summary>
        /// Stays 40 until UpdateBoxNumInView is called; nothing in this control recalculates it
        /// when the control is resized.
        /// </summary>
        private int _boxNumInView = 40;
        private Color _crLine = Color.DarkGray;
        /// <summary>
        /// Separate from Control.Enabled and false by default, so the mouse handlers ignore input
        /// until IsEnabled is set.
        /// </summary>
        private bool _enabled = false;
        private Color _crSolid = Color.Black;
        private Color _crVoid = Color.White;


        //===============================================================
        /// <summary>
        /// <para>Events</para>
        /// </summary>
        /// 
        public EventHandler DataChanged;

        /// <summary>
        /// Raised on every length change during a drag, whereas DataChanged is raised once when the
        /// button is released.
        /// </summary>
        public EventHandler TransientDataChanged;

        //===============================================================
        /// <summary>
        /// <para>Properties</para>
        /// </summary>
        public bool IsDragging { get { return _intervalBeingDragged >= 0 && _enabled; } }
        /// <summary>
        /// The IntervalNum and Pattern setters compare the value read back from _data, not the
        /// value passed in, and repaint only if that value changed.
        /// </summary>
        public int IntervalNum { get { return _data.IntervalNum; } set { int oldValue = _data.IntervalNum; _data.IntervalNum = value; if (oldValue != _data.IntervalNum) { this.Refresh(); } } }
        public string Pattern { get { return _data.Pattern; } set { string oldValue = _data.Pattern; _data.Pattern = value; if (oldValue != _data.Pattern) { this.Refresh(); } } }
        public int BoxNumbersInView { get { return _boxNumInView; } }
        public int DashTotalLength { get { return _data.TotalLen; } }
        public bool IsEnabled { get { return _enabled; } set { _enabled = value; } }
        public Color SolidColor { get { return _crSolid; } set { _crSolid = value; } }
        public Color VoidColor { get { return _crVoid; } set { _crVoid = value; } }
        /// <summary>
        /// Unlike the other setters, this one always repaints, even when the index is unchanged.
        /// </summary>
        public int StartBoxIndex { get { return _startBox; } set { _startBox = value; this.Refresh(); } }

        //===============================================================
        /// <summary>
        /// <para>Constructor Functions</para>
        /// </summary>
        public UCLineDash()
        {
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            // _data is created here so every property getter has an instance to read.
            _data = new DashPattern();
            _data.Pattern = "";
        }

        //===============================================================
        /// <summary>
        /// <para>Public Methods</para>
        /// </summary>


        public void UpdateBoxNumInView()
        {
            // For a 300-pixel-wide control, (300 - 4) / 10 gives 29 whole boxes; a partial box at
            // the right is dropped.
            _boxNumInView = (this.Width - (MARGIN * 2)) / BOX_SIZE;

            this.Refresh();
        }

        /// <summary>
        /// Draw a ruler.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawRuler(Graphics g, Rectangle r)
        {
            int x = r.Left + MARGIN;
            // At the designer height of 42, y is (42 - 20) / 2 = 11, d is 16 and d2 is 21. Short
            // ticks run from 16 to 21, and every fifth absolute box gets a tall tick from 11. d2
            // equals the strip top computed in CalcDashBox.
            int y = r.Top + ((r.Height - BOX_SIZE - RULER_HEIGHT) / 2);
            int d = y + RULER_HEIGHT - (RULER_HEIGHT / 2);
            int d2 = d + (RULER_HEIGHT / 2);

            using (Pen p = new Pen(_crLine, 1))
            {
                // The loop runs _boxNumInView + 1 times so both edges of every visible box get a
                // tick. Adding _startBox keeps the tall ticks tied to the pattern position while
                // scrolling.
                for (int i = 0; i <= _boxNumInView; i++)
                {
                    int iii = (i + _startBox) % 5 == 0 ? y : d;
                    g.DrawLine(p, x, iii, x, d2);

                    x += BOX_SIZE;
                }
            }
        }

        /// <summary>
        /// Draw squares.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawBoxes(Graphics g, Rectangle r)
        {
            using (Pen p = new Pen(_crLine, 1))
            {
                using (SolidBrush b = new SolidBrush(Color.White))
                {


                    // The whole strip is first filled with BackColor and outlined, so view
                    // positions past the end of the pattern appear empty.
                    Rectangle rDash = this.CalcDashBox(r);

                    b.Color = this.BackColor;
                    g.FillRectangle(b, rDash);
                    g.DrawRectangle(p, rDash);

                    // get the number of intervals.
                    int intervalNum = _data.IntervalNum;

                    // Moving down one pixel and shrinking by one keeps the interval fills from
                    // covering the strip's top border.
                    rDash.Y = rDash.Y+1;
                    rDash.Height = rDash.Height-1;

                    int intervalIndex = -1;
                    int intervalPos = -1;
                    int dBoxDraw = 0;

                    // Turns _startBox into the interval containing it and the offset inside that
                    // interval; a negative result in either leaves the strip empty.
                    _data.FromPosToIntervalIndex(_startBox, ref intervalIndex, ref intervalPos);

                    if (intervalIndex < 0 || intervalPos < 0)
                    {
                        return;
                    }

                    // Each pass draws one interval. It is clipped at its start by the offset,
                    // which applies only to the first interval since intervalPos is then zeroed,
                    // and at its end by the boxes left in view. For intervals 3 and 2, offset 1
                    // and a 4-box view, interval 0 draws 2 boxes and interval 1 draws 2.
                    while (intervalIndex < intervalNum && dBoxDraw < _boxNumInView)
                    {
                        int dBoxOrg = _data[intervalIndex];
                        int dBoxInView = dBoxOrg - intervalPos;

                        intervalPos = 0;

                        // check;
                        if (dBoxInView + dBoxDraw >= _boxNumInView)
                        {
                            dBoxInView = _boxNumInView - dBoxDraw;
                        }

                        int nWidth = BOX_SIZE * dBoxInView;
                        rDash.Width = nWidth;

                        // determine the color.
                        if (intervalIndex % 2 == 0)
                        {
                            // Even-index intervals use the solid color and odd ones the void
                            // color; the divider pen switches color to contrast with each fill.
                            b.Color = _crSolid;
                            p.Color = Color.LightGray;
                        }
                        else
                        {
                            b.Color = _crVoid;
                            p.Color = Color.DarkGray;
                        }

                        // draw
                        g.FillRectangle(b, rDash);

                        // draw internal lines.
                        for (int i = rDash.Left + BOX_SIZE; i < rDash.Right; i += BOX_SIZE)
                        {
                            // Dividers start at the interval's second box, so a boundary between
                            // intervals shows only as a change of fill; each divider stops two
                            // pixels short of BOX_SIZE.
                            g.DrawLine(p, i, rDash.Y, i, rDash.Y + BOX_SIZE - 2);
                        }

                        rDash.X += nWidth;
                        intervalIndex++;
                        dBoxDraw += dBoxInView;
                    }


                }
            }
        }

        /// <summary>
        /// Draw borders.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawBorder(Graphics g, Rectangle r)
        {
            using (Pen p = new Pen(_crLine))
            {
                g.DrawRectangle(p, r.Left, r.Top, r.Width, r.Height);
            }
        }

        //===============================================================
        /// <summary>
        /// <para>Private Functions</para>
        /// </summary>
        /// 
        /// <param name="rDrawArea"> The drawing area in client coordinate.</param>
        private Rectangle CalcDashBox(Rectangle rDrawArea)
        {
            Rectangle r = new Rectangle(0, 0, 0, 0);

            // The strip starts at the first tick's x, and its top lies BOX_SIZE below the band
            // top, where the ticks end because both constants are 10. Its width always covers
            // _boxNumInView boxes, whatever the pattern length.
            int x = rDrawArea.Left + MARGIN;
            int y = rDrawArea.Top + ((rDrawArea.Height - BOX_SIZE - RULER_HEIGHT) / 2) + BOX_SIZE;

            r.X = x;
            r.Y = y;
            r.Width = _boxNumInView * BOX_SIZE;
            r.Height = BOX_SIZE;

            return r;
        }

        /// <summary>
        /// Get the index of dash box according to the client x coordinate.
        /// </summary>
        /// <param name="xPos"></param>
        /// <returns> -1 represents not found. </returns>
        private int GetBoxIndex(int xPos)
        {
            int nIndex = -1;

            // Integer division truncates toward zero, so x = 57 gives 55 / 10 = 5, which becomes
            // box 10 when _startBox is 5; x values 0 and 1 also give 0.
            nIndex = (xPos - MARGIN) / BOX_SIZE;

            if (nIndex < 0 || nIndex >= _boxNumInView)
            {
                return -1;
            }
            else
            {
                return nIndex + _startBox;
            }
        }

        /// <summary>
        /// Determine whether pos x is on the last box of an interval.
        /// </summary>
        /// <param name="x">x coordinate in client.</param>
        /// <returns></returns>
        private bool IsMouseOnLastBox(int x)
        {
            int nIndex = -1;
            int nLoc = -1;

            int dBoxIndex = GetBoxIndex(x);

            _data.FromPosToIntervalIndex(dBoxIndex, ref nIndex, ref nLoc);

            if (nIndex < 0 && nLoc < 0)
            {
                return false;
            }

            // True only when the offset equals the interval length minus one; for an interval of
            // length 3 that is offset 2.
            return (nLoc == _data[nIndex] - 1);
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        //===============================================================
        /// <summary>
        /// <para>Event Handlers</para>
        /// </summary>

        private void UCLineDash_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                Rectangle r = new Rectangle(0, 0, 0, 0);

                // The ruler and boxes are laid out over the full control size, starting at the
                // origin.
                r.Width = this.Width;
                r.Height = this.Height;
                this.DrawRuler(g, r);
                this.DrawBoxes(g, r);

                r.X = this.ClientRectangle.Left;
                r.Y = this.ClientRectangle.Top;
                // One is subtracted because DrawRectangle paints one pixel past the given width
                // and height, which would fall outside the client area.
                r.Width = this.ClientRectangle.Width - 1;
                r.Height = this.ClientRectangle.Height - 1;
                this.DrawBorder(g, r);
            }
            catch (Exception ex)
            {
                // Paint errors are only logged, whereas the mouse handlers show them.
                LogHelper.LogError(ex);
            }
        }

        private void UCLineDash_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (_enabled)
                {
                    // DataChanged is raised on every button release while enabled, whether or not
                    // a drag took place.
                    _intervalBeingDragged = -1;
                    this.Capture = false;
                    this.Refresh();

                    // Event
                    FireEvent_DataChanged();
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        private void UCLineDash_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int nIndex = -1;
                int nPos = -1;

                if (_enabled)
                {
                    int dBoxIndex = GetBoxIndex(e.X);

                    _data.FromPosToIntervalIndex(dBoxIndex, ref nIndex, ref nPos);

                    if (nIndex >= 0 || nPos >= 0)
                    {
                        // determine whether is on the edge.
                        if (nPos == _data[nIndex] - 1)
                        {
                            // Only a press on the last box of an interval starts a drag. Capturing
                            // the mouse keeps MouseMove and MouseUp coming to this control after
                            // the pointer leaves it.
                            _intervalBeingDragged = nIndex;
                            this.Capture = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }


        private void UCLineDash_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (!_enabled)
                {
                    return;
                }

                if (this.IsDragging)
                {
                    this.Cursor = Cursors.Hand;
                    int pos = _data.GetDashStartPos(_intervalBeingDragged);
                    // The new length runs from the interval's first box to the box under the
                    // pointer, inclusive: an interval starting at box 4 dragged over box 7 becomes
                    // 4 long.
                    int newValue = (GetBoxIndex(e.X) - pos) + 1;

                    // Lengths of zero or less are ignored. This includes the off-strip -1 from
                    // GetBoxIndex whenever the interval starts at a non-negative box. An unchanged
                    // length skips the repaint and the event.
                    if (newValue <= 0 || newValue == _data[_intervalBeingDragged])
                    {
                        return;
                    }

                    _data[_intervalBeingDragged] = newValue;
                    this.Refresh();

                    FireEvent_TransientDataChanged();
                }
                else // not dragging.
                {
                    // Without a drag, the hand cursor only marks boxes where a drag can start.
                    if (IsMouseOnLastBox(e.X))
                    {
                        this.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                    }
                }

            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }

        }


    }
}
