/*
 * A mutable point with double coordinates that defaults to the origin. Clone returns a new Point2D
 * with the same coordinates. The explicit conversion to PointF narrows each coordinate to float,
 * so precision beyond float is lost.
 */
using System;

namespace minoTec.Interface
{
    public class Point2D : ICloneable
    {
        private double _x;
        private double _y;

        public double X { get { return _x; } set { _x = value; } }
        public double Y { get { return _y; } set { _y = value; } }

        public Point2D()
        {
            _x = 0;
            _y = 0;
        }

        public Point2D(double x, double y)
        {
            _x = x;
            _y = y;
        }

        public object Clone()
        {
            var item = new Point2D();
            item._x = _x;
            item._y = _y;
            return item;
        }

        public static explicit operator System.Drawing.PointF(Point2D pt)
        {
            return new System.Drawing.PointF((float)pt.X, (float)pt.Y);
        }

    }
}
