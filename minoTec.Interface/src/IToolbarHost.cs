/*
 * Contract for a host that reports its current button as an integer.
 */
namespace minoTec.Interface
{
    public interface IToolbarHost
    {
        int GetCurrentButton();
    }
}
