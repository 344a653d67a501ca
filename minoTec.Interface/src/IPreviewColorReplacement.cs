/*
 * Contract for previewing a color replacement, and for showing the preview with no replacement.
 */
namespace minoTec.Interface
{
    public interface IPreviewColorReplacement
    {
        void PreviewColorReplacement(ColorReplacementSettings data);
        void PreviewNoColorReplacement();
    }
}
