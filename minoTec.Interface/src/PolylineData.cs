/*
 * Stores an ordered list of float PointF vertices for a polyline. It can be built from an n×2
 * double array or from a list, grown by inserting or appending single points or ranges taken from
 * another polyline, and enumerated. Points exposes the live internal list, so callers that edit it
 * change this object directly.
 */
using System.Collections;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public class PolylineData : IEnumerable<System.Drawing.PointF>
    {
        private List<System.Drawing.PointF> _vPoints = new List<System.Drawing.PointF>();

        public List<System.Drawing.PointF> Points => _vPoints;
        public int PointCount { get { if (_vPoints != null) return _vPoints.Count; else return 0; } }

        public System.Drawing.PointF this[int index]
        {
            get { return _vPoints[index]; }
            set { _vPoints[index] = value; }
        }

        public PolylineData()
        {
        }

        /// <summary>
        /// Row i gives (vPoints[i,0], vPoints[i,1]), narrowed to float, and any further columns are
        /// ignored. For example, {{1.5,2},{3,4}} gives two points.
        /// </summary>
        public PolylineData(double[,] vPoints)
        {
            if (vPoints != null)
            {
                int nCount = vPoints.GetLength(0);
                _vPoints.Capacity = nCount;
                for (int i = 0; i < nCount; i++)
                {
                    System.Drawing.PointF pt = new System.Drawing.PointF((float)vPoints[i, 0], (float)vPoints[i, 1]);
                    _vPoints.Add(pt);
                }
            }
        }

        public PolylineData(List<System.Drawing.PointF> vPoints)
        {
            if (vPoints == null) return;

            // The points are copied one by one, so later changes to the source list do not affect
            // this polyline.
            foreach (var pt in vPoints)
            {
                _vPoints.Add(pt);
            }
        }

        public void InsertPointAt(int index, System.Drawing.PointF pt)
        {
            _vPoints.Insert(index, pt);
        }

        public void AppendPoint(System.Drawing.PointF pt)
        {
            _vPoints.Add(pt);
        }

        public void AppendPoints(PolylineData data)
        {
            if (data == null) return;

            foreach (var pt in data)
            {
                _vPoints.Add(pt);
            }
        }

        /// <summary>
        /// The range is inclusive at both ends. A start outside the source or an end before the
        /// start adds nothing, and an end past the last point is cut back: from 2 to 10 on five
        /// points appends points 2, 3 and 4.
        /// </summary>
        public void AppendPoints(PolylineData data, int nFrom, int nTo)
        {
            if (data != null)
            {
                if (nFrom < 0 || nFrom >= data.PointCount) return;
                if (nTo < nFrom) return;
                if (nTo >= data.PointCount) nTo = data.PointCount - 1;
                for (var i = nFrom; i <= nTo; i++)
                {
                    _vPoints.Add(data[i]);
                }
            }
        }

        public void SetStartPoint(System.Drawing.PointF pt)
        {
            // The point is inserted before the current first point; nothing is replaced.
            _vPoints.Insert(0, pt);
        }

        public void Clear()
        {
            _vPoints.Clear();
        }

        public void CopyFrom(PolylineData data)
        {
            // The list is cleared before the null check, so copying from null leaves this polyline
            // empty.
            _vPoints.Clear();

            if (data == null || data.Points == null) return;

            foreach (var pt in data.Points)
            {
                _vPoints.Add(pt);
            }
        }

        public IEnumerator<System.Drawing.PointF> GetEnumerator()
        {
            foreach (var tmp in _vPoints)
            {
                yield return tmp;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
