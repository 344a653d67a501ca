/*
 * Edits a linear gradient made of a starting color, an ending color and a list of intermediate
 * color stops whose Position runs from 0 to 100 across a gradient box. SetData copies the caller's
 * values into the control's own objects, GetData copies them back out, and both leave the stops
 * sorted by GradientColorStop.CompareGradientStop. Painting draws the box with two fixed pointers
 * below it for the end colors and one pointer above it per stop, and also renders the same brush
 * into a cached bitmap that double-click sampling reads to color a new stop. One selected-point
 * index is shared by painting, hit testing and CurrentControlPointColor. A MouseDragger calls back
 * through IDragHost to move stops, raising TransientDataChanged while dragging and DataChanged
 * once a move or an add or remove is done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class UCBlendSettings : UserControl, IDragHost
    {
        public UCBlendSettings()
        {
            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// Reads and writes the color of the selected control point. The getter returns a fresh
        /// copy, so changing it changes nothing here; the setter copies into the stored color in
        /// place, repaints, and raises no event.
        /// </summary>
        public SimpleColor CurrentControlPointColor
        {
            get
            {
                SimpleColor cr = new SimpleColor();
                SimpleColor crh = GetCurrentControlPointColorRef();
                cr.CopyFrom(crh);
                return cr;
            }
            set
            {
                SimpleColor crh = GetCurrentControlPointColorRef();
                crh.CopyFrom(value);

                this.Invalidate();
            }
        }

        public event EventHandler CurrentControlPointChanged;
        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;

        #region Init
        private void InitMembers()
        {
            _crStarting = new SimpleColor();
            _crEnding = SimpleColor.FromDotNetColor(Color.White);
            _vStops = new List<GradientColorStop>();
            _rGradientBox = new Rectangle();

            // Starting on the left end keeps CurrentControlPointColor valid even when there are no
            // stops.
            _indexSelectedControlPoint = -1;

            _sliderPointer = new SliderPointer();

            _dragger = new MouseDragger();
            // Passing this control twice makes it both the mouse source and the IDragHost whose
            // callbacks move stops.
            _dragger.Init(this, this);
        }

        public void InitUI()
        {
            // Resets the selection to the left end without repainting or raising
            // CurrentControlPointChanged.
            _indexSelectedControlPoint = -1;
        }
        #endregion Init

        #region Data
        /// <summary>
        /// Values are copied into the control's own objects rather than keeping the caller's
        /// references, and the stops arrive sorted.
        /// </summary>
        public void SetData(SimpleColor crStarting, SimpleColor crEnding, List<GradientColorStop> vStops)
        {
            _crStarting.CopyFrom(crStarting);
            _crEnding.CopyFrom(crEnding);

            CopyGradientColorStops(vStops, _vStops);

            //Make sure we have valid selected control point
            if (_vStops != null && _vStops.Count > 0 && _indexSelectedControlPoint < _vStops.Count)
            {
                //Keep this selection
            }
            else
            {
                // Reached only when the list is empty or the old index is past its end. The values
                // -1 and -2 survive any nonzero Count, but with no stops even -2 becomes -1; with
                // 3 stops an index of 2 is kept but 4 resets.
                _indexSelectedControlPoint = -1;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Null color arguments are skipped, but vStops must be non-null because
        /// CopyGradientColorStops clears it first; it then receives sorted copies of the stops.
        /// </summary>
        public void GetData(SimpleColor crStarting, SimpleColor crEnding, List<GradientColorStop> vStops)
        {
            if (crStarting != null)
                crStarting.CopyFrom(_crStarting);

            if (crEnding != null)
                crEnding.CopyFrom(_crEnding);

            CopyGradientColorStops(_vStops, vStops);
        }

        /// <summary>
        /// Replaces the contents of vStopsTo with clones of vStopsFrom; a null source leaves the
        /// destination empty.
        /// </summary>
        private void CopyGradientColorStops(List<GradientColorStop> vStopsFrom, List<GradientColorStop> vStopsTo)
        {
            vStopsTo.Clear();

            if (vStopsFrom == null)
            {
                return;
            }

            //Copy and sort
            foreach (var item in vStopsFrom)
            {
                var cloned = new GradientColorStop();
                cloned.CopyFrom(item);
                vStopsTo.Add(cloned);
            }

            // Stop indices therefore follow the comparer's order, which selection, hit testing and
            // highlighting all count in.
            vStopsTo.Sort(GradientColorStop.CompareGradientStop);
        }
        #endregion Data

        #region Draw
        private void DrawGradientBox(Graphics g)
        {
            // The plaid goes down first so any transparency in the gradient shows against it.
            UtilDrawTiling.FillRectWithPlaid(g, _rGradientBox);

            using (Brush br = UtilBrush.CreateLinearBrush(_rGradientBox, this._crStarting, this._crEnding, _vStops, 0, 0, 0))
            {
                // The same brush is rendered into _bmpGradient before it is disposed, refreshing
                // the pixels GetInterpolationColor samples on double-click.
                RenderGradientBitmap(br);

                g.FillRectangle(br, _rGradientBox);
            }

            UtilDrawing.DrawRectangleFrame(g, _rGradientBox, Color.DarkGray);
        }

        /// <summary>
        /// The brush is laid out in client coordinates, so drawing into the bitmap is shifted back
        /// by _rGradientBox.X and Y to line up with it.
        /// </summary>
        private void RenderGradientBitmap(Brush br)
        {
            CheckGradientBitmap();

            Rectangle rGradientBox2 = new Rectangle(_rGradientBox.X, _rGradientBox.Y, _rGradientBox.Width, _rGradientBox.Height);
            using (Graphics g = Graphics.FromImage(_bmpGradient))
            {
                g.TranslateTransform(-_rGradientBox.X, -_rGradientBox.Y);
                g.FillRectangle(br, rGradientBox2);
            }
        }

        /// <summary>
        /// End pointers sit below the box at _yBottomBase pointing up; only the selected end is
        /// highlighted.
        /// </summary>
        private void DrawFixedPoints(Graphics g)
        {
            bool highLighted = false;

            //Left end
            int x = _rGradientBox.X;
            highLighted = (_indexSelectedControlPoint == -1);
            _sliderPointer.DrawAt(g, x, _yBottomBase, FourWayDirection.Up, highLighted);

            //Right end
            x = _rGradientBox.Right;
            highLighted = (_indexSelectedControlPoint == -2);
            _sliderPointer.DrawAt(g, x, _yBottomBase, FourWayDirection.Up, highLighted);
        }

        /// <summary>
        /// Each stop's pointer sits above the box at _yTopBase pointing down, placed by its
        /// Position; the list index in sorted order decides which one is highlighted.
        /// </summary>
        private void DrawStopPoints(Graphics g)
        {
            bool highLighted = false;

            int index = 0;
            if (_vStops == null) return;
            foreach (var item in _vStops)
            {
                int x = FromStopPositionToX(item.Position);

                highLighted = (index == _indexSelectedControlPoint);
                _sliderPointer.DrawAt(g, x, _yTopBase, FourWayDirection.Down, highLighted);

                index++;
            }
        }
        #endregion Draw

        #region __Position
        //Convert from stop.Position to X in client coordinates
        private int FromStopPositionToX(double pos)
        {
            // Position is a percentage of the box width, rounded to the nearest pixel: with X 10,
            // Width 260 and Position 25 this gives 25/100*260 + 10 + 0.5 = 75.5, truncated to 75.
            return (int)((pos / 100) * this._rGradientBox.Width + this._rGradientBox.X + 0.5f);
        }

        //Convert from X to stop.Position
        public double FromXToStopPosition(int x)
        {
            // Before Load sizes the box its width is 0, so the guard avoids dividing by zero and
            // maps every x to 0.
            if (!(_rGradientBox.Width > 0))
                return 0;

            // Inverse of FromStopPositionToX: with X 10 and Width 260, x 75 gives 65/260*100 = 25.
            // An x left of the box or past its right edge yields a value below 0 or above 100, as
            // nothing clamps it here.
            double pos = (double)(x - this._rGradientBox.X) / _rGradientBox.Width * 100;
            return GetRoundValue(pos);
        }
        #endregion __Position

        #region __Item
        /// <summary>
        /// Returns -1 or -2 for the left or right end pointer, a stop index for a stop pointer, or
        /// -3 for no hit. Each hit rectangle is the pointer's size centered on its x; end
        /// rectangles start at _yBottomBase and extend down, stop rectangles end at _yTopBase. The
        /// ends are tested first, and among overlapping stop pointers the lowest index wins.
        /// </summary>
        private int HitTestControlPoint(int x, int y)
        {
            int pointerWidthForHalf = _sliderPointer.Width / 2;

            Point ptTry = new Point(x, y);
            Rectangle rTryRange = new Rectangle();
            rTryRange.Width = _sliderPointer.Width;
            rTryRange.Height = _sliderPointer.Height;

            //"Color at Left end"
            rTryRange.Y = _yBottomBase;
            rTryRange.X = _rGradientBox.X - pointerWidthForHalf; //Try a center alignment
            if (rTryRange.Contains(ptTry))
            {
                return -1;
            }

            //"Color at Right end"
            rTryRange.X = _rGradientBox.Right - pointerWidthForHalf; //Try a center alignment
            if(rTryRange.Contains(ptTry))
            {
                return -2;
            }

            int count = (_vStops != null) ? _vStops.Count : 0;
            rTryRange.Y = _yTopBase - _sliderPointer.Height;
            for (int i = 0; i < count; i++)
            {
                rTryRange.X = FromStopPositionToX(_vStops[i].Position) - pointerWidthForHalf;
                if (rTryRange.Contains(ptTry))
                {
                    return i;
                }
            }

            return -3;
        }

        /// <summary>
        /// A miss (-3) leaves the selection alone; a hit on a different point repaints and raises
        /// CurrentControlPointChanged, while a hit on the already selected point does nothing.
        /// </summary>
        private void SelectControlPoint(int x, int y)
        {
            int indexOriginal = _indexSelectedControlPoint;
            int i = HitTestControlPoint(x, y);
            if(i < -2)
            {
                return;
            }

            _indexSelectedControlPoint = i;
            if(_indexSelectedControlPoint != indexOriginal)
            {
                this.Invalidate();

                FireEvent_OnCurrentControlPointChanged();
            }
        }

        /// <summary>
        /// Returns the stored object itself, so writing through it changes the control's data. Any
        /// index other than -1 or -2 is used to index _vStops directly.
        /// </summary>
        private SimpleColor GetCurrentControlPointColorRef()
        {
            switch (_indexSelectedControlPoint)
            {
                case -2:
                    return _crEnding;
                case -1:
                    return _crStarting;
                default:
                    return _vStops[_indexSelectedControlPoint].Color;
            }
        }

        /// <summary>
        /// Finds item by reference, so it still works after a sort has moved it. A null or absent
        /// item keeps the selection; the event fires only when the index changes, and no repaint is
        /// requested here.
        /// </summary>
        private void SelectGradientColorStop(GradientColorStop item)
        {
            int indexOriginal = _indexSelectedControlPoint;

            int length = (_vStops != null) ? _vStops.Count : 0;
            int i = 0;
            for (i = 0; i < length; i++)
            {
                if (_vStops[i] == item)
                {
                    break;
                }
            }

            if(i < length)
            {
                _indexSelectedControlPoint = i;
            }

            if (indexOriginal != _indexSelectedControlPoint)
            {
                FireEvent_OnCurrentControlPointChanged();
            }
        }
        #endregion __Item

        #region __Private
        /// <summary>
        /// The bitmap is created once, at the box size in effect on the first paint, and reused
        /// afterwards.
        /// </summary>
        private void CheckGradientBitmap()
        {
            if (_bmpGradient == null)
            {
                _bmpGradient = new Bitmap(_rGradientBox.Width, _rGradientBox.Height);
            }
        }

        /// <summary>
        /// x is first made relative to the box. With no bitmap yet, or x at or left of the box's
        /// left edge, a copy of the starting color is returned.
        /// </summary>
        private SimpleColor GetInterpolationColor(int x)
        {
            x -= _rGradientBox.X;
            if(_bmpGradient == null || !(x > 0))
            {
                SimpleColor crStart = new SimpleColor();
                crStart.CopyFrom(_crStarting);
                return crStart;
            }
            else if(!(x < _rGradientBox.Right))
            {
                SimpleColor crEnd = new SimpleColor();
                crEnd.CopyFrom(_crEnding);
                return crEnd;
            }

            // Only row 0 of the cached gradient is read, at the shifted x.
            Color cr = _bmpGradient.GetPixel(x, 0);
            return SimpleColor.FromDotNetColor(cr);
        }

        private void SortGradientColors()
        {
            // Sorting in place can leave any stored stop index pointing at a different stop, which
            // is why callers re-select by reference afterwards.
            _vStops.Sort(GradientColorStop.CompareGradientStop);
        }
        #endregion __Private

        #region __Events
        /// <summary>
        /// Each FireEvent_ helper raises its event with empty EventArgs and does nothing when no
        /// handler is attached.
        /// </summary>
        private void FireEvent_OnCurrentControlPointChanged()
        {
            if (CurrentControlPointChanged == null)
            {
                return;
            }
            CurrentControlPointChanged(this, new EventArgs());
        }

        private void FireEvent_DataChanged()
        {
            if(DataChanged == null)
            {
                return;
            }

            DataChanged(this, new EventArgs());
        }

        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged == null)
            {
                return;
            }

            TransientDataChanged(this, new EventArgs());
        }
        #endregion __Events

        private double GetRoundValue(double value)
        {
            // Rounds to two decimal places by scaling, adding 0.5 and truncating: 33.3333 becomes
            // 3333.83, then 3333, then 33.33. The int cast truncates toward zero, so negatives
            // round toward zero instead, e.g. -1.234 gives -122.9, then -122, then -1.22.
            return (int)(value * 100 + 0.5) / 100d;
        }

        private void UCBlendSettings_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                UtilDrawing.SetHighQualityForGraphics(g);

                // Pointers are drawn after the box so they stay on top where they meet its edges.
                DrawGradientBox(g);
                DrawFixedPoints(g);
                DrawStopPoints(g);
            }
            catch (Exception ec)
            {
                // Paint errors are only logged, while the load and mouse handlers show theirs with
                // ShowError.
                LogHelper.LogError(ec);
            }
        }

        /// <summary>
        /// All geometry is derived here from the control's size and padding, and only here. With
        /// the default 280-pixel width and no padding, the box starts at x 10 and is 280 - 10 - 10
        /// = 260 wide.
        /// </summary>
        private void UCBlendSettings_Load(object sender, EventArgs e)
        {
            try
            {
                int padding_Y = 2; //Prevent clipping

                //Location
                _yTopBase = 0 + this.Padding.Top + _sliderPointer.Height;
                // Stop pointers take the pointer height above _yTopBase and end pointers the
                // pointer height below _yBottomBase, so the box fits between them with padding_Y
                // pixels of gap on each side.
                _yBottomBase = this.Height - this.Padding.Bottom - _sliderPointer.Height;

                _rGradientBox.X = 0 + this.Padding.Left + 10;
                _rGradientBox.Y = _yTopBase + padding_Y;

                //Size
                _rGradientBox.Width = this.Width - _rGradientBox.X - 10; //right margin as 10
                _rGradientBox.Height = (_yBottomBase - _yTopBase - padding_Y * 2); //upper and lower margin as padding_Y

                // Dragging is enabled only once the geometry exists, since every drag callback
                // hit-tests against it.
                _dragger.Enabled = true;
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        /// <summary>
        /// Double-clicking a stop removes it and moves the selection to the starting color;
        /// double-clicking where no pointer is hit adds a stop at that x, colored from the rendered
        /// gradient. End pointers cannot be removed.
        /// </summary>
        private void UCBlendSettings_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only x is range-checked, so a double-click above or below the box that hits no
                // pointer still adds a stop.
                if (!(e.X > 0 && e.X < _rGradientBox.Right))
                {
                    return;
                }

                int indexHit = HitTestControlPoint(e.X, e.Y);
                if(indexHit == -1 || indexHit == -2)
                {
                    return;
                }

                if (indexHit >= 0)
                {
                    _vStops.RemoveAt(indexHit);
                    _indexSelectedControlPoint = -1;

                    // DataChanged is raised before CurrentControlPointChanged, so its handlers
                    // already see the stop gone and the selection on the starting color.
                    FireEvent_DataChanged();

                    FireEvent_OnCurrentControlPointChanged();
                }
                else
                {
                    //Add a new one between the existing ones:
                    GradientColorStop stop = new GradientColorStop();
                    stop.Position = FromXToStopPosition(e.X);
                    stop.Color = GetInterpolationColor(e.X);
                    // The new stop is appended and then sorted into place, which is why it is
                    // selected by reference; CurrentControlPointChanged from that selection
                    // precedes DataChanged here.
                    _vStops.Add(stop);

                    SortGradientColors();

                    SelectGradientColorStop(stop);

                    FireEvent_DataChanged();
                }

                this.Invalidate();
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        private void UCBlendSettings_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                SelectControlPoint(e.X, e.Y);
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        private void UCBlendSettings_MouseMove(object sender, MouseEventArgs e)
        {
        }

        public bool CanHandleMouseRightButton()
        {
            return false;
        }

        /// <summary>
        /// Only stops can be dragged; end pointers (-1, -2) and empty space (-3) refuse a drag.
        /// </summary>
        public bool CanDragStart(int x, int y)
        {
            int ret = HitTestControlPoint(x, y);
            return ret >= 0;
        }

        public void OnMouseMove(int x, int y)
        {
            try
            {
                //Update cursor
                int ret = HitTestControlPoint(x, y);
                // Any pointer hit, including the non-draggable end pointers, shows the hand
                // cursor, as does any drag in progress.
                if (_dragger.IsDragging || ret >= -2) //dragging based on point
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ec)
            {
                LogHelper.ShowError(ec);
            }
        }

        public void OnMouseDown(int x, int y)
        {
        }

        public void OnMouseDown(MouseButtons button, int x, int y)
        {
        }

        public void OnMouseUp(MouseButtons button, int x, int y)
        {
        }

        /// <summary>
        /// Moves the dragged stop to the rounded position under the mouse and re-sorts, then
        /// re-selects it by reference so the selection follows it past its neighbours. Only
        /// TransientDataChanged is raised; DataChanged waits for AfterDragFinish.
        /// </summary>
        public void OnDragMove(int x, int y)
        {
            if (_itemBeingDragged != null)
            {
                //Update transient data
                _itemBeingDragged.Position = FromXToStopPosition(x); //mapping(Quantization)
                SortGradientColors();

                SelectGradientColorStop(_itemBeingDragged);

                this.Invalidate();

                FireEvent_TransientDataChanged();
            }
        }

        /// <summary>
        /// Records the stop and its position so AfterDragFinish can restore it. On a miss
        /// _itemBeingDragged is null, and the selection call then leaves the selection unchanged.
        /// </summary>
        public void BeforeDragStart(int x, int y)
        {
            int ret = HitTestControlPoint(x, y);
            if(ret >= 0)
            {
                //Save data for transient adjust
                _itemBeingDragged = _vStops[ret];
                _originalPos = _itemBeingDragged.Position;
            }
            else
            {
                _itemBeingDragged = null;
            }

            SelectGradientColorStop(_itemBeingDragged);
        }

        /// <summary>
        /// A drag with no horizontal movement restores the recorded position and raises no
        /// DataChanged; otherwise the final x sets the position and DataChanged fires once.
        /// Clearing _itemBeingDragged stops OnDragMove from moving anything until the next drag.
        /// </summary>
        public void AfterDragFinish(int x, int y)
        {
            if (_itemBeingDragged != null)
            {
                int deltaX;
                int deltaY;
                _dragger.GetDelta(out deltaX, out deltaY);

                if(deltaX == 0)
                {
                    //Restore
                    _itemBeingDragged.Position = _originalPos;
                }
                else
                {
                    //update position with rounded value
                    _itemBeingDragged.Position = FromXToStopPosition(x); //mapping(Quantization)
                }
                SortGradientColors();

                this.Invalidate();

                SelectGradientColorStop(_itemBeingDragged);

                if (deltaX != 0)
                {
                    FireEvent_DataChanged();
                }

                _itemBeingDragged = null;
            }
        }
        #region Fields

        private SimpleColor _crStarting;
        private SimpleColor _crEnding;
        /// <summary>
        /// Kept sorted by CopyGradientColorStops and SortGradientColors; an index into it is only
        /// meaningful until the next sort.
        /// </summary>
        private List<GradientColorStop> _vStops;

        private SliderPointer _sliderPointer;

        /// <summary>
        /// Set in Load and empty until then.
        /// </summary>
        Rectangle _rGradientBox;
        /// <summary>
        /// Baseline for stop pointers above the box; _yBottomBase is the one for end pointers below
        /// it.
        /// </summary>
        int _yTopBase;
        int _yBottomBase;
        int _indexSelectedControlPoint; //index to _vStops, -1=_crStarting, -2=_crEnding
        /// <summary>
        /// Created on first paint and released in Dispose.
        /// </summary>
        Bitmap _bmpGradient;

        MouseDragger _dragger;
        /// <summary>
        /// Non-null only between BeforeDragStart on a stop and AfterDragFinish.
        /// </summary>
        GradientColorStop _itemBeingDragged;
        /// <summary>
        /// Position of the dragged stop when the drag began.
        /// </summary>
        double _originalPos;

        #endregion Fields

        #region IDisposable

        /// <summary>
        /// The bitmap is released inside the same branch as the designer components.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                if (_bmpGradient != null)
                {
                    _bmpGradient.Dispose();
                    _bmpGradient = null;
                }

                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion IDisposable

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UCBlendSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "UCBlendSettings";
            this.Size = new System.Drawing.Size(280, 68);
            this.Load += new System.EventHandler(this.UCBlendSettings_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCBlendSettings_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UCBlendSettings_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UCBlendSettings_MouseDoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UCBlendSettings_MouseMove);
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
