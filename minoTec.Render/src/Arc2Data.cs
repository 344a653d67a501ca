/*
 * Plain holder for an arc given by a start point, an end point and a midpoint distance; the
 * auto-properties apply no checks.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    public class Arc2Data
    {
        #region Properties

        public PointF StartingPoint { get; set; }
        public PointF EndingPoint { get; set; }
        public double MidPointDistance { get; set; }
                                                             
        #endregion
    }
}
