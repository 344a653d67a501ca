/*
 * Creates a polygon by dragging a box like a rectangle, then mapping each template point in
 * _vPoints into that box. Each point's X is scaled by the box width and moved by its left edge,
 * and Y likewise with height and top. For example, with left 10, top 20, width 100 and height 40,
 * the point (0.5, 0) becomes (60, 20).
 */
using minoTec.Interface;
using minoTec.Render;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// predefine polygon creator
    /// </summary>
    internal class PredefinePolygonCreator : RectangleCreator
    {
        /// <summary>
        /// Null by default, and ConstructShape then sets no data. Nothing here fills it, so a
        /// subclass or caller has to.
        /// </summary>
        protected List<Point2D> _vPoints = null;

        /// <summary>
        /// Width and height come straight from the edges and may be negative when dragging up or
        /// left. For example, left 100 and right 50 give width -50, so template X 0 maps to 100 and
        /// X 1 maps to 50.
        /// </summary>
        protected override void UpdateShapeData()
        {
            RectangleF rBody = new RectangleF(_left, _top, _right - _left, _bottom - _top);
            ConstructShape(rBody);
        }

        /// <summary>
        /// Creates a ShapePolygon instead of the base ShapeRectangle, because ConstructShape casts
        /// _shape to ShapePolygon.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapePolygon();
                SetDefaultSettingsForShape();
            }
        }

        #region Private implementation

        private void ConstructShape(RectangleF rBody)
        {
            if (_vPoints == null)
            {
                return;
            }
            double xFactor = rBody.Width;
            double yFactor = rBody.Height;
            double xOffset = rBody.Left;
            double yOffset = rBody.Top;
            ShapePolygon shape = _shape as ShapePolygon;
            List<PointF> vFinalPoints = new List<PointF>();
            foreach (Point2D pt in _vPoints)
            {
                PointF ptPos = new PointF();
                ptPos.X = (float)(pt.X * xFactor + xOffset);
                ptPos.Y = (float)(pt.Y * yFactor + yOffset);
                vFinalPoints.Add(ptPos);
            }
            shape.SetData(vFinalPoints);
        }
        #endregion
    }
}
