/*
 * Adds an inner arc size factor to the start and sweep angles of ArcAngleData; the parameterless
 * constructor keeps the base defaults and leaves the factor at zero.
 */
namespace minoTec.Render
{
    public class BlockArcData : ArcAngleData
    {
        protected double _innerArcSizeFactor;

        public double InnerArcSizeFactor
        {
            get { return _innerArcSizeFactor; }
            set { _innerArcSizeFactor = value; }
        }

        public BlockArcData()
            : base()
        {
        }

        public BlockArcData(double angleStart, double angleSweep, double innerArcSizeFactor)
            : base(angleStart, angleSweep)
        {
            _innerArcSizeFactor = innerArcSizeFactor;
        }
    }
}
