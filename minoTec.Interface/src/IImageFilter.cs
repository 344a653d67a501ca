/*
 * InitParameters takes the image and window sizes. ProcessData works on a 2D byte buffer,
 * optionally with an edge-extension byte.
 */
namespace minoTec.Interface
{
    public interface IImageFilter
    {
        bool InitParameters(int imageWidth, int imageHeight, int windowSize);
        void ProcessData(byte[,] buf);
        void ProcessData(byte[,] buf, byte valueForEdgeExtension);
        int CalcSuggestedImageSize(int windowSize);
    }
}
