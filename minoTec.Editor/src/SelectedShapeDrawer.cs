/*
 * Draws selection decorations, namely frame rectangles and control-point markers, with the marker
 * size and colours read from Settings once in the constructor. Control points are converted from
 * image to view coordinates before drawing. The four frame-edge points get square markers and
 * every other point type gets a round one. Pens and brushes are created and disposed within each
 * call, and a list of points shares one pen and brush.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// Used to Draw the Selected Shape control points lines etc
    /// </summary>
    public class SelectedShapeDrawer
    {
        /// <summary>
        /// Marker edge length in pixels; markers are drawn as squares or circles of this width and
        /// height.
        /// </summary>
        private int _controlPointSize = 0;
        private int _controlPointHalfSize = 0;
        private Color _controlPointFillColor;
        private Color _controlPointOutlineColor;
        private Color _controlPointHighLightColor;
        private Color _controlPointRotationColor;

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectedShapeDrawer()
        {
            // Values are copied here, so this instance keeps using them even if Settings changes
            // later.
            Settings settings = Settings.GetInstance();
            _controlPointSize = settings.ControlPointSize;
            // Rounds half up so the marker centres on the point: size 7 gives (7+1)/2 = 4, and the
            // marker spans x-4 to x+3.
            _controlPointHalfSize = (_controlPointSize + 1) / 2;
            _controlPointFillColor = settings.ControlPointFillColor;
            _controlPointOutlineColor = settings.ControlPointOutlineColor;
            _controlPointHighLightColor = settings.ControlPointHighLightColor;
            _controlPointRotationColor = settings.ControlPointRotationColor;
        }

        /// <summary>
        /// draw frame lines
        /// </summary>
        private void DrawFrame(
             Graphics g,
             IImageSpaceConverter imageSpaceConverter,
             RectangleF r)
        {
            // The frame colour is read from Settings on every call rather than cached like the
            // point colours.
            Color crLineColor = Settings.GetInstance().SelectedShapeColor;

            // The rectangle arrives in image coordinates and is converted to view space before
            // drawing.
            RectangleF r1 = CoordConverterHelper.Image2View(imageSpaceConverter, r);
            using (Pen p = new Pen(crLineColor))
            {
                g.DrawRectangle(p, r1.X, r1.Y, r1.Width, r1.Height);
            }
        }

        /// <summary>
        /// This overload expects r to be in view coordinates already; no conversion is applied.
        /// </summary>
        private void DrawFrame(
            Graphics g,
            RectangleF r)
        {
            Color crLineColor = Settings.GetInstance().SelectedShapeColor;

            using (Pen p = new Pen(crLineColor))
            {
                g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
            }
        }

        #region Drawing Control Points

        /// <summary>
        /// draw points
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pts"></param>
        private void DrawControlPoints(Graphics g, IImageSpaceConverter imageSpaceConverter,
            List<ControlPoint> pts)
        {
            // A null list draws nothing.
            if (pts == null)
            {
                return;
            }

            // prepare GDI object
            using (Pen penOutline = new Pen(_controlPointOutlineColor))
            using (Brush brPoint = new SolidBrush(_controlPointFillColor))
            {
                // One pen and brush are reused for every point in the list.
                foreach (ControlPoint pt in pts)
                {
                    DrawControlPoint(g, imageSpaceConverter, brPoint, penOutline, pt);
                }
            }
        }

        /// <summary>
        /// draw single control point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="br"></param>
        /// <param name="pen"></param>
        /// <param name="pt"></param>
        private void DrawControlPoint(Graphics g, 
            IImageSpaceConverter imageSpaceConverter,
            Brush br, Pen pen, ControlPoint pt)
        {
            float x = 0;
            float y = 0;
            int iHalfSize = _controlPointHalfSize;

            // Control points are stored in image space; drawing needs view space.
            imageSpaceConverter.ImageToView(pt.X, pt.Y, out x, out y);
           
            // draw the point
            switch (pt.Type)
            {
                // Frame-edge handles are drawn as squares so they look different from corner and
                // custom handles.
                case ControlPointType.FrameTop:
                case ControlPointType.FrameBottom:
                case ControlPointType.FrameLeft:
                case ControlPointType.FrameRight:
                    
                    UtilDrawing.DrawRectangle(g, br, pen, x - iHalfSize, y - iHalfSize,
                        _controlPointSize, _controlPointSize);
                    break;

                // Every other type, including frame corners and custom points, is drawn as a
                // circle.
                default:
                    UtilDrawing.DrawOval(g, br, pen, x - iHalfSize, y - iHalfSize,
                    _controlPointSize, _controlPointSize);
                    break;
            }
        }
        #endregion
    }
}
