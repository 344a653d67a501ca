/*
 * Base class for the screen tools shown in the full-screen operation dialog. It holds the host,
 * shared settings, cursor type, last mouse position and info panel, and gives empty or default
 * event handlers for subclasses to override. Init must set the host before any handler runs,
 * because panel placement, sizes and closing all go through it. Mouse moves reposition the host's
 * info panel: it is either docked in the top-left or bottom-right corner away from the cursor or,
 * when _movePanelWithCursor is set, kept beside the cursor. The wheel changes the shared
 * PixelZoomSize and pushes the new value to the info panel.
 */
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;

using minoTec.Render;
using minoTec.Editor;
using minoTec.Utility;

using minoTec.Controls;

namespace minoTec.Domain
{
    internal class ScreenOperator
    {
        #region protected members
        //KnowAbout Dialog
        protected KnowAboutMsgBoxController _knowAboutMsgBoxController;
        //Mouse cursor
        protected CursorType _cursorType;

        //Info panel
        protected IScreenOperationInfoPanel _infoPanel;

        //Mouse position
        protected int _xMouse;
        /// <summary>
        /// Subclasses set these in UpdateDataWithMousePosition, and drawing reads them; they are
        /// 0,0 until the first accepted move.
        /// </summary>
        protected int _yMouse;
        #endregion
        
        #region private members
        /// <summary>
        /// Which side the panel is on; set by InitPanelControlPosition, and flipped by
        /// DetermineControlPanelPosition and MovePanelWithMouse.
        /// </summary>
        private ControlPanelPositionType _controlPanelPosition;
        private IScreenOperationHost _host;
        //global settings for operator
        private ScreenOperationSettings _settings;
        //Whether move control panel with cursor
        protected bool _movePanelWithCursor = false;
        #endregion

        #region private const members
        //Margin for control panel
        private int _controlPanelMarginX = 10;
        /// <summary>
        /// Pixel gap between a docked panel and the window edges; the hit-test buffer below widens
        /// the panel's area by 5 px when checking whether the cursor is near it.
        /// </summary>
        private int _controlPanelMarginY = 10;
        //move control panel if cursor is closed to it
        private int _controlPanelHitTestBuffer = 5; 
        /// <summary>
        /// Horizontal pixel gap between the cursor and the panel when the panel follows the cursor.
        /// </summary>
        private int _panelOffset = 40;
        #endregion

        #region public property
        //Host window
        public IScreenOperationHost Host 
        {
            get
            {
                return _host;
            }
        }

        //CursorType
        public CursorType CursorType
        {
            get
            {
                return _cursorType;
            }
        }

        public ScreenOperationSettings ScreenOperationSettings
        {
            get { return _settings; }
            // Replacing this object also changes what the wheel handler and SetPixelSizeForPanel
            // read and write.
            set { _settings = value; }
        }
        #endregion

        public ScreenOperator(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings settings)
        {
            _knowAboutMsgBoxController = knowAboutMsgBoxController;

            _settings = settings;
        }
        #region Public API

        //Init operator
        public void Init(IScreenOperationHost host)
        {
            // Must be called before any handler, because Host is null until then.
            _host = host;
        }
        #endregion

        #region Event method
        public virtual void ShowKnowAboutDialogIfNecessary()
        {
        }

        #region Position ControlPanel
        //determine position of ControlPanel
        public virtual void DetermineControlPanelPosition(int xMouse, int yMouse)
        {
            // With no info panel nothing happens; otherwise the panel jumps to the opposite corner
            // when the cursor comes near it, so it does not cover the point being worked on.
            Panel panelInfo = _host.OperatorInfoPanel;
            if (panelInfo == null)
            {
                return;
            }

            if (_movePanelWithCursor)
            {
                MovePanelWithMouse(panelInfo, xMouse, yMouse);
                return;
            }

            // Example: a Left panel at 10,10 sized 200x100 with the cursor at 150,50 gives 150 <
            // 215 and 50 < 115, so it moves Right.
            ControlPanelPositionType fNewType = _controlPanelPosition;

            switch (_controlPanelPosition)
            {
                case ControlPanelPositionType.Left:
                    {
                        if (xMouse < panelInfo.Left + panelInfo.Width + _controlPanelHitTestBuffer
                        && yMouse < panelInfo.Top + panelInfo.Height + _controlPanelHitTestBuffer)
                        {
                            fNewType = ControlPanelPositionType.Right;
                        }
                        break;
                    }
                case ControlPanelPositionType.Right:
                    {
                        // A Right panel is in the bottom-right corner, so a cursor below and to
                        // the right of its top-left corner, minus the buffer, sends it back Left.
                        if (xMouse > panelInfo.Left - _controlPanelHitTestBuffer
                            && yMouse > panelInfo.Top - _controlPanelHitTestBuffer)
                        {
                            fNewType = ControlPanelPositionType.Left;
                        }
                        break;
                    }
            }
            
            // SetControlPanelPosition runs only on a change, so an ordinary move does not
            // reposition the panel.
            if (fNewType != _controlPanelPosition)
            {
                _controlPanelPosition = fNewType;
                SetControlPanelPosition(_controlPanelPosition);
            }
        }

        //Init position for control panel before drawing
        public virtual void InitPanelControlPosition()
        {
            // A following panel starts to the right of the cursor; a docked panel starts in the
            // top-left corner.
            if (_movePanelWithCursor)
            {
                _controlPanelPosition = ControlPanelPositionType.Right;
            }
            else
            {
                _controlPanelPosition = ControlPanelPositionType.Left;
            }
            SetControlPanelPosition(_controlPanelPosition);
        }
        #endregion

        public virtual void UpdateDataWithMousePosition(int x, int y)
        { 
        }

        //update information for info panel
        public virtual void UpdateInfoPanel()
        { 
        }

        public virtual void OnMouseMoved(object sender, MouseEventArgs e)
        {
            // The base move handler only repositions the panel, so subclasses keep this behaviour
            // only if they call base.
            DetermineControlPanelPosition(e.X, e.Y);
        }

        public virtual void OnMouseClicked(object sender, MouseEventArgs e)
        {
        }

        //Handle mouse wheel event to changed zoom size
        public virtual void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event changes the size by Constants.ScreenMagnifierPixelSizeIncrement,
            // whatever the size of Delta; a Delta of zero counts as zooming out.
            int pixelZoomSize = _settings.PixelZoomSize;

            //往上滚动放大，往下滚动缩小
            if (e.Delta <= 0)
            {
                pixelZoomSize -= Constants.ScreenMagnifierPixelSizeIncrement;
            }
            else
            {
                pixelZoomSize += Constants.ScreenMagnifierPixelSizeIncrement;
            }
            // Written to the settings object shared by every operator the controller creates, so
            // later tools start at this size.
            _settings.PixelZoomSize = pixelZoomSize;
            SetPixelSizeForPanel();
        }

        //Handle mouse key down event
        public virtual void OnKeyDowned(object sender, KeyEventArgs e)
        { 
        }
        #endregion

        #region public interface for IScreenOperator
        public virtual void DrawOverlay(Graphics g)
        {
        }

        public virtual void ProcessAllDataInput()
        {
        }

        public virtual void AskToFinish(bool isOK = true)
        {
            // Closes the host dialog and passes isOK through.
            _host.CloseDialog(isOK);
        }
        #endregion

        #region private method
        protected void SetPixelSizeForPanel()
        {
            // Does nothing until a subclass sets _infoPanel.
            if (_infoPanel != null)
            {
                _infoPanel.SetScreenPixelZoomSize(_settings.PixelZoomSize);
            }
        }

        protected void MovePanelWithMouse(Panel panelInfo, int xMouse, int yMouse)
        {
            if (panelInfo == null)
            {
                return;
            }

            int left;

            if (_controlPanelPosition == ControlPanelPositionType.Left)
            {
                // Example: on the Left with panel width 200 and cursor x 150, 150-40-200 = -90 is
                // off screen, so left becomes 190 and the side flips to Right.
                if (xMouse - _panelOffset - panelInfo.Width >= 0)
                {
                    left = xMouse - _panelOffset - panelInfo.Width;
                }
                else
                {
                    left = xMouse + _panelOffset;
                    _controlPanelPosition = ControlPanelPositionType.Right;
                }
            }
            else
            {
                if (xMouse + _panelOffset + panelInfo.Width <= _host.WindowWidth)
                {
                    left = xMouse + _panelOffset;
                }
                else
                {
                    left = xMouse - _panelOffset - panelInfo.Width;
                    _controlPanelPosition = ControlPanelPositionType.Left;
                }
            }

            // The panel is centred on the cursor vertically and clamped to the window. For
            // example, with height 600, panel height 100 and y 580, top 530 overflows and becomes
            // 500.
            int top = yMouse - panelInfo.Height / 2;
            if (top < 0)
            {
                top = 0;
            }
            else if (top + panelInfo.Height > _host.WindowHeight)
            {
                top = _host.WindowHeight - panelInfo.Height;
            }

            // Location is assigned only when it differs, so a repeated position does not move the
            // panel again.
            if (left != panelInfo.Left || top != panelInfo.Top)
            {
                panelInfo.Location = new Point(left, top);
            }
        }

        //set ControlPanel position
        private void SetControlPanelPosition(ControlPanelPositionType type)
        {
            int left = 0;
            int top = 0;

            Panel panelInfo = _host.OperatorInfoPanel;

            if (panelInfo == null)
            {
                return;
            }

            // Left means the top-left corner at the margins; otherwise the bottom-right. For a
            // 1920x1080 window and a 200x100 panel that gives 1710,970.
            if (type == ControlPanelPositionType.Left)
            {
                left = _controlPanelMarginX;
                top = _controlPanelMarginY;
            }
            else
            {
                left = _host.WindowWidth - panelInfo.Width - _controlPanelMarginX;
                top = _host.WindowHeight - panelInfo.Height - _controlPanelMarginY;
            }

            if (left != panelInfo.Left || top != panelInfo.Top)
            {
                panelInfo.Location = new Point(left, top);
            }
        }
        #endregion
    }
}
