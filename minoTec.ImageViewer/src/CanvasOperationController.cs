using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.ImageViewer
{
    /// <summary>
    /// Runs the picture box's own viewing operations, mouse zoom and pan. The one matching the
    /// toolbar's current action (Zoom or Pan) takes the mouse on the image control; with any
    /// other action both stay off and the mouse is left to the editor.
    /// </summary>
    public class CanvasOperationController
    {
        #region Members
        private ImageZoomController _zoomController;
        private ImagePanOperation _panOperation;
        private IToolBoxManager _toolbar = null;
        #endregion

        #region Construction
        public CanvasOperationController(CursorController cursorController, IPicBox picBox, Control imgCanvasControl)
        {
            this._zoomController = new ImageZoomController(cursorController, picBox, imgCanvasControl);
            this._panOperation = new ImagePanOperation(cursorController, picBox, imgCanvasControl);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The toolbar whose selected button decides which operation is on.
        /// </summary>
        public IToolBoxManager Toolbar
        {
            set
            {
                if (this._toolbar != null)
                {
                    this._toolbar.SelectedButtonChanged -= this.OnToolbarSelectedButtonChanged;
                }
                this._toolbar = value;
                if (this._toolbar != null)
                {
                    this._toolbar.SelectedButtonChanged += this.OnToolbarSelectedButtonChanged;
                    this.SetCurrentAction(this._toolbar.CurrentAction);
                }
                else
                {
                    this.SetCurrentAction(ImageActionType.None);
                }
            }
        }

        /// <summary>
        /// True while zoom or pan is the current operation.
        /// </summary>
        public bool IsInViewingOperation
        {
            get { return this._zoomController.Enabled || this._panOperation.Enabled; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Switches the zoom operation on for Zoom, the pan operation for Pan, and both off for
        /// anything else.
        /// </summary>
        public void SetCurrentAction(ImageActionType action)
        {
            if (action != ImageActionType.Zoom && this._zoomController.Enabled)
            {
                this._zoomController.Cancel();
            }
            if (action != ImageActionType.Pan && this._panOperation.Enabled)
            {
                this._panOperation.Cancel();
            }

            this._zoomController.Enabled = action == ImageActionType.Zoom;
            this._panOperation.Enabled = action == ImageActionType.Pan;
        }

        /// <summary>
        /// Stops the running viewing operation (Escape); the caller resets the toolbar.
        /// </summary>
        public void CancelImageViewingOperation()
        {
            this._zoomController.Cancel();
            this._panOperation.Cancel();
        }

        /// <summary>
        /// The cursor the current viewing operation asks for, or null when none is on, so the
        /// cursor set by the editor stays.
        /// </summary>
        public Cursor DeterminCurrentCursor()
        {
            if (this._zoomController.Enabled)
            {
                return this._zoomController.GetSuggestedCursor();
            }
            if (this._panOperation.Enabled)
            {
                return this._panOperation.GetSuggestedCursor();
            }
            return null;
        }

        /// <summary>
        /// Draws what the current operation shows over the image, e.g. the zoom box.
        /// </summary>
        public void Draw(Graphics g)
        {
            if (this._zoomController.Enabled)
            {
                this._zoomController.Draw(g);
            }
            if (this._panOperation.Enabled)
            {
                this._panOperation.Draw(g);
            }
        }

        private void OnToolbarSelectedButtonChanged(object sender, SelectedButtonChangedEventArgs e)
        {
            try
            {
                this.SetCurrentAction(e.CurrentAction);
            }
            catch (System.Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
        #endregion
    }
}
