/*
 * Contract for a panel that accepts a screen pixel zoom size.
 */
namespace minoTec.Interface
{
    public interface IScreenOperationInfoPanel
    {
        void SetScreenPixelZoomSize(int size);
    }
}
