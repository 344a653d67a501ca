/*
 * Stores an arc's start and sweep angles in protected fields that subclasses may set directly. The
 * parameterless constructor takes both from shared constants; the other stores the given values
 * unchanged, with no normalisation or range check.
 */
namespace minoTec.Render
{
    public class ArcAngleData
    {
        protected double _angleStart;
        protected double _angleSweep;

        /// <summary>
        /// Gets/sets the start angle.
        /// </summary>
        public double StartAngle
        {
            get { return _angleStart; }
            set { _angleStart = value; }
        }

        /// <summary>
        /// Gets/sets the sweep angle.
        /// </summary>
        public double SweepAngle
        {
            get { return _angleSweep; }
            set { _angleSweep = value; }
        }

        public ArcAngleData()
        {
            _angleStart = minoTec.Interface.Constants.DefaultArcStartAngle;
            _angleSweep = minoTec.Interface.Constants.DefaultArcSweepAngle;
        }

        public ArcAngleData(double angleStart, double angleSweep)
        {
            _angleStart = angleStart;
            _angleSweep = angleSweep;
        }
    }
}
