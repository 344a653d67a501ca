/*
 * Host contract for a screen operation: it supplies a bitmap source, window size and info panel,
 * and accepts close and redraw requests.
 */
using minoTec.Interface;
using System.Windows.Forms;

namespace minoTec.Domain
{
    internal interface IScreenOperationHost
    {
        IBitmapProvider BitmapProvider { get; }

        int WindowWidth { get; }

        int WindowHeight { get; }

        Panel OperatorInfoPanel { get; }

        void CloseDialog(bool isOK);

        void RedrawImage();
    }
}
