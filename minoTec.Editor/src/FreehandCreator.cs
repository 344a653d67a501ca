/*
 * Draws a freehand stroke. A left press starts it, each move with the left button held adds a
 * point in image coordinates to a ShapeLine, and releasing the mouse turns the collected points
 * into a cardinal spline, which is passed to FinishCreatingGraphic.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Render;

namespace minoTec.Editor
{
    class FreehandCreator : ShapeCreator
    {
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            var cursor = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
            SetCursor(cursor);

            if (IsEditing && e.Button == MouseButtons.Left)
            {
                TrackMouseMovement(e.X, e.Y);
                AddPoint(e.X, e.Y);
                Refresh();
            }
        }

        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            int x = e.X;
            int y = e.Y;
            int clicks = e.Clicks;

            // A press while a stroke is already in progress, or a double click, does not start a
            // new stroke.
            if (clicks == 1 && !IsEditing)
            {
                StartEdit(x, y);
            }
        }

        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!IsEditing) 
                return;
            
            // The polyline's points are copied into a new spline shape that also takes the line's
            // common data, so the result is a smooth curve through the drawn points.
            ShapeCardinalSpline shape = new ShapeCardinalSpline();
            shape.CopyCommonDataFrom(_shape);

            var list = ((ShapeLine)_shape).GetData();

            // Copy the points
            if (list != null)
            {
                foreach (PointF pt in list)
                {
                    ((ShapeLine)shape).AddPoint(pt);
                }
            }

            FinishCreatingGraphic(shape, null);
        }

        /// <summary>
        /// The line is made once per stroke and gets the default settings when it is created.
        /// </summary>
        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeLine();
                SetDefaultSettingsForShape();
            }
        }

        private void StartEdit(int xView, int yView)
        {
            IsEditing = true;
            CheckShapeObject();
            AddPoint(xView, yView);            
        }

        private void AddPoint(int xView, int yView)
        {
            PointF ptImage;
            FromViewToImage(xView, yView, out ptImage);

            AddPointToShape(ptImage);
        }

        protected virtual void AddPointToShape(PointF pt)
        {
            var line = _shape as ShapeLine;
            // The first point is always added. After that a point is skipped if it equals the last
            // one, so repeated move events on the same spot add no duplicate points.
            if (line.PointCount <= 0)
            {
                line.AddPoint(pt);
            }
            else
            {
                PointF lastpt = line.GetPoint(line.PointCount - 1);
                if (pt.X != lastpt.X || pt.Y != lastpt.Y)
                {
                    line.AddPoint(pt);
                }
            }
        }
    }
}
