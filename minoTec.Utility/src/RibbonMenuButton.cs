using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Utility
{
    /// <summary>
    /// Ribbon style button. It paints a rounded base, its image, its title and a drop-down arrow
    /// in the colours of its state (base, mouse on, pressed). A click on the button raises Click;
    /// when a DropDownControl (or else a ContextMenuStrip) is set, a click drops it down instead,
    /// or, for a split button, only a click on the arrow part does.
    /// </summary>
    public class RibbonMenuButton : Button
    {
        #region Enumerations

        /// <summary>
        /// Direction of the drop-down arrow, None draws no arrow.
        /// </summary>
        public enum EArrow
        {
            None,
            Right,
            Down,
        }

        /// <summary>
        /// Place of the button in a group of adjacent buttons; only the outer corners of a group
        /// are rounded. None is a button standing alone.
        /// </summary>
        public enum EGroupPos
        {
            None,
            Left,
            Middle,
            Right,
            Top,
            Bottom,
        }

        /// <summary>
        /// Where the image sits; the title takes the space left beside it.
        /// </summary>
        public enum EImageLocation
        {
            Left,
            Right,
            Top,
            Bottom,
            Center,
        }

        /// <summary>
        /// Yes paints the base in every state, No only while the mouse is on it or it is pressed.
        /// </summary>
        public enum EShowbase
        {
            Yes,
            No,
        }

        /// <summary>
        /// Yes splits the button into a main part, which clicks, and an arrow part
        /// SplitDistance wide, which drops down.
        /// </summary>
        public enum ESplitbutton
        {
            No,
            Yes,
        }

        #endregion

        #region Fields

        protected EArrow _arrow = EArrow.None;
        protected EGroupPos _groupPos = EGroupPos.None;
        protected EImageLocation _imageLocation = EImageLocation.Left;
        protected EShowbase _showBase = EShowbase.Yes;
        protected ESplitbutton _splitButton = ESplitbutton.No;

        protected Color _colorBase = Color.FromArgb(186, 209, 240);
        protected Color _colorBaseStroke = Color.FromArgb(152, 187, 213);
        protected Color _colorOn = Color.FromArgb(255, 214, 78);
        protected Color _colorOnStroke = Color.FromArgb(196, 177, 118);
        protected Color _colorPress = Color.FromArgb(255, 128, 0);
        protected Color _colorPressStroke = Color.FromArgb(128, 64, 0);

        protected int _radius = 6;
        protected int _fadingSpeed = 35;
        protected int _imageOffsetX = 2;
        protected int _imageOffsetY = 0;
        /// <summary>
        /// Largest image size; 0 in X or Y leaves that side uncapped.
        /// </summary>
        protected Point _maxImageSize = new Point(0, 0);
        /// <summary>
        /// Where the drop-down shows, relative to the button; (0, 0) shows it below the button.
        /// </summary>
        protected Point _menuPos = new Point(0, 0);
        protected int _splitDistance = 0;
        protected string _title = "";
        protected bool _keepPress = false;
        protected bool _isPressed = false;

        /// <summary>
        /// Image size last decided by DecideImageSize.
        /// </summary>
        protected int _imageWidth;
        protected int _imageHeight;

        protected ContextMenuStrip _dropDownControl;

        /// <summary>
        /// State the face is painted in; the mouse sets it, and SetFaceColor for buttons drawn on
        /// another surface.
        /// </summary>
        private ButtonStatus _faceStatus = ButtonStatus.Normal;
        private bool _mouseDown;
        private bool _droppedDown;
        private bool _suppressClick;

        /// <summary>
        /// Opacity (0-255) of the mouse-on colours, raised and lowered by FadingSpeed per tick.
        /// </summary>
        private int _fadeAlpha;
        private Timer _fadeTimer;

        #endregion

        public RibbonMenuButton()
        {
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;

            _fadeTimer = new Timer();
            _fadeTimer.Interval = 20;
            _fadeTimer.Tick += new EventHandler(OnFadeTimer_Tick);
        }

        #region Properties

        [DefaultValue(EArrow.None)]
        public EArrow Arrow
        {
            get { return _arrow; }
            set { _arrow = value; Invalidate(); }
        }

        [DefaultValue(EGroupPos.None)]
        public EGroupPos GroupPos
        {
            get { return _groupPos; }
            set { _groupPos = value; Invalidate(); }
        }

        [DefaultValue(EImageLocation.Left)]
        public EImageLocation ImageLocation
        {
            get { return _imageLocation; }
            set { _imageLocation = value; Invalidate(); }
        }

        [DefaultValue(EShowbase.Yes)]
        public EShowbase ShowBase
        {
            get { return _showBase; }
            set { _showBase = value; Invalidate(); }
        }

        [DefaultValue(ESplitbutton.No)]
        public ESplitbutton SplitButton
        {
            get { return _splitButton; }
            set { _splitButton = value; Invalidate(); }
        }

        public Color ColorBase
        {
            get { return _colorBase; }
            set { _colorBase = value; Invalidate(); }
        }

        public Color ColorBaseStroke
        {
            get { return _colorBaseStroke; }
            set { _colorBaseStroke = value; Invalidate(); }
        }

        public Color ColorOn
        {
            get { return _colorOn; }
            set { _colorOn = value; Invalidate(); }
        }

        public Color ColorOnStroke
        {
            get { return _colorOnStroke; }
            set { _colorOnStroke = value; Invalidate(); }
        }

        public Color ColorPress
        {
            get { return _colorPress; }
            set { _colorPress = value; Invalidate(); }
        }

        public Color ColorPressStroke
        {
            get { return _colorPressStroke; }
            set { _colorPressStroke = value; Invalidate(); }
        }

        /// <summary>
        /// Radius of the rounded corners in pixels.
        /// </summary>
        public int Radius
        {
            get { return _radius; }
            set { _radius = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>
        /// How fast the mouse-on colour fades in and out: opacity steps per timer tick; 0 shows
        /// it at once.
        /// </summary>
        public int FadingSpeed
        {
            get { return _fadingSpeed; }
            set { _fadingSpeed = Math.Max(0, value); }
        }

        public int ImageOffsetX
        {
            get { return _imageOffsetX; }
            set { _imageOffsetX = value; Invalidate(); }
        }

        public int ImageOffsetY
        {
            get { return _imageOffsetY; }
            set { _imageOffsetY = value; Invalidate(); }
        }

        public Point MaxImageSize
        {
            get { return _maxImageSize; }
            set { _maxImageSize = value; Invalidate(); }
        }

        public Point MenuPos
        {
            get { return _menuPos; }
            set { _menuPos = value; }
        }

        /// <summary>
        /// Width (or, for an image on top, height) of the arrow part.
        /// </summary>
        public int SplitDistance
        {
            get { return _splitDistance; }
            set { _splitDistance = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>
        /// Text painted beside the image; when empty the button's Text is painted.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value ?? ""; Invalidate(); }
        }

        /// <summary>
        /// A button that keeps its press toggles IsPressed on each click of its main part.
        /// </summary>
        public bool KeepPress
        {
            get { return _keepPress; }
            set { _keepPress = value; }
        }

        /// <summary>
        /// A pressed button is painted in the press colours.
        /// </summary>
        public bool IsPressed
        {
            get { return _isPressed; }
            set { _isPressed = value; Invalidate(); }
        }

        /// <summary>
        /// The menu dropped down by a click; its Opening and Closed events reach
        /// OnDropDownControlOpening and OnDropDownControlClosed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContextMenuStrip DropDownControl
        {
            get { return _dropDownControl; }
            set
            {
                if (_dropDownControl == value)
                {
                    return;
                }
                if (_dropDownControl != null)
                {
                    _dropDownControl.Opening -= new CancelEventHandler(OnDropDownControlOpening);
                    _dropDownControl.Closed -= new ToolStripDropDownClosedEventHandler(OnDropDownControlClosed);
                }
                _dropDownControl = value;
                if (_dropDownControl != null)
                {
                    _dropDownControl.Opening += new CancelEventHandler(OnDropDownControlOpening);
                    _dropDownControl.Closed += new ToolStripDropDownClosedEventHandler(OnDropDownControlClosed);
                }
            }
        }

        #endregion

        #region Drop-down

        /// <summary>
        /// Called when the drop-down is about to open; setting e.Cancel keeps it closed.
        /// </summary>
        protected virtual void OnDropDownControlOpening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Called when the drop-down has closed; the button leaves its pressed look.
        /// </summary>
        protected virtual void OnDropDownControlClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            _droppedDown = false;
            _mouseDown = false;
            _suppressClick = false;
            Point pt = this.IsDisposed ? Point.Empty : PointToClient(Control.MousePosition);
            _faceStatus = (!this.IsDisposed && ClientRectangle.Contains(pt)) ? ButtonStatus.On : ButtonStatus.Normal;
            if (_faceStatus == ButtonStatus.Normal)
            {
                _fadeAlpha = 0;
            }
            Invalidate();
        }

        /// <summary>
        /// Called when the main part (not the arrow part) is clicked, before Click is raised.
        /// </summary>
        protected virtual void OnBaseClicked(MouseEventArgs e)
        {
            if (_keepPress && e.Button == MouseButtons.Left)
            {
                IsPressed = !_isPressed;
            }
        }

        /// <summary>
        /// The menu a click drops down: the DropDownControl, or else the ContextMenuStrip.
        /// </summary>
        private ContextMenuStrip GetMenuToDropDown()
        {
            return _dropDownControl != null ? _dropDownControl : this.ContextMenuStrip;
        }

        /// <summary>
        /// Shows the drop-down at MenuPos, or below the button when MenuPos is (0, 0).
        /// </summary>
        private void ShowDropDown(ContextMenuStrip menu)
        {
            Point pt = (_menuPos.X == 0 && _menuPos.Y == 0) ? new Point(0, this.Height) : _menuPos;
            _droppedDown = true;
            _faceStatus = ButtonStatus.Pressed;
            Invalidate();
            menu.Show(this, pt);
            if (!menu.Visible)
            {
                // Opening was cancelled, so Closed will not come.
                _droppedDown = false;
                _mouseDown = false;
                _faceStatus = ButtonStatus.On;
                Invalidate();
            }
        }

        /// <summary>
        /// Whether a point lies in the arrow part of a split button.
        /// </summary>
        private bool IsInSplitPart(Point pt)
        {
            if (_splitButton != ESplitbutton.Yes)
            {
                return false;
            }
            Rectangle r = GetArrowRectangle(0, 0);
            return !r.IsEmpty && r.Contains(pt);
        }

        #endregion

        #region Mouse

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (!_droppedDown)
            {
                _faceStatus = ButtonStatus.On;
                StartFading();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (!_droppedDown)
            {
                _faceStatus = ButtonStatus.Normal;
                StartFading();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _suppressClick = false;
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !this.Enabled)
            {
                return;
            }

            _mouseDown = true;
            ContextMenuStrip menu = GetMenuToDropDown();
            bool splitted = _splitButton == ESplitbutton.Yes;
            if (menu != null && (!splitted || IsInSplitPart(e.Location)))
            {
                // The drop-down takes the place of Click.
                _suppressClick = true;
                ShowDropDown(menu);
            }
            else
            {
                _faceStatus = ButtonStatus.Pressed;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool wasDown = _mouseDown && !_droppedDown;
            if (wasDown && !_suppressClick && ClientRectangle.Contains(e.Location))
            {
                OnBaseClicked(e);
            }
            if (!_droppedDown)
            {
                _mouseDown = false;
                _faceStatus = ClientRectangle.Contains(e.Location) ? ButtonStatus.On : ButtonStatus.Normal;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (_suppressClick)
            {
                _suppressClick = false;
                return;
            }
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!this.Enabled)
            {
                _faceStatus = ButtonStatus.Normal;
                _fadeAlpha = 0;
            }
            Invalidate();
        }

        private void StartFading()
        {
            if (_fadingSpeed <= 0 || this.DesignMode || _fadeTimer == null)
            {
                _fadeAlpha = (_faceStatus == ButtonStatus.Normal) ? 0 : 255;
                Invalidate();
                return;
            }
            _fadeTimer.Start();
        }

        private void OnFadeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                int target = (_faceStatus == ButtonStatus.Normal) ? 0 : 255;
                if (_fadeAlpha < target)
                {
                    _fadeAlpha = Math.Min(target, _fadeAlpha + _fadingSpeed);
                }
                else if (_fadeAlpha > target)
                {
                    _fadeAlpha = Math.Max(target, _fadeAlpha - _fadingSpeed);
                }
                if (_fadeAlpha == target)
                {
                    _fadeTimer.Stop();
                }
                Invalidate();
            }
            catch (Exception ex)
            {
                _fadeTimer.Stop();
                LogHelper.LogError(ex);
            }
        }

        #endregion

        #region Painting

        /// <summary>
        /// Sets the state the face is painted in when the button is drawn with DrawOn.
        /// </summary>
        public void SetFaceColor(ButtonStatus status)
        {
            _faceStatus = status;
            _fadeAlpha = (status == ButtonStatus.Normal) ? 0 : 255;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
                DrawOn(e.Graphics, 0, 0);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        /// <summary>
        /// Paints base, image, title and arrow with the button's top-left corner at x, y.
        /// </summary>
        public void DrawOn(Graphics g, int x, int y)
        {
            GraphicsState state = g.Save();
            try
            {
                g.TranslateTransform(x, y);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                DrawBase(g);

                g.SmoothingMode = SmoothingMode.Default;
                DrawImage(g);
                DrawTitle(g);
                DrawArrow(g);
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>
        /// Paints the rounded base in the colours of the state: press colours while pressed, the
        /// mouse-on colours (faded in) while the mouse is on it, the base colours otherwise unless
        /// ShowBase is No.
        /// </summary>
        protected virtual void DrawBase(Graphics g)
        {
            if (this.Width < 2 || this.Height < 2)
            {
                return;
            }

            Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            using (GraphicsPath path = CreateBasePath(r))
            {
                bool pressed = _isPressed || _faceStatus == ButtonStatus.Pressed || _droppedDown;
                if (pressed && this.Enabled)
                {
                    FillBase(g, path, r, _colorPress, _colorPressStroke, 255);
                    if (_splitButton == ESplitbutton.Yes && !_droppedDown && _faceStatus != ButtonStatus.Normal)
                    {
                        DrawSplitLine(g, _colorPressStroke);
                    }
                    return;
                }

                if (_showBase == EShowbase.Yes)
                {
                    FillBase(g, path, r, _colorBase, _colorBaseStroke, 255);
                }

                if (this.Enabled && _fadeAlpha > 0)
                {
                    FillBase(g, path, r, _colorOn, _colorOnStroke, _fadeAlpha);
                    if (_splitButton == ESplitbutton.Yes)
                    {
                        DrawSplitLine(g, Color.FromArgb(_fadeAlpha, _colorOnStroke));
                    }
                }
            }
        }

        /// <summary>
        /// Fills the base with a gradient that is lighter at the top, and outlines it.
        /// </summary>
        private static void FillBase(Graphics g, GraphicsPath path, Rectangle r, Color crFill, Color crStroke, int alpha)
        {
            Color crTop = Color.FromArgb(alpha * crFill.A / 255, ControlPaint.LightLight(crFill));
            Color crBottom = Color.FromArgb(alpha * crFill.A / 255, crFill);
            using (LinearGradientBrush br = new LinearGradientBrush(
                new Rectangle(r.X, r.Y - 1, r.Width + 1, r.Height + 2), crTop, crBottom, LinearGradientMode.Vertical))
            {
                g.FillPath(br, path);
            }
            using (Pen pen = new Pen(Color.FromArgb(alpha * crStroke.A / 255, crStroke)))
            {
                g.DrawPath(pen, path);
            }
        }

        private void DrawSplitLine(Graphics g, Color cr)
        {
            Rectangle ra = GetArrowRectangle(0, 0);
            if (ra.IsEmpty)
            {
                return;
            }
            using (Pen pen = new Pen(cr))
            {
                if (IsArrowBelow())
                {
                    g.DrawLine(pen, 1, ra.Top, this.Width - 2, ra.Top);
                }
                else
                {
                    g.DrawLine(pen, ra.Left, 1, ra.Left, this.Height - 2);
                }
            }
        }

        /// <summary>
        /// A rounded rectangle path whose corners are rounded only on the outer sides of the
        /// button's group.
        /// </summary>
        private GraphicsPath CreateBasePath(Rectangle r)
        {
            bool lt = true, rt = true, rb = true, lb = true;
            switch (_groupPos)
            {
                case EGroupPos.Left:
                    rt = rb = false;
                    break;
                case EGroupPos.Right:
                    lt = lb = false;
                    break;
                case EGroupPos.Middle:
                    lt = rt = rb = lb = false;
                    break;
                case EGroupPos.Top:
                    lb = rb = false;
                    break;
                case EGroupPos.Bottom:
                    lt = rt = false;
                    break;
            }

            int d = Math.Min(_radius * 2, Math.Min(r.Width, r.Height));
            GraphicsPath path = new GraphicsPath();
            if (d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }

            if (lt) path.AddArc(r.Left, r.Top, d, d, 180, 90); else path.AddLine(r.Left, r.Top, r.Left, r.Top);
            if (rt) path.AddArc(r.Right - d, r.Top, d, d, 270, 90); else path.AddLine(r.Right, r.Top, r.Right, r.Top);
            if (rb) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (lb) path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Paints the button's Image in the image rectangle, greyed when disabled.
        /// </summary>
        protected virtual void DrawImage(Graphics g)
        {
            Image img = this.Image;
            if (img == null)
            {
                return;
            }

            Rectangle r = GetImageRectangle();
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }

            if (this.Enabled)
            {
                g.DrawImage(img, r);
            }
            else
            {
                using (Bitmap bmp = new Bitmap(img, r.Size))
                {
                    ControlPaint.DrawImageDisabled(g, bmp, r.X, r.Y, Color.Transparent);
                }
            }
        }

        /// <summary>
        /// Decides the size the image is painted in: its own size, shrunk in proportion to fit
        /// MaxImageSize (0 leaves a side uncapped) and the room the button gives.
        /// </summary>
        protected virtual void DecideImageSize(EImageLocation imagelocation, int offsetX, int offsetY,
            out int wImage, out int hImage)
        {
            Image img = this.Image;
            if (img == null)
            {
                wImage = 0;
                hImage = 0;
                return;
            }

            double w = img.Width;
            double h = img.Height;
            Rectangle rContent = GetContentRectangle();
            double maxW = rContent.Width - offsetX * 2;
            double maxH = rContent.Height - offsetY * 2;
            if (_maxImageSize.X > 0)
            {
                maxW = Math.Min(maxW, _maxImageSize.X);
            }
            if (_maxImageSize.Y > 0)
            {
                maxH = Math.Min(maxH, _maxImageSize.Y);
            }

            double scale = 1.0;
            if (w > maxW && w > 0)
            {
                scale = Math.Min(scale, Math.Max(0, maxW) / w);
            }
            if (h > maxH && h > 0)
            {
                scale = Math.Min(scale, Math.Max(0, maxH) / h);
            }

            wImage = (int)Math.Round(w * scale);
            hImage = (int)Math.Round(h * scale);
        }

        /// <summary>
        /// Rectangle the image is painted in.
        /// </summary>
        public virtual Rectangle GetImageRectangle()
        {
            DecideImageSize(_imageLocation, _imageOffsetX, _imageOffsetY, out _imageWidth, out _imageHeight);
            return GetImageRectangle(_imageLocation, _imageWidth, _imageHeight);
        }

        /// <summary>
        /// Places an image of the given size in the part of the button left of (or above) the
        /// arrow, at the given location, ImageOffsetX/Y in from the edges.
        /// </summary>
        protected Rectangle GetImageRectangle(EImageLocation imageLocation, int wImage, int hImage)
        {
            Rectangle rc = GetContentRectangle();
            int x;
            int y;
            switch (imageLocation)
            {
                case EImageLocation.Left:
                    x = rc.Left + _imageOffsetX;
                    y = rc.Top + (rc.Height - hImage) / 2 + _imageOffsetY;
                    break;
                case EImageLocation.Right:
                    x = rc.Right - wImage - _imageOffsetX;
                    y = rc.Top + (rc.Height - hImage) / 2 + _imageOffsetY;
                    break;
                case EImageLocation.Top:
                    x = rc.Left + (rc.Width - wImage) / 2 + _imageOffsetX;
                    y = rc.Top + _imageOffsetY;
                    break;
                case EImageLocation.Bottom:
                    x = rc.Left + (rc.Width - wImage) / 2 + _imageOffsetX;
                    y = rc.Bottom - hImage - _imageOffsetY;
                    break;
                default:
                    x = rc.Left + (rc.Width - wImage) / 2 + _imageOffsetX;
                    y = rc.Top + (rc.Height - hImage) / 2 + _imageOffsetY;
                    break;
            }
            return new Rectangle(x, y, wImage, hImage);
        }

        /// <summary>
        /// The button's area less the arrow part.
        /// </summary>
        protected Rectangle GetContentRectangle()
        {
            Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
            Rectangle ra = GetArrowRectangle(0, 0);
            if (!ra.IsEmpty)
            {
                if (IsArrowBelow())
                {
                    r.Height = Math.Max(0, ra.Top);
                }
                else
                {
                    r.Width = Math.Max(0, ra.Left);
                }
            }
            return r;
        }

        /// <summary>
        /// An image on top puts the arrow part under the image and title, else it is at the right.
        /// </summary>
        private bool IsArrowBelow()
        {
            return _imageLocation == EImageLocation.Top && _arrow == EArrow.Down;
        }

        /// <summary>
        /// The arrow part, empty when the button has no arrow and no split part.
        /// </summary>
        private Rectangle GetArrowRectangle(int x, int y)
        {
            if (_arrow == EArrow.None && _splitButton == ESplitbutton.No)
            {
                return Rectangle.Empty;
            }
            int distance = _splitDistance > 0 ? _splitDistance : (_arrow == EArrow.None ? 0 : 12);
            if (distance <= 0)
            {
                return Rectangle.Empty;
            }
            if (IsArrowBelow())
            {
                return new Rectangle(x, y + Math.Max(0, this.Height - distance), this.Width, Math.Min(distance, this.Height));
            }
            return new Rectangle(x + Math.Max(0, this.Width - distance), y, Math.Min(distance, this.Width), this.Height);
        }

        /// <summary>
        /// Paints the title beside the image, or centred when there is no image.
        /// </summary>
        protected virtual void DrawTitle(Graphics g)
        {
            string text = String.IsNullOrEmpty(_title) ? this.Text : _title;
            if (String.IsNullOrEmpty(text))
            {
                return;
            }

            Rectangle rc = GetContentRectangle();
            Rectangle rImage = (this.Image != null) ? GetImageRectangle() : Rectangle.Empty;
            Rectangle rText = rc;
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (rImage.IsEmpty)
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else
            {
                switch (_imageLocation)
                {
                    case EImageLocation.Left:
                        rText = Rectangle.FromLTRB(rImage.Right + 2, rc.Top, rc.Right, rc.Bottom);
                        flags |= TextFormatFlags.Left;
                        break;
                    case EImageLocation.Right:
                        rText = Rectangle.FromLTRB(rc.Left + 2, rc.Top, rImage.Left - 2, rc.Bottom);
                        flags |= TextFormatFlags.Right;
                        break;
                    case EImageLocation.Top:
                        rText = Rectangle.FromLTRB(rc.Left, rImage.Bottom, rc.Right, rc.Bottom);
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                    case EImageLocation.Bottom:
                        rText = Rectangle.FromLTRB(rc.Left, rc.Top, rc.Right, rImage.Top);
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                    default:
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                }
            }

            if (rText.Width <= 0 || rText.Height <= 0)
            {
                return;
            }
            Color cr = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(g, text, this.Font, rText, cr, flags);
        }

        /// <summary>
        /// Paints the arrow in the middle of the arrow part.
        /// </summary>
        protected virtual void DrawArrow(Graphics g)
        {
            if (_arrow == EArrow.None)
            {
                return;
            }
            Rectangle ra = GetArrowRectangle(0, 0);
            if (ra.IsEmpty)
            {
                return;
            }

            int cx = ra.Left + ra.Width / 2;
            int cy = ra.Top + ra.Height / 2;
            Point[] pts;
            if (_arrow == EArrow.Down)
            {
                pts = new Point[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) };
            }
            else
            {
                pts = new Point[] { new Point(cx - 1, cy - 4), new Point(cx - 1, cy + 4), new Point(cx + 3, cy) };
            }
            Color cr = this.Enabled ? Color.FromArgb(64, 64, 64) : SystemColors.GrayText;
            UtilDrawing.FillPolygon(g, pts, cr);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_fadeTimer != null)
                {
                    _fadeTimer.Stop();
                    _fadeTimer.Dispose();
                    _fadeTimer = null;
                }
                DropDownControl = null;
            }
            base.Dispose(disposing);
        }
    }
}
