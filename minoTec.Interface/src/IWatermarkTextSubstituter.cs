/*
 * Processes text variables in a single watermark or in a watermark group.
 */
namespace minoTec.Interface
{
    public interface IWatermarkTextSubstituter
    {
        void ProcessTextVariables(WatermarkInfo data);
        void ProcessTextVariables(WatermarkInfoGroup data);
    }

}
