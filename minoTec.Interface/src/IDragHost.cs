/*
 * Mouse and drag callbacks that take x and y coordinates. CanDragStart decides whether a drag may
 * begin, and BeforeDragStart, OnDragMove and AfterDragFinish are named for the drag's stages.
 */
using System.Windows.Forms;

namespace minoTec.Interface
{
    public interface IDragHost
    {
        bool CanHandleMouseRightButton();
        bool CanDragStart(int x,int y);
        void OnMouseMove(int x, int y);
        void OnMouseDown(int x, int y);
        void OnMouseDown(MouseButtons button, int x, int y);
        void OnMouseUp(MouseButtons button, int x, int y);

        void OnDragMove(int x, int y);
        void BeforeDragStart(int x, int y);
        void AfterDragFinish(int x, int y);
    }
}
