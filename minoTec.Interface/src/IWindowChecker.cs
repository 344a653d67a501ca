/*
 * Contract for deciding whether a given window passes a check.
 */
namespace minoTec.Interface
{
    public interface IWindowChecker
    {
        bool IsWindowOK(WindowInfo window);
    }
}
