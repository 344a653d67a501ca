/*
 * Draws a dashed grid over the picture box's view and snaps canvas positions to the grid. Lines
 * are spaced MajorSpacing canvas units apart, ten times the configured spacing. They start at the
 * first multiple of that spacing past the view's top or left edge, and each line is converted to
 * view pixels through the picture box's coordinate converter. Snapping rounds to the configured
 * Spacing itself, not to MajorSpacing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Native;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
	internal class GridLineController
	{
        #region Class members
        IPicBox _picBox;
        IImageSpaceConverter _coordConverter;
        GridSettings _gridSettings;

        /// <summary>
        /// Read and written by callers only; Draw does not consult it.
        /// </summary>
        bool _visible;

        float[] _dashPattern;
        #endregion
        
        #region Outgoing read-wrtie properties
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int Spacing
        {
            get { return _gridSettings.Spacing; }
        }

        public int MajorSpacing
        {
            // Spacing 8, for example, gives drawn lines every 80 canvas units.
            get { return _gridSettings.Spacing * 10; }
        }
        #endregion
        
        #region Construction and Disposing
        public GridLineController(IPicBox picBox)
        {
            _picBox = picBox;
            _coordConverter = _picBox.ImageSpaceConverter;
            // Settings come from the AppEnvironment singleton's application settings, not from the
            // picture box.
            _gridSettings = AppEnvironment.GetInstance().AppSettings.GridGuideSettings.GridSettings;

            // Dash and gap lengths passed to UtilDrawing.DrawLine for every grid line.
            _dashPattern = new float[2];
            _dashPattern[0] = 2.0f;
            _dashPattern[1] = 2.0f;
        }
        #endregion
        
        #region Public methods
        public void Reset()
        {
            // Only visibility is reset; the settings and converter stay.
            _visible = false;
        }

        public void Draw(Graphics g)
        {
            // Despite their names, DrawHorizontalLines draws the vertical lines and
            // DrawVerticalLines the horizontal ones.
            Color c = SimpleColor.ToDotNetColor(_gridSettings.LineColor);
            DrawHorizontalLines(g, c);
            DrawVerticalLines(g, c);
        }

        public void GetSuggestedPosition(IShape shape, ref float xImage, ref float yImage)
        {
            // Both axes snap independently to the nearest multiple of Spacing.
            xImage = FindNearestGridPosition(xImage);
            yImage = FindNearestGridPosition(yImage);
        }

        public void GetSuggestedHorizontalPosition(ref float xImage)
        {
            xImage = FindNearestGridPosition(xImage);
        }

        public void GetSuggestedVerticalPosition(ref float yImage)
        {
            yImage = FindNearestGridPosition(yImage);
        }

        public void GetSuggestedDeltaToMoveShape(IShape shape, ref float xDelta, ref float yDelta)
        {
            if (shape == null)
                return;

            RectangleF shapeRect = shape.BodyBox;
            float xDest = shapeRect.X + xDelta;
            float yDest = shapeRect.Y + yDelta;
            // Snaps the BodyBox top-left corner as it would be after the move, then turns the
            // snapped point back into a delta. With BodyBox.X 3, xDelta 9 and spacing 10, the
            // destination 12 snaps to 10, so xDelta becomes 7. A null shape leaves both deltas
            // unchanged.
            GetSuggestedPosition(shape, ref xDest, ref yDest);

            xDelta = xDest - shapeRect.X;
            yDelta = yDest - shapeRect.Y;
        }
        #endregion

        #region Private methods
        private void DrawHorizontalLines(Graphics g, Color cr)
        {
            int actualSpace = MajorSpacing;
            int startX = 0;
            int endX = _coordConverter.ViewWidth;
            int viewHeight = _coordConverter.ViewHeight;

            float yImageStart = CalcFirstVLine();
            float xTemp, yTemp;
            // The first argument is the canvas x, so each pass converts a canvas x to a view x;
            // the loop steps in canvas units and stops once a line reaches the view width.
            _coordConverter.CanvasToView(yImageStart, 0, out xTemp, out yTemp);
            while (xTemp < endX)
            {
                // Adding 0.5 before the int cast rounds a non-negative view coordinate to the
                // nearest pixel; a negative one is truncated toward zero instead.
                int xView = (int)(xTemp + 0.5);
                // startX is 0 here and is used as the top y, so each line spans the full view
                // height.
                UtilDrawing.DrawLine(g, new PointF(xView, startX), new PointF(xView, viewHeight), cr, 1.0f, _dashPattern);
                yImageStart += actualSpace;
                _coordConverter.CanvasToView(yImageStart, startX, out xTemp, out yTemp);
            }
        }

        private void DrawVerticalLines(Graphics g, Color cr)
        {
            int actualSpace = MajorSpacing;
            int startX = 0;
            int endX = _coordConverter.ViewWidth;
            int endY = _coordConverter.ViewHeight;

            float xImageStart = CalcFirstHLine();
            float xTemp, yTemp;
            // The second argument is the canvas y; each line runs across the whole view width at
            // the converted view y, until a line passes the view height.
            _coordConverter.CanvasToView(0, xImageStart, out xTemp, out yTemp);
            while (yTemp < endY)
            {
                int yView = (int)(yTemp + 0.5);
                UtilDrawing.DrawLine(g, new PointF(startX, yView), new PointF(endX, yView), cr, 1.0f, _dashPattern);
                xImageStart += actualSpace;
                _coordConverter.CanvasToView(0, xImageStart, out xTemp, out yTemp);
            }
        }

        /// <summary>
        /// grid lines are not aligned to top left corner in view, but multiples of grid space in screen
        /// </summary>
        private int CalcFirstHLine()
        {
            float xTempView, yTempView;
            _coordConverter.ViewToCanvas(0, 0, out xTempView, out yTempView);
            // The cast truncates toward zero, e.g. -130.7 becomes -130.
            int yTempScreen = (int)yTempView;

            float xTempView2;
            float yTempView2;
            _coordConverter.ViewToCanvas(0, _coordConverter.ViewHeight, out xTempView2, out yTempView2);

            int spaceScreen = MajorSpacing;
            // Integer % keeps the sign of the dividend, hence two branches. With MajorSpacing 100,
            // a top at 130 gives 130 + 100 - 30 = 200, and a top at -130 gives remainder -30 and
            // -130 + 30 = -100. A top exactly at 200 gives 300, so a line on the edge itself is
            // not drawn. A spacing of 0 makes % throw DivideByZeroException.
            int reminedStart = yTempScreen % spaceScreen;
            if (reminedStart < 0)
            {
                return yTempScreen - reminedStart;
            }
            else
            {
                return yTempScreen + spaceScreen - reminedStart;
            }
        }

        private int CalcFirstVLine()
        {
            float xTempView, yTempView;
            _coordConverter.ViewToCanvas(0, 0, out xTempView, out yTempView);
            int xTempScreen = (int)xTempView;

            float xTempView2;
            float yTempView2;
            _coordConverter.ViewToCanvas(0, _coordConverter.ViewWidth, out xTempView2, out yTempView2);

            int spaceScreen = MajorSpacing;
            // Same arithmetic as CalcFirstHLine, applied to the canvas x of the view's left edge.
            int reminedStart = xTempScreen % spaceScreen;
            if (reminedStart < 0)
            {
                return xTempScreen - reminedStart;
            }
            else
            {
                return xTempScreen + spaceScreen - reminedStart;
            }
        }

        // in image
        private float FindNearestGridPosition(float pos)
        {
            // Rounds the magnitude and then restores the sign, so snapping is symmetric about
            // zero.
            float posAbs = Math.Abs(pos);
            int space = _gridSettings.Spacing;
            float nearPos = (int)(posAbs / space) * space;
            // A remainder of half a spacing or more rounds up: with spacing 10, 14 gives 10, 15
            // gives 20, and -15 gives -20.
            float suggested = (((posAbs - nearPos) / space) < 0.5) ? nearPos : nearPos + space;
            if (pos < 0)
            {
                suggested *= -1.0f;
            }
            return suggested;
        }
        #endregion
    }
}
