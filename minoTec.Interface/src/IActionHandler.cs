/*
 * Contract for dispatching an action identified by an integer id.
 */
namespace minoTec.Interface
{
    public interface IActionHandler
    {
        void HandleAction(int idAction);
    }
}
