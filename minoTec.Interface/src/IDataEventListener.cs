/*
 * Single callback that receives changed data as an untyped object.
 */
namespace minoTec.Interface
{
    public interface IDataEventListener
    {
        void OnDataChanged(object data);
    }
}
