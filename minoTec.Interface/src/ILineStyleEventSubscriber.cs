/*
 * Callback that receives the LineStyle data that changed.
 */
namespace minoTec.Interface
{
    public interface ILineStyleEventSubscriber
    {
        void LineStyleDataChanged(LineStyle data);
    }
}
