/*
 * Base behaviour shared by shape creators, which turn mouse and key input into a new shape held in
 * _shape. Init must run before input arrives, since the handlers use the broker, settings and
 * positioning controller it stores. A press records its origin in view and image coordinates,
 * moves set _mouseMoved, and ConstrainMovement applies Shift normalization and grid or guide
 * snapping. Creation ends with FinishCreatingGraphic, which hands a clone to the broker and marks
 * the creator done, or with Cancel, which disposes the shape.
 */
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Editor
{
    /// <summary>
    /// Base Shape Creator to capture mouse and drag event.
    /// Shape creators convert all mouse location into image coord.
    /// It uses IShape as standard shape to control the shape operation.
    /// </summary>
    class ShapeCreator : IShapeCreator
    {
        /// <summary>
        /// Fill type the shape had after default settings were applied; CheckTransparentFill
        /// restores it when T is released.
        /// </summary>
        protected FillType _initialFillType = FillType.Color;
        private bool _isEditing; // The creator has created a shape and is not done yet.
        protected IPicBox _picBox; // The image picture box, used to query information.
        protected IEditEventBroker _eventBroker; // Broker to fire events.
        protected IShape _shape; // The shape has been created.

        protected int _xMouseOrg; // Mouse press when it starts editing.
        protected int _yMouseOrg;
        protected float _xImageOrg; // Coord converted from mouse coord into image coordinate.
        protected float _yImageOrg;

        protected IFileService _service;
        protected DrawingSettings _defaultSettings;
        protected EditSettings _editSettings;
        protected IPositioningController _gridGuideController;

        /// <summary>
        /// Set by FinishCreatingGraphic and cleared by Cancel; the controller releases the shape
        /// only of creators that are not done.
        /// </summary>
        protected bool _isDone; 
        /// <summary>
        /// Set by TrackMouseMovement; while it is still false, CheckShapeSize gives the shape a
        /// default size.
        /// </summary>
        protected bool _mouseMoved;
        protected bool _canDeleteObjectsDuringCreation;

        #region Properties
        public IPicBox PicBox
        {
            set { _picBox = value; }
        }

        public bool IsEditing // To check whether the creator is creating/editing shape.
        {
            get
            {
                // Reports editing only while the flag is set and a shape actually exists, so a
                // released shape reads as not editing.
                if (!_isEditing)
                {
                    return false;
                }

                return _shape != null;
            }
            // Assignment sets the editing flag to the given value. Cancel and
            // FinishCreatingGraphic also clear it.
            set
            {
                _isEditing = value;
            }
        }

        public bool IsDone
        {
            get { return _isDone; }
        }

        public IShape Shape
        {
            get { return _shape; }
        }

        public bool CanDeleteObjectsDuringCreation
        {
            get { return _canDeleteObjectsDuringCreation; }
            set { _canDeleteObjectsDuringCreation = value; }
        }
        #endregion


        #region Constructor
        public ShapeCreator()
        {
            _isEditing = false;
        }

        public void Init(IEditEventBroker eventBroker, IFileService service, DrawingSettings defaultSettings,
            EditSettings editSettings, IPositioningController gridGuideController)
        {
            _eventBroker = eventBroker;
            _service = service;
            _defaultSettings = defaultSettings;
            _editSettings = editSettings;
            _gridGuideController = gridGuideController;
        }
        #endregion


        #region To be implemented on inheritted subclass.
        /// Shape Creator handle mouse event
        public virtual void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Overrides must still call TrackMouseMovement, or CheckShapeSize cannot tell a click
            // from a drag.
            TrackMouseMovement(e.X, e.Y);
        }

        public virtual void OnMouseDown(object sender, MouseEventArgs e)
        {
            _xMouseOrg = e.X;
            _yMouseOrg = e.Y;

            // The origin is kept both as raw mouse pixels, for TrackMouseMovement, and as image
            // coordinates, for placing the shape.
            FromViewToImage(_xMouseOrg, _yMouseOrg, out _xImageOrg, out _yImageOrg);
        }

        public virtual void OnMouseUp(object sender, MouseEventArgs e)
        {
        }

        public virtual void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        // Handle key event
        public virtual void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Called on both key down and key up so the T state is rechecked on every key change.
            CheckTransparentFill();
        }

        public virtual void OnKeyUp(object sender, KeyEventArgs e)
        {
            CheckTransparentFill();
        }
        #endregion


        #region Basic implemementation 
        public void Refresh()
        {
            _picBox.RefreshImage();
        }

        public virtual void DrawObject(Graphics g)
        {
            if (_shape == null)
            {
                return;
            }

            // Shapes recognised by SpecialShapeHelper are drawn by it and all others draw
            // themselves, both through the picture box's image-to-view converter.
            if (SpecialShapeHelper.IsSpecialShape(_shape))
            {
                SpecialShapeHelper.DrawSpecialShape(g, _shape, _picBox.ImageSpaceConverter);
            }
            else
            {
                _shape.Draw(g, _picBox.ImageSpaceConverter);
            }
        }

        public virtual void ReleaseResource()
        {
            if (_shape != null)
            {
                // Disposes the creator's own shape and drops the reference, so a second call does
                // nothing and IsEditing reads false.
                _shape.Dispose();
                _shape = null;
            }
        }

        public virtual void Cancel()
        {
            _isEditing = false;
            _isDone = false;

            ReleaseResource();

            SetCursor(Cursors.Default);
            Refresh();

            // The broker is notified only after the shape is released, the cursor reset and the
            // view refreshed.
            _eventBroker.FireEventAfterCancelCreateShape();
        }
        #endregion

        
        #region Protected properties/methods
        protected virtual void ConstrainMovement(ref float xImage, ref float yImage)
        {
            // Normalization runs first, so grid or guide snapping works on the already normalized
            // point.
            if (IsInNormalization())
            {
                NormalizeMove(ref xImage, ref yImage);
            }
            ConstrainMovementOnGridGuide(ref xImage, ref yImage);
        }

        protected virtual bool IsInNormalization()
        {
            return UtilKeyboard.IsShiftKeyPressed();
        }

        protected virtual void NormalizeMove(ref float xImage, ref float yImage)
        {
        }

        protected virtual void CheckShapeObject()
        {
        }

        protected virtual void ConstrainMovementOnGridGuide(ref float xImage, ref float yImage)
        {
            // The positioning controller receives the current shape and adjusts the coordinates in
            // place.
            _gridGuideController.GetSuggestedPosition(_shape, ref xImage, ref yImage);
        }

        protected virtual void CheckShapeSize()
        {
            // A press with no drag gives a 120 by 90 box at the press point in image units; for a
            // press at image (10, 20) the box becomes (10, 20, 120, 90).
            if (_shape != null && !_mouseMoved)
            {
                RectangleF rect = new RectangleF(_xImageOrg, _yImageOrg, 120, 90);
                _shape.BodyBox = rect;
            }
        }

        protected virtual void SetDefaultSettingsForShape()
        {
            // Requires _shape to be set; the fill type read after the defaults are applied becomes
            // the one T-release restores.
            UtilShape.UpdateShapeWithDefaultSettings(_shape, _defaultSettings);

            _initialFillType = _shape.StyleSettings.FillSettings.FillType;
            CheckTransparentFill();
        }

        protected virtual void CheckTransparentFill()
        {
            if (_shape == null ||
                _shape.StyleSettings == null || _shape.StyleSettings.FillSettings == null)
            {
                return;
            }

            FillType oldFillType = _shape.StyleSettings.FillSettings.FillType;

            // While T is held the fill is None; otherwise it returns to _initialFillType. Refresh
            // runs only when the type actually changed, so repeated key events don't redraw.
            if (UtilKeyboard.IsKeyDown(Keys.T))
            {
                _shape.StyleSettings.FillSettings.FillType = FillType.None;
            }
            else
            {
                _shape.StyleSettings.FillSettings.FillType = _initialFillType;
            }

            if (_shape.StyleSettings.FillSettings.FillType != oldFillType)
            {
                Refresh();
            }
        }

        protected void FromViewToImage(float xView, float yView, out float xImage, out float yImage)
        {
            _picBox.FromViewToImage(xView, yView, out xImage, out yImage);
        }

        protected void FromViewToImage(float xView, float yView, out PointF ptImage)
        {
            float xImage, yImage;
            _picBox.FromViewToImage(xView, yView, out xImage, out yImage);
            ptImage = new PointF(xImage, yImage);
        }

        protected void FromImageToView(float xImage, float yImage, out float xView, out float yView)
        {
            _picBox.FromImageToView(xImage, yImage, out xView, out yView);
        }

        protected double DistanceFromImageToView(double f)
        {
            return _picBox.ImageSpaceConverter.DistanceImageToView(f);
        }

        /// <summary>
        /// Maps a view point into image space and back, replacing it with the view position of its
        /// image coordinates.
        /// </summary>
        protected void NormalizePoint(ref float xView, ref float yView)
        {
            float xImage, yImage;
            FromViewToImage(xView, yView, out xImage, out yImage);
            FromImageToView(xImage, yImage, out xView, out yView);
        }

        protected void FinishCreatingGraphic(IShape shape, CreateShapeOptions options = null)
        {
            _isEditing = false;
            _isDone = true;

            if (shape != null)
            {
                // The broker receives a clone, so the creator's own shape stays separate and can
                // be released later without affecting the created graphic.
                _eventBroker.FireEventAfterCreateGraphic(shape.Clone() as IShape, options);
            }
        }

        protected void SetCursor(Cursor cursor)
        {
            _picBox.CurrentCursor = cursor;
        }

        protected void TrackMouseMovement(int xMouse, int yMouse)
        {
            // Movement counts only while editing, and a change of a single pixel from the press
            // origin is enough: press at (50, 60), move to (50, 61), and _mouseMoved becomes true.
            if (_isEditing)
            {
                if (xMouse != _xMouseOrg || yMouse != _yMouseOrg)
                {
                    _mouseMoved = true;
                }
            }
        }
        #endregion
    }
}
