/*
 * Rotates 2D points by an angle given in degrees around a center point. Init stores the angle and
 * center and caches the sine and cosine, and every transform method reads those cached values.
 * TransformPoint and TransformPoints rotate about the center and shift the result back into the
 * original frame. TransformPointAroundCenter and TransformPointsAroundCenter rotate the offset
 * from the center but leave the result relative to the center. TransformExtents combines the two:
 * it rotates a rectangle's corners relative to the center, adds the center back, and hands the
 * corners to UtilGraphic.CalcExtents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Utility
{
    /// <summary>
    /// 一个简单的二维图形变换器, 只支持平移和旋转两种变换
    /// </summary>
    public class SimpleTransformer
    {
        /// <summary>
        /// The constructor, Init and the Angle setter all recompute _sinA and _cosA from the angle.
        /// </summary>
        private double _angle;
        /// <summary>
        /// 进行旋转变换时的旋转角度值.
        /// </summary>
        public double Angle
        {
            get { return _angle; }
            // The setter reuses the current center and calls Init, so changing the angle also
            // refreshes _sinA and _cosA.
            set { Init(value, _xCenter, _yCenter); }
        }

        private double _xCenter;
        private double _yCenter;
        /// <summary>
        /// These hold the sine and cosine of _angle, so each point transform needs only
        /// multiplications and no trigonometric calls.
        /// </summary>
        private double _sinA;
        private double _cosA;

        /// <summary>
        /// 默认初始化.
        /// 没有变换.
        /// </summary>
        public SimpleTransformer()
        {
            // nothing to do
        }

        /// <summary>
        /// 以指定的旋转角度和旋转中心点为参数来初始化.
        /// </summary>
        /// <param name="angle">旋转角度.</param>
        /// <param name="xCenter">旋转中心x</param>
        /// <param name="yCenter">旋转中心y</param>
        public SimpleTransformer(double angle, double xCenter = 0, double yCenter = 0)
        {
            Init(angle, xCenter, yCenter);
        }

        /// <summary>
        /// 以指定的旋转角度和旋转中心点为参数来进行初始化.
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="xCenter"></param>
        /// <param name="yCenter"></param>
        public void Init(double angle, double xCenter = 0, double yCenter = 0)
        {
            _angle = angle;
            _xCenter = xCenter;
            _yCenter = yCenter;

            // The angle is taken in degrees and converted to radians here. For example, 90 gives a
            // sine of 1 and a cosine that is practically 0.
            double radianAngle = UnitConverter.Degree2Radian(_angle);
            _sinA = Math.Sin(radianAngle);
            _cosA = Math.Cos(radianAngle);
        }

        /// <summary>
        /// 将指定点坐标进行变换, 保证旋转只以变换器指定坐标点为中心点围绕旋转.
        /// </summary>
        /// <param name="pt">目标点的坐标</param>
        public void TransformPointAroundCenter(ref PointF pt)
        {
            double x = pt.X - _xCenter;
            double y = pt.Y - _yCenter;
            // This is the standard rotation matrix. With GDI screen coordinates, where y grows
            // downward, a positive angle turns points clockwise on screen.
            double newX = _cosA * x - _sinA * y;
            double newY = _sinA * x + _cosA * y;
            // The center is not added back, so pt ends up as an offset from (_xCenter, _yCenter)
            // rather than as an absolute coordinate.
            pt.X = (float)newX;
            pt.Y = (float)newY;
        }

        /// <summary>
        /// 对数组中的所有点进行绕旋转中心变换.
        /// </summary>
        /// <param name="pts"></param>
        public void TransformPointsAroundCenter(PointF[] pts)
        {
            // A null array is treated as empty.
            int numPts = pts != null ? pts.Length : 0;
            for (int i = 0; i < numPts; i++)
            {
                // PointF is a struct, so the element is copied to a local, transformed by ref, and
                // written back. Without the write-back the array would not change.
                PointF pt = pts[i];
                TransformPointAroundCenter(ref pt);
                pts[i] = pt;
            }
        }

        /// <summary>
        /// 对数组中的所有点进行绕旋转中心变换.
        /// </summary>
        /// <param name="pts"></param>
        public void TransformPointsAroundCenter(List<PointF> pts)
        {
            int numPts = pts == null ? 0 : pts.Count;
            for (int i = 0; i < numPts; i++)
            {
                // A List indexer returns a copy and cannot be passed by ref, so the copy,
                // transform and write-back sequence is required here too.
                PointF pt = pts[i];
                TransformPointAroundCenter(ref pt);
                pts[i] = pt;
            }
        }

        /// <summary>
        /// 对于经过变换的点进行恢复 - 变换前的初始坐标 (尚未实现).
        /// </summary>
        /// <param name="pt"></param>
        public void RevertTransformPoint(ref PointF pt)
        {
        }

        /// <summary>
        /// 进行点的坐标变换.
        /// </summary>
        /// <param name="pt">点坐标的数值.</param>
        public void TransformPoint(ref PointF pt)
        {
            // Worked example with angle 90 and center (10,10), starting from pt (20,10). The
            // offset is x=10, y=0, which gives newX≈0 and newY=10. Adding the center back yields
            // (10,20).
            double x = pt.X - _xCenter;
            double y = pt.Y - _yCenter;
            double newX = _cosA * x - _sinA * y;
            double newY = _sinA * x + _cosA * y;
            pt.X = (float)(newX + _xCenter);
            pt.Y = (float)(newY + _yCenter);
        }

        /// <summary>
        /// 对坐标进行变换 Transform.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void TransformPoint(ref double x, ref double y)
        {
            // This is the same math as the PointF overload, but it stays in double and never
            // narrows to float. The parameters x and y are reused as the centered temporaries.
            x = x - _xCenter;
            y = y - _yCenter;
            double newX = _cosA * x - _sinA * y;
            double newY = _sinA * x + _cosA * y;
            x = newX + _xCenter;
            y = newY + _yCenter;
        }

        /// <summary>
        /// 批量转换.
        /// </summary>
        /// <param name="pts"></param>
        public void TransformPoints(PointF[] pts)
        {
            int numPts = pts != null ? pts.Length : 0;
            for (int i = 0; i < numPts; i++)
            {
                PointF pt = pts[i];
                TransformPoint(ref pt);
                pts[i] = pt;
            }
        }

        /// <summary>
        /// 批量转换.
        /// </summary>
        /// <param name="pts"></param>
        public void TransformPoints(List<PointF> pts)
        {
            int numPts = pts == null ? 0 : pts.Count;
            for (int i = 0; i < numPts; i++)
            {
                PointF pt = pts[i];
                TransformPoint(ref pt);
                pts[i] = pt;
            }
        }

        /// <summary>
        /// 对矩形的四个顶点坐标进行变换.
        /// </summary>
        /// <param name="r"></param>
        /// <returns>变换以后的四个坐标点.</returns>
        public List<PointF> TransformRectangle(RectangleF r)
        {
            // The corners are listed as top-left, top-right, bottom-right, bottom-left. They are
            // rotated in place by TransformPoints and returned in that order.
            List<PointF> ptsRet = new List<PointF>();
            ptsRet.Add(new PointF(r.X, r.Y));
            ptsRet.Add(new PointF(r.Right, r.Y));
            ptsRet.Add(new PointF(r.Right, r.Bottom));
            ptsRet.Add(new PointF(r.X, r.Bottom));

            TransformPoints(ptsRet);

            return ptsRet;
        }

        /// <summary>
        /// 对位图的四个顶点进行变换.
        /// 为防止相邻象素叠合, -1 进行了补偿
        ///     r.Right - 1;  r.Bottom - 1;
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public RectangleF TransformExtents(RectangleF r)
        {
            // Right and Bottom are exclusive, so subtracting 1 selects the last pixel inside the
            // rectangle. For example, X=0 with Width=100 gives a right corner at 99.
            PointF[] ptsOld = new PointF[]
            {
				new PointF(r.X, r.Y),
				new PointF(r.Right - 1, r.Y),
				new PointF(r.Right - 1, r.Bottom - 1),
				new PointF(r.X, r.Bottom - 1)
			};

            TransformPointsAroundCenter(ptsOld);

            // 再平移回去.
            for (int i = 0; i < 4; i++)
            {
                // Adding the center back turns the centered results into absolute coordinates,
                // which matches what TransformPoint would produce.
                ptsOld[i] = new PointF((float)(ptsOld[i].X + _xCenter), (float)(ptsOld[i].Y + _yCenter));
            }

            // 然后计算.
            return UtilGraphic.CalcExtents(ptsOld);
        }


    }
}
