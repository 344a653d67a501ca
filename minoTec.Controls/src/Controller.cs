/*
 * Draws a horizontal and a vertical ruler in bands along the top and left edges of a drawing
 * surface, and maps between ruler values and screen positions. Both rulers are built from one
 * RulerConfiguration. Callers give ranges and current values in pixels. The controller converts
 * them into the chosen DisplayUnit using the picture box's CurrentDPI before the rulers see them.
 * _picBox is read for DPI and for canvas-to-view mapping, so Init has to supply it before those
 * paths run. With HasDataSource on, the controller installs itself as both rulers'
 * IRulerSpaceConverter. With it off, DrawRuler gives the rulers a default range taken from the
 * surface size.
 */
using System;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Controls
{
    internal class Controller : IDisposable, IRulerSpaceConverter
    {
        ///- Fields -///
        private RulerConfiguration _config;
        private RulerControl _verticalRuler;
        private RulerControl _horizontalRuler;
        
        private IPicBox _picBox;
        private DisplayUnit _displayUnit;
        /// <summary>
        /// Current positions in pixels, stored by SetCurrentValueForRulers. They are converted to
        /// the display unit only when the *CurrentValueInDisplayUnit properties are read.
        /// </summary>
        private double _currentValueHRuler;
        private double _currentValueVRuler;
        /// <summary>
        /// Last ranges passed to the SetRange* methods, in pixels. The display-unit copy below is
        /// recomputed from this one, all four bounds at a time, by UpdateRulerRangesInDisplayUnits.
        /// </summary>
        private RulerValueRange _valueRangeInPixels = new RulerValueRange();
        private RulerValueRange _valueRangeInDisplayUnit = new RulerValueRange();

        /// <summary>
        /// Controls three things: whether DrawRuler resets the range from the surface size, whether
        /// the current value is highlighted, and whether the rulers get this object as their space
        /// converter.
        /// </summary>
        private bool _hasDataSource;

        private bool _disposed;

        ///- Constructor -///
        public Controller(RulerConfiguration configuration)
        {
            _config = configuration;
            _horizontalRuler = new RulerControl(_config, Placement.Bottom);
            _verticalRuler = new RulerControl(_config, Placement.Right);
        }

        /// <summary>
        /// Needed before any non-pixel conversion or space mapping, because those dereference
        /// _picBox. It also refreshes the converter on both rulers.
        /// </summary>
        public void Init(IPicBox picBox)
        {
            _picBox = picBox;
            UpdateRulerSpaceConverter();
        }

        ///- Properties -///
        public bool HasDataSource
        {
            get => _hasDataSource;
            // Each assignment re-installs or clears the space converter on both rulers, so
            // toggling takes effect without any further call.
            set
            {
                _hasDataSource = value;
                UpdateRulerSpaceConverter();
            }
        }

        /// <summary>
        /// Thickness of the top band, read from VerticalRulerWidth. It is the horizontal ruler's
        /// height, the vertical ruler's Y offset and the Y offset added in FromRulerToScreenY.
        /// </summary>
        public int RulerTopPadding
        {
            get => _config.VerticalRulerWidth;
        }

        /// <summary>
        /// Thickness of the left band, read from HorizontalRulerHeight. It is the vertical ruler's
        /// width, the horizontal ruler's X offset and the X offset added in FromRulerToScreenX.
        /// </summary>
        public int RulerLeftPadding
        {
            get => _config.HorizontalRulerHeight;
        }

        public DisplayUnit DisplayUnit
        {
            get => _displayUnit;
            // Only the tick spacing changes here. The stored display-unit ranges stay as they were
            // until the next SetRange* call, or until the next DrawRuler when there is no data
            // source.
            set
            {
                _displayUnit = value;
                ConfigRulerForDisplayUnit(_displayUnit);
            }
        }

        /// <summary>
        /// In Pixel mode the stored value is returned as is, e.g. 120 stays 120. Any other unit
        /// goes through UnitConverter with the picture box's current DPI.
        /// </summary>
        public double HorizontalRulerCurrentValueInDisplayUnit
        {
            get
            {
                //- ruler space in pixel -//
                double v = _currentValueHRuler;
                if (_displayUnit != minoTec.Interface.DisplayUnit.Pixel)
                {
                    //- converter display unit -//
                    v = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, _picBox.CurrentDPI, v);
                }

                return v;
            }
        }

        public double VerticalRulerCurrentValueInDisplayUnit
        {
            get
            {
                //- ruler space in pixel -//
                double v = _currentValueVRuler;
                if (_displayUnit != minoTec.Interface.DisplayUnit.Pixel)
                {
                    //- converter display unit -//
                    v = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, _picBox.CurrentDPI, v);
                }

                return v;
            }
        }

        ///- Public methods -///

        public void SetRangeForVerticalRuler(double valueFrom, double valueTo)
        {
            // The pixel bounds are stored first because UpdateRulerRangesInDisplayUnits converts
            // all four stored bounds. Only the vertical pair is then passed to its ruler.
            _valueRangeInPixels.VerticalFrom = valueFrom;
            _valueRangeInPixels.VerticalTo = valueTo;

            //- sync range with dislpay unit -//
            UpdateRulerRangesInDisplayUnits();

            _verticalRuler.SetRange(
                _valueRangeInDisplayUnit.VerticalFrom,
                _valueRangeInDisplayUnit.VerticalTo
                );
        }

        public void SetRangeForHorizontalRuler(double valueFrom, double valueTo)
        {
            _valueRangeInPixels.HorizontalFrom = valueFrom;
            _valueRangeInPixels.HorizontalTo = valueTo;

            //- sync range with dislpay unit -//
            UpdateRulerRangesInDisplayUnits();

            _horizontalRuler.SetRange(
                _valueRangeInDisplayUnit.HorizontalFrom,
                _valueRangeInDisplayUnit.HorizontalTo
                );
        }

        ///-- Dispose pattern impl --///
        ~Controller()
        {
            Dispose(false);
        }

        /// <summary>
        /// The _disposed flag makes repeated calls do nothing. Managed cleanup (ClearImage) runs
        /// only on the Dispose() path, not from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    ClearImage();
                }
                _disposed = true;
            }
        }

        private void ClearImage()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The default range is set before the rulers draw so they use it in this same pass. The
        /// heading lines are drawn last, so they lie on top of both ruler backgrounds.
        /// </summary>
        public void DrawRuler(Graphics g, Size sz, Font ft)
        {
            if (!_hasDataSource)
            {
                SetDefaultRange(sz);
            }

            //- draw rulers -//
            DrawHorizontalRuler(g, sz, ft);
            DrawVerticalRuler(g, sz, ft);

            //- draw heading -// 
            DrawHeading(g);
        }

        public void SetCurrentValueForRulers(double valueHRuler, double valueVRuler)
        {
            _currentValueHRuler = valueHRuler;
            _currentValueVRuler = valueVRuler;
        }

        ///- Private methods -///
        private void DrawHorizontalRuler(Graphics g, Size sz, Font ft)
        {
            // Example: with sz 500x300, RulerLeftPadding 20 and RulerTopPadding 25, this is (20,
            // 0, 480, 25). The vertical one is (0, 25, 20, 275). The two bands meet at the 20x25
            // corner square left to the heading.
            Rectangle r = CalcDrawRectForHorizontalRuler(sz);

            //- draw back color -// 
            minoTec.Utility.UtilDrawing.FillRectangle(g, r, _config.RulerBackColor);

            //- draw ruler -// 
            _horizontalRuler.Draw(g, r, ft);

            // Without a data source nothing is highlighted, since the current value would have no
            // meaning.
            if (_hasDataSource)
            {
                //- draw highlight value range -//
                _horizontalRuler.DrawHighlightValue(g, HorizontalRulerCurrentValueInDisplayUnit);
            }
        }

        private void DrawVerticalRuler(Graphics g, Size sz, Font ft)
        {
            Rectangle r = CalcDrawRectForVerticalRuler(sz);

            //- draw back color -// 
            minoTec.Utility.UtilDrawing.FillRectangle(g, r, _config.RulerBackColor);

            //- draw ruler -// 
            _verticalRuler.Draw(g, r, ft);

            if (_hasDataSource)
            {
                //- draw highlight value range -//
                _verticalRuler.DrawHighlightValue(g, VerticalRulerCurrentValueInDisplayUnit);
            }
        }

        private void DrawHeading(Graphics g)
        {
            using (Pen pen = new Pen(_config.RulerForeColor))
            {
                // Draws two lines from the inner corner (x, y): one up to the top edge and one
                // left to the left edge. With paddings 20 and 25 that corner is (19, 24).
                int x = RulerLeftPadding - 1;
                int y = RulerTopPadding - 1;
                g.DrawLine(pen, x, y, x, 0);
                g.DrawLine(pen, x, y, 0, y);
            }
        }

        private Rectangle CalcDrawRectForHorizontalRuler(Size sz)
        {
            int X = RulerLeftPadding;
            int Y = 0;
            int nWidth = sz.Width - X;
            int nHeight = RulerTopPadding;

            return new Rectangle(X, Y, nWidth, nHeight);
        }

        private Rectangle CalcDrawRectForVerticalRuler(Size sz)
        {
            //- height is reduced to another ruler width -//
            int X = RulerTopPadding;
            int nWidth = RulerLeftPadding;
            int nHeight = sz.Height - X;

            return new Rectangle(0, X, nWidth, nHeight);
        }

        private void SetDefaultRange(Size sz)
        {
            double x1 = 0;
            double y1 = 0;
            // The default range runs from 0 to the visible extent past the band minus one.
            // Example: width 500 and left padding 20 give 0 to 479 pixels.
            double x2 = sz.Width - RulerLeftPadding - 1;
            double y2 = sz.Height - RulerTopPadding - 1;

            // The default range is converted here the same way as data ranges, so the rulers
            // always receive display-unit values.
            if (_displayUnit != DisplayUnit.Pixel)
            {
                double dpi = _picBox.CurrentDPI;
                x1 = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, x1);
                y1 = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, y1);
                x2 = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, x2);
                y2 = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, y2);
            }

            _horizontalRuler.SetRange(x1, x2);
            _verticalRuler.SetRange(y1, y2);
        }

        private void UpdateRulerSpaceConverter()
        {
            // Without a data source the rulers get null, so neither ruler holds a converter that
            // maps through the picture box.
            IRulerSpaceConverter spaceCvt = null;
            if ((_hasDataSource) && (_horizontalRuler != null))
            {
                //- set space converter to be the object itself -// 
                spaceCvt = this;
            }
            _horizontalRuler.SetRulerSpaceConverter(spaceCvt);
            _verticalRuler.SetRulerSpaceConverter(spaceCvt);
        }

        private void UpdateRulerRangesInDisplayUnits()
        {
            //- convert pixel ruler space into display unit space -//
            if (_displayUnit == DisplayUnit.Pixel)
            {
                _valueRangeInDisplayUnit.CopyFrom(_valueRangeInPixels);
            }
            else
            {
                double dpi = _picBox.CurrentDPI;
                _valueRangeInDisplayUnit.HorizontalFrom = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, _valueRangeInPixels.HorizontalFrom);
                _valueRangeInDisplayUnit.HorizontalTo = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, _valueRangeInPixels.HorizontalTo);
                _valueRangeInDisplayUnit.VerticalFrom = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, _valueRangeInPixels.VerticalFrom);
                _valueRangeInDisplayUnit.VerticalTo = minoTec.Utility.UnitConverter.PixelToDisplayUnit(_displayUnit, dpi, _valueRangeInPixels.VerticalTo);
            }
        }

        private void ConfigRulerForDisplayUnit(DisplayUnit unit)
        {
            // Pixel mode uses 10 as the minimum tick spacing. Every other unit uses 5.
            if (unit == DisplayUnit.Pixel)
            {
                _config.MinTicPixels = 10;

            }
            else
            {
                _config.MinTicPixels = 5;
            }
        }

        #region ---- IRulerSpaceConverter methods ----
        /// <summary>
        /// Three steps map a ruler value to a client X. First the display-unit value becomes
        /// pixels. Then the picture box's canvas-to-view mapping runs, with Y held at 0. Finally
        /// the left band width plus one is added. Example in Pixel mode: if CanvasToView yields 100
        /// and the left padding is 20, the result is 121.
        /// </summary>
        public double FromRulerToScreenX(double x)
        {
            //- convert from display unit to pixel -//
            if (_displayUnit != DisplayUnit.Pixel)
            {
                x = minoTec.Utility.UnitConverter.DisplayUnitToPixel(_displayUnit, _picBox.CurrentDPI, x);
            }

            //- convert from canvas -> client (HDC) -//
            float posFinalX, posFinalY;
            _picBox.ImageSpaceConverter.CanvasToView((float)x, 0.0f, out posFinalX, out posFinalY);

            //- add by client offset (ruler padding) -//
            return posFinalX + RulerLeftPadding + 1;
        }

        /// <summary>
        /// Mirrors FromRulerToScreenX for the vertical axis. X is held at 0, only the mapped Y is
        /// used, and the top band thickness plus one is added.
        /// </summary>
        public double FromRulerToScreenY(double y)
        {
            //- convert from display unit to pixel -//
            if (_displayUnit != DisplayUnit.Pixel)
            {
                y = minoTec.Utility.UnitConverter.DisplayUnitToPixel(_displayUnit, _picBox.CurrentDPI, y);
            }

            //- convert from canvas -> client (HDC) -// 
            float posFinalX, posFinalY;
            _picBox.ImageSpaceConverter.CanvasToView(0.0f, (float)y, out posFinalX, out posFinalY);

            //- add by client offset (ruler padding) -//
            return posFinalY + RulerTopPadding + 1;
        }
        #endregion
    }
}
