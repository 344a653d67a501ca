/*
 * Previews line arrow heads for style pickers, either as the bare arrow shape or as a horizontal
 * line carrying the arrow at one end. Draw and DrawArrowHead render the arrow shape on its own
 * into the given rectangle. DrawArrowHeadWithLine reuses one private ShapeLine: it reshapes it to
 * the rectangle, clears both ends, copies the arrow onto the requested end, then draws it scaled
 * down if the arrow is larger than the rectangle. Because that line is shared state, the steps
 * must run in that order on every call. Dispose releases the line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Document;

namespace minoTec.Controls
{
    //线段两端的箭头
    public class LineArrowHeadPreviewer : IStyleDataPreviewer, IDisposable
    {
        /// <summary>
        /// Created in the constructor; no code in this class reads it.
        /// </summary>
        IImageSpaceConverter _imageSpaceConverter;
        /// <summary>
        /// Reused for every DrawArrowHeadWithLine call; its points and arrow settings are
        /// overwritten each time.
        /// </summary>
        ShapeLine _shape;
        #region ctor/dtor

        public LineArrowHeadPreviewer()
        {
            _imageSpaceConverter = new ImageSpaceConverter();
            _shape = new ShapeLine();
        }
        ~LineArrowHeadPreviewer()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer path (disposing false) only marks the object disposed; the line shape is
        /// released only through Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing && _shape!=null)
                {
                    _shape.Dispose();
                    _shape = null;
                }

                _disposed = true;
            }
        }
        #endregion ctor/dtor
        #region IStyleDataPreviewer Members

        public void Draw(Graphics g, Rectangle r, IStyleData data)
        {
            // A value that is not a LineArrowHead becomes null here, and DrawArrowHead then draws
            // nothing.
            LineArrowHead arrow = data as LineArrowHead;
            DrawArrowHead(g, r, arrow);
        }
        #endregion IStyleDataPreviewer Members
        #region functions for lineattrib
        public void DrawArrowHead(Graphics g, Rectangle r, LineArrowHead data)
        {
            if (g == null || data == null || data.ArrowShape == null)
                return;

            IShape arrow_shape = data.ArrowShape;
            // Shapes the helper flags as special are not drawn directly: a dummy shape created
            // from them is drawn instead and disposed straight after.
            if (SpecialShapeHelper.IsSpecialShape(arrow_shape))
            {
                using (IShape shape_dummy = SpecialShapeHelper.CreateDummyShape(arrow_shape))
                {
                    UtilShape.DrawShape(g, r.X, r.Y, r.Width, r.Height, shape_dummy, 1.0f);
                }
            }
            else
                UtilShape.DrawShape(g, r.X, r.Y, r.Width, r.Height, arrow_shape, 1.0f);
        }

        public void DrawArrowHeadWithLine(Graphics g, Rectangle r, LineArrowHead data, LineArrowHeadType arrowType)
        {
            // Order matters: geometry first, then both ends are cleared so an arrow set by an
            // earlier call on the other end does not remain, then only the requested end gets the
            // arrow.
            UpdateLineShape(r);
            ResetLineArrowHead();
            SetArrow(data, arrowType);
            RectangleF r_shape = new RectangleF(r.X, r.Y, r.Width, r.Height);

            using (AutoRestoreGraphics s = new AutoRestoreGraphics(g, GraphicsQuality.High))
            {
                //当箭头很大时, 缩小它
                float factor = CalcZoomFactorForArrowShape(data, r_shape);

                UtilShape.DrawShape(g, r.X, r.Y, r.Width, r.Height, _shape, factor);
            }
        }
        #endregion functions for lineattrib

        #region Helpers
        void UpdateLineShape(Rectangle r)
        {
            // A horizontal line across the vertical middle of the rectangle; integer division
            // means Top 0 and Height 15 give y = 7.
            PointF p1 = new PointF(r.X, r.Top + r.Height / 2);
            PointF p2 = new PointF(r.Right, r.Top + r.Height / 2);
            List<PointF> points = new List<PointF>();
            points.Add(p1);
            points.Add(p2);
            _shape.SetData(points);
        }

        void ResetLineArrowHead()
        {
            OutlineSettings settings = _shape.StyleSettings.LineSettings;
            settings.StartArrow.Reset();
            settings.EndArrow.Reset();
        }

        void SetArrow(LineArrowHead data, LineArrowHeadType arrowType)
        {
            OutlineSettings settings = _shape.StyleSettings.LineSettings;
            // An arrowType other than Start or End leaves both ends empty, so a plain line is
            // drawn.
            if (LineArrowHeadType.Start == arrowType)
                settings.StartArrow.CopyFrom(data);
            else if (LineArrowHeadType.End == arrowType)
                settings.EndArrow.CopyFrom(data);
        }

        /// <summary>
        /// Each axis is scaled only when the arrow overflows it, and the smaller ratio wins to keep
        /// proportions. Example: arrow 40 by 10 in a 20 by 16 rectangle gives zoomx 0.5, zoomy 1,
        /// result 0.5. An empty arrow or rectangle yields 1.
        /// </summary>
        float CalcZoomFactorForArrowShape(LineArrowHead data, RectangleF r)
        {
            SizeF size = GetArrowShapeSize(data);
            if (size.Width <= 0 || size.Height <= 0)
                return 1.0f;
            if (r.Width <= 0 || r.Height <= 0)
                return 1.0f;

            double zoomx = 1;
            double zoomy = 1;

            if (size.Height > r.Height)
            {
                zoomy = (double)r.Height / (double)size.Height;
            }
            if (size.Width > r.Width)
            {
                zoomx = (double)r.Width / (double)size.Width;
            }

            return (float)Math.Min(zoomx, zoomy);
        }

        SizeF GetArrowShapeSize(LineArrowHead data)
        {
            // An empty size makes the caller fall back to a factor of 1.
            if (data == null || data.ArrowShape == null)
                return new SizeF();

            return UtilShape.CalcShapeExtents(data.ArrowShape).Size;
        }
        #endregion Helpers

        #region IDisposable Members
        bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }


}
