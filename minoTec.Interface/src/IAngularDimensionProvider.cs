/*
 * Reports a sweep angle and updates it from a clockwise flag.
 */
namespace minoTec.Interface
{
    public interface IAngularDimensionProvider
    {
        double GetSweepAngle();

        void UpdateAngle(bool isClockWise);
    }
}
