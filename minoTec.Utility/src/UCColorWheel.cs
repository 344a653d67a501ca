/*
 * Shows a colour wheel and edits the hue and saturation of one HSV colour. A full-value wheel
 * bitmap is built pixel by pixel and cached. OnPaint rebuilds it whenever the client size changes,
 * then darkens it by the current value and marks the current point. A left press or a drag maps
 * the mouse point through PointToHueSaturation, stores the new hue and saturation, repaints and
 * raises DataChanged. HueSaturationToPoint is the inverse mapping and is used to place the marker.
 * The value is changed only through SetCurrentColor.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// HSV colour wheel: the angle around the centre gives the hue, the distance from the centre
    /// the saturation; the value of the current colour is kept. Clicking or dragging on the wheel
    /// sets hue and saturation and raises DataChanged.
    /// </summary>
    public class UCColorWheel : UserControl
    {
        private HSVColor _crCurrent = new HSVColor(0, 0, 255);
        private bool _needDrawSelectionCircle = true;
        /// <summary>
        /// Set by a left press and cleared by the release of any button; while it is set, each
        /// mouse move picks a colour.
        /// </summary>
        private bool _dragging;

        /// <summary>
        /// The wheel at full value, rebuilt when the size changes.
        /// </summary>
        private Bitmap _bmpWheel;

        public event EventHandler DataChanged;

        public UCColorWheel()
        {
            // ResizeRedraw repaints on resize, which is where a size change makes OnPaint rebuild
            // the bitmap; double buffering avoids flicker while dragging.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Whether a small circle marks the current colour on the wheel.
        /// </summary>
        public bool NeedDrawSelectionCircle
        {
            get { return _needDrawSelectionCircle; }
            set { _needDrawSelectionCircle = value; Invalidate(); }
        }

        /// <summary>
        /// Repaints but raises no DataChanged; only mouse picks raise it.
        /// </summary>
        public void SetCurrentColor(HSVColor cr)
        {
            _crCurrent = cr;
            Invalidate();
        }

        public void GetCurrentColor(ref HSVColor cr)
        {
            cr = _crCurrent;
        }

        #region Geometry

        private int WheelRadius
        {
            // Half the smaller side less a 4 pixel border, at least 1; a 200 by 150 client gives
            // 150 / 2 - 4 = 71.
            get { return Math.Max(1, Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 2 - 4); }
        }

        private Point WheelCenter
        {
            // Integer halves: a 200 by 150 client gives (100, 75).
            get { return new Point(this.ClientSize.Width / 2, this.ClientSize.Height / 2); }
        }

        /// <summary>
        /// Hue and saturation (0-255) of a point; a point outside the wheel gets full saturation.
        /// </summary>
        private void PointToHueSaturation(int x, int y, out byte hue, out byte saturation)
        {
            Point c = WheelCenter;
            double dx = x - c.X;
            // Screen y grows downward, so it is flipped to make angles run counterclockwise from
            // the right.
            double dy = c.Y - y;
            double angle = Math.Atan2(dy, dx) * 180.0 / Math.PI;
            // Atan2 returns -180 to 180 degrees; negative angles are moved into 0 to 360.
            if (angle < 0)
            {
                angle += 360.0;
            }
            double distance = Math.Sqrt(dx * dx + dy * dy) / WheelRadius;
            // Degrees are scaled to 0-255; with the client above, the point (100, 39) gives 90
            // degrees, so 63.75 rounds to hue 64, and 36 / 71 of the radius gives 0.507 * 255,
            // which rounds to saturation 129.
            hue = (byte)Math.Min(255, (int)Math.Round(angle * 255.0 / 360.0));
            saturation = (byte)Math.Min(255, (int)Math.Round(Math.Min(1.0, distance) * 255.0));
        }

        private Point HueSaturationToPoint(byte hue, byte saturation)
        {
            Point c = WheelCenter;
            // Hue 0-255 spans the full circle, and y is subtracted for the flipped axis; hue 64
            // and saturation 255 give about 90.4 degrees and the point (100, 4).
            double angle = hue * 2.0 * Math.PI / 255.0;
            double distance = saturation / 255.0 * WheelRadius;
            return new Point((int)Math.Round(c.X + distance * Math.Cos(angle)),
                (int)Math.Round(c.Y - distance * Math.Sin(angle)));
        }

        #endregion

        #region Painting

        private void CreateWheelBitmap()
        {
            // The old bitmap is disposed before a new one replaces it.
            if (_bmpWheel != null)
            {
                _bmpWheel.Dispose();
                _bmpWheel = null;
            }
            int w = this.ClientSize.Width;
            int h = this.ClientSize.Height;
            // With an empty client area no bitmap exists, and OnPaint draws only the background.
            if (w <= 0 || h <= 0)
            {
                return;
            }

            _bmpWheel = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            int radius = WheelRadius;
            Point c = WheelCenter;
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    double dx = x - c.X;
                    double dy = y - c.Y;
                    // Pixels outside the circle are skipped and stay transparent in the new ARGB
                    // bitmap, so the cleared background shows around the wheel.
                    if (dx * dx + dy * dy > (double)radius * radius)
                    {
                        continue;
                    }
                    byte hue;
                    byte saturation;
                    PointToHueSaturation(x, y, out hue, out saturation);
                    byte r, g, b;
                    // The bitmap is built at full value; OnPaint applies the current value as an
                    // overlay.
                    ColorConverter.HSV2RGB(hue, saturation, 255, out r, out g, out b);
                    _bmpWheel.SetPixel(x, y, Color.FromArgb(r, g, b));
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                g.Clear(this.BackColor);
                // The bitmap is rebuilt when it is missing or its size no longer matches the
                // client area.
                if (_bmpWheel == null || _bmpWheel.Width != this.ClientSize.Width || _bmpWheel.Height != this.ClientSize.Height)
                {
                    CreateWheelBitmap();
                }
                if (_bmpWheel == null)
                {
                    return;
                }

                g.DrawImage(_bmpWheel, 0, 0);

                // A lower value darkens the whole wheel.
                int alpha = 255 - _crCurrent.Value;
                // The overlay's alpha is 255 minus the value: value 255 adds nothing, and value 55
                // lays black at alpha 200.
                if (alpha > 0)
                {
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(alpha, Color.Black)))
                    {
                        Point c = WheelCenter;
                        int radius = WheelRadius;
                        // Antialiasing stays on for the marker circle drawn after it.
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.FillEllipse(br, c.X - radius, c.Y - radius, radius * 2, radius * 2);
                    }
                }

                if (_needDrawSelectionCircle)
                {
                    Point pt = HueSaturationToPoint(_crCurrent.Hue, _crCurrent.Saturation);
                    // The marker is black on a wheel brighter than value 128 and white on a darker
                    // one.
                    Color cr = _crCurrent.Value > 128 ? Color.Black : Color.White;
                    using (Pen pen = new Pen(cr))
                    {
                        // An 8 pixel circle is centred on the colour's point.
                        g.DrawEllipse(pen, pt.X - 4, pt.Y - 4, 8, 8);
                    }
                }
            }
            catch (Exception ex)
            {
                // Painting errors are only logged, with no message shown.
                LogHelper.LogError(ex);
            }
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button starts a pick or a drag.
            if (e.Button == MouseButtons.Left)
            {
                _dragging = true;
                PickAt(e.X, e.Y);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragging)
            {
                // A point outside the wheel still picks the hue at that angle, at full saturation.
                PickAt(e.X, e.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragging = false;
        }

        private void PickAt(int x, int y)
        {
            byte hue;
            byte saturation;
            PointToHueSaturation(x, y, out hue, out saturation);
            // A move that maps to the same hue and saturation neither repaints nor raises
            // DataChanged.
            if (hue == _crCurrent.Hue && saturation == _crCurrent.Saturation)
            {
                return;
            }
            // Value is left as it was; only hue and saturation come from the wheel.
            _crCurrent.Hue = hue;
            _crCurrent.Saturation = saturation;
            Invalidate();
            FireEvent_DataChanged();
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The cached wheel bitmap is released with the control.
            if (disposing && _bmpWheel != null)
            {
                _bmpWheel.Dispose();
                _bmpWheel = null;
            }
            base.Dispose(disposing);
        }
    }
}
