/*
 * Converts ruler coordinates to screen coordinates, with one method per axis.
 */
namespace minoTec.Interface
{
    public interface IRulerSpaceConverter 
    {
        double FromRulerToScreenX(double x);
        double FromRulerToScreenY(double y);
    }
}
