/*
 * Edits system watermarks or a given watermark group and returns a bool.
 */
namespace minoTec.Interface
{
    public interface IEditWatermarks
    {
        bool EditSystemWatermarks();

        bool EditWatermarks(WatermarkInfoGroup watermarks);
    }
}
