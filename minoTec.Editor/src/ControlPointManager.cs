/*
 * Keeps an ordered list of typed control points and answers lookups by type. More than one point
 * can share a type. Add always appends, while Set moves the first point of that type and appends a
 * new one only when none exists. Every lookup scans the list from the front, so the earliest point
 * of a type is the one that Set and GetControlPoint use. The list itself is exposed and enumerated
 * in place rather than copied.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    public class ControlPointManager : IEnumerable<ControlPoint>
    {
        private List<ControlPoint> _vControlPoints = null;
        /// <summary>
        /// Returns the live list, so changes made by a caller affect this manager directly.
        /// </summary>
        public List<ControlPoint> ControlPoints
        {
            get
            {
                return _vControlPoints;
            }
        }
        public ControlPointManager()
        {
            _vControlPoints = new List<ControlPoint>();
        }

        public void Clear()
        {
            _vControlPoints.Clear();
        }

        public void AddControlPoint(ControlPointType type, PointF pt)
        {
            _vControlPoints.Add(new ControlPoint(type, pt.X, pt.Y));
        }
        public void AddControlPoint(ControlPointType type, float x, float y)
        {
            _vControlPoints.Add(new ControlPoint(type, x, y));
        }
        public void AddControlPoint(ControlPoint ctPoint)
        {
            // A null point is ignored, so the list never holds null entries added this way.
            if (ctPoint == null)
                return;

            _vControlPoints.Add(ctPoint);
        }

        /// <summary>
        /// The existing point object is changed in place, so anyone holding a reference to it sees
        /// the new position.
        /// </summary>
        public void SetControlPoint(ControlPointType type, PointF pt)
        {
            int index = SearchFirstControlPointType(type);
            if (index < 0)
            {
                AddControlPoint(type, pt);
            }
            else
            {
                ControlPoint ctPoint = _vControlPoints[index];
                ctPoint.X = pt.X;
                ctPoint.Y = pt.Y;
            }
        }
        public void SetControlPoint(ControlPointType type, float x, float y)
        {
            int index = SearchFirstControlPointType(type);
            if (index < 0)
            {
                AddControlPoint(type, x, y);
            }
            else
            {
                ControlPoint ctPoint = _vControlPoints[index];
                ctPoint.X = x;
                ctPoint.Y = y;
            }
        }

        /// <summary>
        /// Sets eight frame handles: the four corners and the four edge midpoints. For rectangle
        /// (0,0,100,50), FrameTop is (50,0), FrameRight is (100,25) and FrameLeftBottom is (0,50).
        /// </summary>
        public void SetFrameControlPoints(RectangleF r)
        {
            this.SetControlPoint(ControlPointType.FrameLeftTop, r.Left, r.Top);
            this.SetControlPoint(ControlPointType.FrameTop, (r.Left + r.Right) / 2f, r.Top);
            this.SetControlPoint(ControlPointType.FrameRightTop, r.Right, r.Top);

            this.SetControlPoint(ControlPointType.FrameRight, r.Right, (r.Top + r.Bottom) / 2f);
            this.SetControlPoint(ControlPointType.FrameRightBottom, r.Right, r.Bottom);
            this.SetControlPoint(ControlPointType.FrameBottom, (r.Left + r.Right) / 2f, r.Bottom);
            this.SetControlPoint(ControlPointType.FrameLeftBottom, r.Left, r.Bottom);

            this.SetControlPoint(ControlPointType.FrameLeft, r.Left, (r.Top + r.Bottom) / 2f);
        }

        public List<PointF> GetControlPoints(ControlPointType type)
        {
            List<PointF> vPoints = new List<PointF>();
            foreach (ControlPoint ctPoint in _vControlPoints)
            {
                if (ctPoint.Type == type)
                {
                    vPoints.Add(new PointF(ctPoint.X, ctPoint.Y));
                }
            }

            return vPoints;
        }
        /// <summary>
        /// Points are grouped in the order the types are given, and within each type they keep list
        /// order. A repeated type adds its points twice, and a null array gives an empty list.
        /// </summary>
        public List<PointF> GetControlPointsForTypes(params ControlPointType[] vTypes)
        {
            List<PointF> vPoints = new List<PointF>();
            if (vTypes == null)
            {
                return vPoints;
            }

            foreach ( ControlPointType type in vTypes )
            {
                List<PointF> vSingleTypePoints = GetControlPoints(type);
                vPoints.AddRange(vSingleTypePoints);
            }

            return vPoints;
        }

        /// <summary>
        /// Returns false with pt at (0,0) when no point has the type; otherwise it returns the
        /// first match.
        /// </summary>
        public bool GetControlPoint(ControlPointType type, out PointF pt)
        {
            bool ret = false;

            pt = new PointF();
            foreach (ControlPoint ctPoint in _vControlPoints)
            {
                if (ctPoint.Type == type)
                {
                    pt = new PointF(ctPoint.X, ctPoint.Y);
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gives the position of the given point among the points of its own type, not its index in
        /// the whole list. For a list [A:T, B:U, C:T], asking for C returns 1. It returns −1 for
        /// null or when the point is not found.
        /// </summary>
        public int SearchControlPointByType(ControlPoint ptControl)
        {
            int typeIndex = -1;

            if (ptControl == null)
                return -1;

            ControlPointType ptControlType = ptControl.Type;

            int typeIndexTemp = 0;
            foreach (ControlPoint ctPoint in _vControlPoints)
            {
                if (ptControl == ctPoint)
                {
                    typeIndex = typeIndexTemp;
                    break;
                }

                if (ctPoint.Type == ptControlType)
                {
                    typeIndexTemp += 1;
                }
            }

            return typeIndex;
        }

        public void RemoveControlPointByType(ControlPointType type)
        {
            // The loop runs backwards so that RemoveAt does not shift an unvisited element into
            // the slot just checked.
            for (int i = _vControlPoints.Count - 1; i >= 0; i -= 1)
            {
                if (_vControlPoints[i].Type == type)
                {
                    _vControlPoints.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Returns the list index of the first point of the type, or −1 when there is none.
        /// </summary>
        private int SearchFirstControlPointType(ControlPointType type)
        {
            int index = 0;

            int targetIndex = -1;
            foreach (ControlPoint ctPoint in _vControlPoints)
            {
                if (ctPoint.Type == type)
                {
                    targetIndex = index;
                    break;
                }

                index += 1;
            }

            return targetIndex;
        }

        /// <summary>
        /// Yields straight from the live list, so changing the list during enumeration makes List's
        /// enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<ControlPoint> GetEnumerator()
        {
            foreach (ControlPoint ctPoint in _vControlPoints)
            {
                yield return ctPoint;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

    }
}
