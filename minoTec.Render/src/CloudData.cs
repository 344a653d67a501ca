/*
 * Holds one cloud outline as a list of curve polylines plus a border polyline, all filled from the
 * shared template in CloudDataProvider. SetExtents first resets every point to that template and
 * then scales the points into a target rectangle, optionally flipping them. Because of the reset,
 * repeated calls never compound an earlier scaling. Translate and Flip move or mirror every
 * polyline in place. CopyFrom replaces the contents with independent copies of another instance's
 * points.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class CloudData
    {
        public List<PolylineData> CurveLines
        {
            get { return _lines; }
        }

        public PolylineData Border
        {
            get { return _border; }
        }

        /// <summary>
        /// Recomputed from the border points on every read, so it reflects any scaling, translation
        /// or flip applied so far; the curve lines do not count toward it.
        /// </summary>
        public RectangleF Extent
        {
            get
            {
                return UtilGraphic.CalcExtents(Border.Points);    
            }
        }

        public CloudData()
        {
            InitData();
        }

        public void SetExtents(RectangleF r)
        {
            InitData();
            ScaleToExtent(r);
        }

        public void SetExtents(RectangleF r, FlipResult flip)
        {
            InitData();
            ScaleToExtent(r);
            Flip(flip);
        }

        public void CopyFrom(CloudData data)
        {
            if (data == null)
            {
                return;
            }
            _border.CopyFrom(data.Border);

            // The list is rebuilt with fresh PolylineData objects, so its length follows the
            // source rather than the template and no polyline is shared with the source.
            _lines.Clear();
            foreach (PolylineData line in data.CurveLines)
            {
                PolylineData aLine = new PolylineData();
                aLine.CopyFrom(line);
                _lines.Add(aLine);
            }
        }

        public void Translate(double xDelta, double yDelta)
        {
            // The deltas are narrowed to float because the points are PointF values.
            UtilGraphic.TranslatePolylineData(_border, (float)xDelta, (float)yDelta);
            if (_lines == null)
            {
                return;
            }
            foreach (PolylineData line in _lines)
            {
                UtilGraphic.TranslatePolylineData(line, (float)xDelta, (float)yDelta);                
            }
        }

        public void Flip(FlipResult flip)
        {
            // The extent is taken once before any point moves, so the border and every curve line
            // are mirrored about the same rectangle rather than each about its own changing
            // bounds.
            RectangleF extent = this.Extent;
            UtilFlip.FlipPoints(this.Border.Points, flip, extent);
            if (_lines == null)
            {
                return;
            }
            foreach (PolylineData line in _lines)
            {
                UtilFlip.FlipPoints(line.Points, flip, extent);                
            }
        }

        #region Private Members

        private void InitData()
        {
            // The line list is created only on the first call, with one empty polyline per
            // template line. Every call then overwrites each line and the border with the template
            // points, reusing the existing objects.
            int count = CloudDataProvider.CurveLineCount;
            if (_lines == null)
            {
                _lines = new List<PolylineData>();
                for (int i = 0; i < count; i++)
                {
                    _lines.Add(new PolylineData());
                }
            }
            for (int i = 0; i < count; i++)
            {
                _lines[i].CopyFrom(CloudDataProvider.CurveLines[i]);
            }
            if (_border == null)
            {
                _border = new PolylineData();
            }
            _border.CopyFrom(CloudDataProvider.Border);

        }

        private void ScaleToExtent(RectangleF r)
        {
            foreach (PolylineData line in _lines)
            {
                ScalePolyline(line, r);
            }
            ScalePolyline(_border, r);
        }

        private void ScalePolyline(PolylineData line, RectangleF r)
        {
            RectangleF curExtent = CloudDataProvider.Extent;
            double curWidth = curExtent.Width;
            double curHeight = curExtent.Height;
            
            double destWidth = r.Width;
            double destHeight = r.Height;
            double destLeft = r.Left;
            double destTop = r.Top;
            for (int i = 0, n = line.PointCount; i < n; i++)
            {
                PointF pt = line[i];
                // Maps template coordinates into r by the ratio of the widths and heights plus r's
                // left and top. For example, with a template width of 200 and r at left 10 with
                // width 400, x = 50 becomes 50 / 200 * 400 + 10 = 110.
                double x = pt.X / curWidth * destWidth + destLeft;
                double y = pt.Y / curHeight * destHeight + destTop;
                line[i] = new PointF((float)x, (float)y);
            }
        }

        #endregion

        private List<PolylineData> _lines;
        private PolylineData _border;
    }
}
