/*
 * Samples a cubic Bézier curve from ptStart to ptEnd, shaped by two control points. The result
 * holds the start point, InternalPointNumbers evenly spaced interior samples and the end point.
 * The count defaults to 32 and is clamped to no less than 0.
 */
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Curve
{
    public class CubicBezier
    {
        public int InternalPointNumbers
        {
            get { return _nInternalPoint; }
            set
            {
                _nInternalPoint = value;
                if (_nInternalPoint <= 0)
                {
                    _nInternalPoint = 0;
                }
            }
        }

        private int _nInternalPoint = 32;

        public List<PointF> CalcInterpolationPoints(PointF ptStart, PointF ptEnd, PointF ptControlStart, PointF ptControlEnd)
        {
            List<PointF> vIPoints = new List<PointF>();
            // t steps by 1/(n+1), so interior samples never reach t = 0 or 1. The default of 32
            // gives t = 1/33 … 32/33 and 34 points in all; with 0 the loop is skipped and only the
            // two end points are returned.
            double k = 1.0 / (_nInternalPoint + 1);

            float xStart = ptStart.X;
            float yStart = ptStart.Y;
            float xEnd = ptEnd.X;
            float yEnd = ptEnd.Y;

            float xC1 = ptControlStart.X;
            float yC1 = ptControlStart.Y;

            float xC2 = ptControlEnd.X;
            float yC2 = ptControlEnd.Y;

            vIPoints.Add(ptStart);

            for (int i = 1; i <= _nInternalPoint; i++)
            {
                double t = k * i;
                double t2 = t * t;
                double t3 = t2 * t;

                double _t = 1 - t;
                double _t2 = _t * _t;
                double _t3 = _t2 * _t;

                float x = (float)(_t3 * xStart + 3 * _t2 * t * xC1 + 3 * (1 - t) * t2 * xC2 + t3 * xEnd);
                float y = (float)(_t3 * yStart + 3 * _t2 * t * yC1 + 3 * (1 - t) * t2 * yC2 + t3 * yEnd);

                vIPoints.Add(new PointF(x, y));
            }

            vIPoints.Add(ptEnd);

            return vIPoints;
        }


    }
}
