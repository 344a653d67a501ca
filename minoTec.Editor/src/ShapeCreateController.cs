/*
 * Routes editor input to one active shape creator at a time and exposes operations on it. The
 * constructor configures the factory obtained from ShapeCreatorFactory.GetInstance with the
 * broker, file service, dialog factory, drawing defaults and positioning controller.
 * SetCurrentCreator then asks that factory for a creator, and RecreateShapeCreator rebuilds one
 * from the stored copy of the last action info. Mouse and key handlers forward to the creator only
 * while the document's shapes are visible, and Delete can be turned into an AskToDeleteShape
 * notification.
 */
using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Editor
{
    public class ShapeCreateController : IEditEventHandler
    {
        private IShapeCreator _currentCreator;
        private IPicBox _picBox;
        private IPicDocument _picDoc;
        private IEditEventBroker _eventBroker;
        /// <summary>
        /// Private copy of the last action passed to SetCurrentCreator, so RecreateShapeCreator can
        /// build an equivalent creator later.
        /// </summary>
        private ImageActionInfo _currentActionInfo;
        /// <summary>
        /// Raised from the Delete key only when the current creator allows deleting objects during
        /// creation; its in-progress shape is released before the event fires.
        /// </summary>
        public event EventHandler AskToDeleteShape;

        #region Properties
        public bool IsEditing
        {
            get
            {
                return _currentCreator != null ? _currentCreator.IsEditing : false;
            }
        }

        public IShapeCreator CurrentCreator
        {
            get { return _currentCreator; }
        }

        /// <summary>
        /// True only for vertex creators that report they can finish; any other creator, or none,
        /// gives false.
        /// </summary>
        public bool CanFinish
        {
            get
            {
                bool canFinish = false;
                if (_currentCreator is IVertexShapeCreator)
                {
                    canFinish = (_currentCreator as IVertexShapeCreator).CanFinish;
                }

                return canFinish;
            }
        }

        /// <summary>
        /// Edit mode is tied to shape visibility: while shapes are hidden, no input is forwarded to
        /// the creator.
        /// </summary>
        private bool IsInEditMode
        {
            get { return _picDoc.ShapesVisible; }
        }
        #endregion


        #region Constructor
        public ShapeCreateController(IPicBox picBox, IPicDocument picDoc, IEditEventBroker eventBroker, IFileService service,
            IDialogFactory dialogFactory, DrawingSettings defaultDrawingSettings, IPositioningController gridGuideController)
        {
            _picBox = picBox;
            _picDoc = picDoc;
            _eventBroker = eventBroker;

            // The factory is configured here, before any creator is requested, because
            // SetCurrentCreator and RecreateShapeCreator pass it only the action info.
            ShapeCreatorFactory factory = ShapeCreatorFactory.GetInstance();
            factory.EventBroker = eventBroker;
            factory.Service = service;
            factory.DialogFactory = dialogFactory;
            factory.DefaultDrawingSettings = defaultDrawingSettings;
            factory.GridGuideController = gridGuideController;

            _currentActionInfo = new ImageActionInfo();
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Copies the action rather than keeping the caller's object, so later changes by the
        /// caller don't affect RecreateShapeCreator. An unfinished creator's shape is released
        /// before the creator is replaced; a done creator's shape is left alone.
        /// </summary>
        public void SetCurrentCreator(ImageActionInfo actionInfo)
        {
            _currentActionInfo.CopyFrom(actionInfo);

            if (_currentCreator != null && !_currentCreator.IsDone)
            {
                _currentCreator.ReleaseResource();
            }

            _currentCreator = ShapeCreatorFactory.GetInstance().CreateShapeCreator(actionInfo);
        }

        public void RecreateShapeCreator()
        {
            // Does nothing until an action other than None has been stored, then replaces the
            // creator the same way SetCurrentCreator does.
            if (_currentActionInfo.ActionType != ImageActionType.None)
            {
                if (_currentCreator != null && !_currentCreator.IsDone)
                {
                    _currentCreator.ReleaseResource();
                }

                _currentCreator = ShapeCreatorFactory.GetInstance().CreateShapeCreator(_currentActionInfo);
            }
        }

        public void Draw(Graphics g)
        {
            if (_currentCreator != null)
            {
                // A custom-tool creator draws only while the cursor is inside the picture box's
                // client area; other creators draw whenever they exist.
                bool canDraw = (!(_currentCreator is CustomToolCreator)) || _picBox.ClientContainsCursor();
                if(canDraw)
                {
                    _currentCreator.DrawObject(g);
                }                
            }
        }

        public void CancelOperation()
        {
            if (_currentCreator != null)
            {
                _currentCreator.Cancel();
            }
        }

        public void FinishOperation()
        {
            // Only vertex creators have an explicit finish; for any other creator this does
            // nothing.
            if (_currentCreator is IVertexShapeCreator)
            {
                (_currentCreator as IVertexShapeCreator).FinishOperation();
            }
        }

        public IShape CreateScaleBar()
        {
            IShape shape = null;
            // Returns null when the document has no defined scale.
            if (_picDoc.HasDefinedScale)
            {
                shape = ShapeCreatorFactory.GetInstance().CreateScaleBarCreator().CreateShape();
            }
            return shape;
        }

        public void DeleteShapesFromCreation()
        {
            if (_currentCreator != null && _currentCreator.CanDeleteObjectsDuringCreation)
            {
                _currentCreator.ReleaseResource();
            }
        }
        #endregion


        #region Implement interface IEditEventHandler
        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            // A left press while shapes are hidden shows a warning and is dropped; other buttons
            // in that state return silently through the IsInEditMode check.
            if ((e.Button == MouseButtons.Left && !CheckShapesVisible()) ||
                !IsInEditMode || _currentCreator == null)
            {
                return;
            }

            _currentCreator.OnMouseDown(sender, e);
        }

        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!IsInEditMode || _currentCreator == null)
            {
                return;
            }

            _currentCreator.OnMouseMove(sender, e);
        }

        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!IsInEditMode || _currentCreator == null)
            {
                return;
            }

            _currentCreator.OnMouseUp(sender, e);
        }

        public void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsInEditMode || _currentCreator == null)
            {
                return;
            }

            _currentCreator.OnMouseDoubleClick(sender, e);
        }

        public void OnMouseWheel(object sender, ExtendedMouseEventArgs e)
        {
        }

        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (!IsInEditMode)
            {
                return;
            }

            bool execOnCreator = false;
            // Escape cancels the creator and Delete may be consumed by the deletion request; a
            // consumed key is not forwarded, and every other key reaches the creator's own
            // OnKeyDown.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    if (_currentCreator != null)
                    {
                        _currentCreator.Cancel();
                        execOnCreator = true;
                    }
                    break;
                case Keys.Delete:
                    execOnCreator = FireEvent_AskToDeleteShape();
                    break;
            }

            if (!execOnCreator && _currentCreator != null)
            {
                _currentCreator.OnKeyDown(sender, e);
            }
        }

        public void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (!IsInEditMode || _currentCreator == null)
            {
                return;
            }

            _currentCreator.OnKeyUp(sender, e);
        }
        #endregion


        #region Private methods
        /// <summary>
        /// Warns through the event broker when shapes are hidden, then returns the visibility.
        /// </summary>
        private bool CheckShapesVisible()
        {
            bool visible = _picDoc.ShapesVisible;
            if (!visible)
            {
                _eventBroker.ShowWarning(Resources.ShapeCreateController_WarnShapesInvisible);
            }
            return visible;
        }

        private bool FireEvent_AskToDeleteShape()
        {
            bool processed = false;
            // With no subscribers nothing is released, and Delete is then forwarded to the creator
            // as an ordinary key.
            if (AskToDeleteShape == null)
            {
                return processed;
            }

            if (CurrentCreator != null && CurrentCreator.CanDeleteObjectsDuringCreation)
            {
                CurrentCreator.ReleaseResource();
                AskToDeleteShape(this, new EventArgs());
                processed = true;
            }

            return processed;
        }
        #endregion
    }
}
