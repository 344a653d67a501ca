/*
 * Samples a quadratic Bezier curve from a start point to an end point, bent by one control point.
 * It returns the exact endpoints plus a chosen number of points at evenly spaced parameter values
 * between them. Instances keep their own count, while the static overloads use the default of 24
 * or an explicit count.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
namespace minoTec.Curve
{
    public class QuadraticBezier
    {
        public const int DefaultInternalPoints = 24;

        private int _nInternalPoint = DefaultInternalPoints;
        public int InternalPointNumbers
        {            
            get
            {
                return _nInternalPoint;
            }
            set
            {
                _nInternalPoint = value;
                // Negative counts are stored as 0, which yields just the two endpoints.
                if (_nInternalPoint <= 0)
                {
                    _nInternalPoint = 0;
                }
            }
        }

        public List<PointF> CalcInterpolationPoints(PointF ptStart, PointF ptEnd, PointF ptControl)
        {
            return CalcBezierInterpolationPoints(ptStart, ptEnd, ptControl, _nInternalPoint);
        }
        
        static public List<PointF> CalcBezierInterpolationPoints(PointF ptStart, PointF ptEnd, PointF ptControl)
        {
            return CalcBezierInterpolationPoints(ptStart, ptEnd, ptControl, DefaultInternalPoints);
        }

        static public List<PointF> CalcBezierInterpolationPoints(PointF ptStart, PointF ptEnd, PointF ptControl, int internalPoints)
        {
            if (internalPoints < 0)
            {
                internalPoints = 0;
            }

            List<PointF> pointsInterpolation = new List<PointF>();
            // The parameter step: with 24 internal points it is 1/25 = 0.04, so t runs 0.04 to
            // 0.96 and 26 points are returned.
            double increment = 1.0 / (internalPoints + 1);

            float xStart = ptStart.X;
            float yStart = ptStart.Y;
            float xEnd = ptEnd.X;
            float yEnd = ptEnd.Y;
            float xControl = ptControl.X;
            float yControl = ptControl.Y;

            // Both endpoints are added as given rather than evaluated, so they match the inputs
            // exactly.
            pointsInterpolation.Add(ptStart);
            for (int i = 1; i <= internalPoints; i++)
            {
                double j = increment * i;
                // B(t) = (1-t)^2 start + 2(1-t)t control + t^2 end. For example, start (0,0),
                // control (10,20) and end (20,0) give (10,10) at t = 0.5, so the control point
                // lies off the curve.
                float x = (float)((1 - j) * (1 - j) * xStart +  2 * (1 - j) * j * xControl + j * j * xEnd);
                float y = (float)((1 - j) * (1 - j) * yStart +  2 * (1 - j) * j * yControl + j * j * yEnd);
                pointsInterpolation.Add(new PointF(x,y));
            }
            pointsInterpolation.Add(ptEnd);

            return pointsInterpolation;
        }
    }

}
