/*
 * Shows a fixed-size magnified view at the cursor, with the cursor's position drawn as text,
 * inside the host's full-screen operation dialog. Each mouse move stores the in-window cursor
 * position and asks the host to redraw, and the host then calls DrawOverlay to paint the magnifier
 * and the coordinates. The wheel is handed to the magnifier controller, and any click closes the
 * dialog. SetImageMagnifierControl must run before the first wheel or draw call, because it
 * creates the controller that both of them use.
 */
using minoTec.ImageViewer;
using minoTec.Interface;

using System.Windows.Forms;
using System.Drawing;
using System.Windows;

using minoTec.Editor;
using minoTec.Controls;

namespace minoTec.Domain
{
    //开启屏幕放大镜
    internal class ScreenMagnifier : ScreenOperator
    {
        /// <summary>
        /// Draws the coordinate text; DrawOverlay paints it after the magnifier, so the text sits
        /// on top.
        /// </summary>
        private ScreenCaptureInfoDrawer _screenInfoDrawer;
        /// <summary>
        /// Null until SetImageMagnifierControl creates it.
        /// </summary>
        private ImageMagnifierController _magnifier;

        //Constructor
        public ScreenMagnifier(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings operationSettings)
            : base(knowAboutMsgBoxController, operationSettings)
        {
            _cursorType = CursorType.CursorIDZoom;
            _screenInfoDrawer = new ScreenCaptureInfoDrawer();
        }

        /// <summary>
        /// Does not call the base, so the info panel is never moved here; only the stored position
        /// changes before the redraw.
        /// </summary>
        public override void OnMouseMoved(object sender, MouseEventArgs e)
        {
            UpdateDataWithMousePosition(e.X, e.Y);
            Host.RedrawImage();
        }

        public override void OnMouseClicked(object sender, MouseEventArgs e)
        {
            base.OnMouseClicked(sender, e);
            // A click with any button ends the tool and closes the host dialog with isOK set to
            // true.
            Host.CloseDialog(true);
        }

        public override void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel goes to the magnifier controller instead of the base handler, so the
            // base's PixelZoomSize step is not applied here.
            _magnifier.OnMouseWheel(sender, e);
            Host.RedrawImage();
        }

        public override void OnKeyDowned(object sender, KeyEventArgs e)
        {
        }

        #region Interface IScreenOperator
        /// <summary>
        /// Empty, so no intro message appears before this tool starts.
        /// </summary>
        public override void ShowKnowAboutDialogIfNecessary()
        {
        }

        public override void UpdateDataWithMousePosition(int x, int y)
        {
            // A position outside the window is ignored, and the last in-window position is kept
            // for drawing.
            if (x >= 0 && x < Host.WindowWidth
                && y >= 0 && y < Host.WindowHeight)
            {
                _xMouse = x;
                _yMouse = y;
            }
        }

        public override void DrawOverlay(Graphics g)
        {
            _magnifier.DrawContent(g, Host.WindowWidth, Host.WindowHeight, _xMouse, _yMouse);
            _screenInfoDrawer.DrawPositionInfo(g, _xMouse, _yMouse, Host.WindowWidth, Host.WindowHeight);
        }
        #endregion

        #region public method
        public void SetImageMagnifierControl(UCImageMagnifier ucImageMagnifier)
        {
            // Built with the shared settings object, so it sees the same settings the controller
            // passed to this operator.
            _magnifier = new ImageMagnifierController(ucImageMagnifier, ScreenOperationSettings, true);

            _magnifier.MagnifierSize = new System.Drawing.Size(240, 240);
        }
        #endregion
    }
}
