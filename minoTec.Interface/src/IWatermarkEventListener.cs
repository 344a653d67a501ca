/*
 * Receives a watermark group when watermark data changes.
 */
namespace minoTec.Interface
{
    public interface IWatermarkEventListener
    {
        void OnDataChanged(WatermarkInfoGroup data);
    }
}
