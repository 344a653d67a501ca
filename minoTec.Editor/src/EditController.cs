/*
 * Connects a picture box control to the shape editing machinery and is the single entry point for
 * editing commands from the rest of the editor. The constructor subscribes to the picture box's
 * mouse, key and drawing events. It builds a create controller and a modify controller, and
 * GetCurrentEventHandler routes each input event to one of them according to the stored action
 * info. Changes to the document become commands on the CommandManager, so they can be undone, and
 * most then go through RedrawAndNotifyChange, which refreshes the view, sets the dirty flag and
 * raises the UI status and content events. The selection and the locked shape set are single
 * instances shared with the modify controller, the paste controller, the command manager and the
 * angular dimension provider, so every one of them sees the same state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Document;
using minoTec.Editor.Properties;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Implements the broker and provider interfaces by handing itself to the controllers it
    /// builds: the create and modify controllers receive this instance as their broker, and the
    /// shape properties configuration receives it as its ShapeProvider.
    /// </summary>
    public class EditController : IEditEventBroker, IEditController, IShapeProvider, IPropertyEventListener
    {
        #region tools

        private IPicBox _picBox;
        private IToolBoxManager _toolBox;
        private Document.Document _picDoc;
        /// <summary>
        /// Created once in the constructor and changed in place by CopyFrom and Clear, never
        /// replaced, so every reference to it sees the current action. Its ActionType and
        /// SubActionType decide which controller receives input.
        /// </summary>
        private ImageActionInfo _currentActionInfo;
        private ShapeCreateController _createController;
        private ShapeModifyController _modifyController;
        private PasteController _pasteController;
        /// <summary>
        /// Holds the current selection for the document. The same instance is handed to the angular
        /// dimension provider, the modify controller and the paste controller, so a selection
        /// change made by any one of them is visible here at once.
        /// </summary>
        private SelectedShapes _selectedShapes;
        private CommandManager _commandManager;
        private IFileService _service;
        private IDialogFactory _dialogFactory;
        private IPositioningController _gridGuideController;
        private EditorFacadeSettings _settings;
        /// <summary>
        /// Draws the selection box used for shapes, with its default colours. The modify controller
        /// draws with it, and OnPicBoxAfterDrawImage paints it after the document content.
        /// </summary>
        private SelectionBoxController _shapeSelectionController;
        /// <summary>
        /// Draws the second kind of selection box: a transparent fill inside a solid frame in red
        /// and yellow. It is painted last, and it shows its size only while
        /// ShouldShowSizeForSelectionBox is true.
        /// </summary>
        private SelectionBoxController _genericSelectionController;
        /// <summary>
        /// Holds the locked shapes of the active layer while editing. It is shared with the modify
        /// controller and the command manager, and it is loaded from and stored back to the
        /// document by GetEditDataFromImageDocument and SaveEditDataToImageDocument.
        /// </summary>
        private LockedShapeManager _lockedShapes;
        private AngularDimensionProvider _angularDimensionProvider;
        /// <summary>
        /// Maps each action type to the controller that handles it. InitEditEventHandlers fills it
        /// at the end of construction. A type with no entry has no handler, and input events for it
        /// are then dropped.
        /// </summary>
        private Dictionary<ImageActionType, IEditEventHandler> _editEventHandlers;
        /// <summary>
        /// Set to true by RedrawAndNotifyChange and by the vertex, unselect and fill image
        /// handlers. Clear and SetEdit reset it to false, and callers can also set it through
        /// IsDirty.
        /// </summary>
        private bool _isDirty;

        #endregion

        #region States

        public bool HasSelection
        {
            get { return (this._selectedShapes.Count>0); }
        }

        public int SelectedShapeCount
        {
            get { return this._selectedShapes.Count; }
        }

        public bool HasDataInClipboard
        {
            get
            {
                // Any clipboard content that the paste controller classifies as other than Unknown
                // counts as pasteable, whether or not a later Paste would accept it.
                return (!(this._pasteController.GetClipboardDataType() == ClipboardDataType.Unknown));
            }
        }

        public bool CanFlipOnSelectedShapes
        {
            get
            {
                // An empty selection gives false without asking ShapeTypeInfo. The same guard
                // opens most of the Support and Found properties below.
                if (!(this._selectedShapes.Count>0))                   
                    return false;

                return ShapeTypeInfo.SupportFlip(this._selectedShapes.SelecedShapes);
            }
        }

        public bool SelectedShapesSupportShadow
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;

                return ShapeTypeInfo.SupportShadow(this._selectedShapes.SelecedShapes);
            }
        }

        public bool SelectedShapesSupportFormatting
        {
            // Unlike its neighbours, this property has no empty selection guard. The list goes
            // straight to ShapeTraverseHelper, so the result for no selection is whatever that
            // helper returns for an empty list.
            get { return (ShapeTraverseHelper.SupportFormatting(this._selectedShapes.SelecedShapes)); }
        }

        public bool SelectedShapesSupportGrouping
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                
                return ShapeTypeInfo.SupportGrouping(this._selectedShapes.SelecedShapes);
            }
        }

        public bool SelectedShapesSupportGlow
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                return ShapeTypeInfo.SupportGlow(this._selectedShapes.SelecedShapes);
            }
        }

        public bool SelectedShapesSupportWavyLine
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                return ShapeTypeInfo.SupportWavyLine(this._selectedShapes.SelecedShapes);
            }
        }

        /// <summary>
        /// "Support" properties ask whether the selection can take a feature. This one and
        /// FoundRoundCornersInSelectedShapes ask ShapeTypeInfo whether the feature is already
        /// present in the selection.
        /// </summary>
        public bool FoundWavyLineInSelectedShapes
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                return ShapeTypeInfo.FoundWavyLine(this._selectedShapes.SelecedShapes);
            }
        }

        public bool SelectedShapesSupportRoundCorners
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                return ShapeTypeInfo.SupportRoundCorners(this._selectedShapes.SelecedShapes);
            }
        }

        public bool FoundRoundCornersInSelectedShapes
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                return ShapeTypeInfo.FoundRoundCorners(this._selectedShapes.SelecedShapes);
            }
        }

        public bool SelectedShapesSupportText
        {
            get
            {
                if (!(this._selectedShapes.Count>0))
                    return false;
                
                return ShapeTypeInfo.SupportText(this._selectedShapes.SelecedShapes);
            }
        }

        public ICommandManager CommandManager
        {
            get { return this._commandManager; }
        }

        private bool ShouldShowSizeForSelectionBox
        {
            get
            {
                // True only in the Select action with the Selection sub action.
                // OnPicBoxAfterDrawImage uses it so that only this kind of rubber band box shows
                // its size.
                if (this._currentActionInfo.ActionType == ImageActionType.Select)
                    return (this._currentActionInfo.SubActionType == SubActionType.Selection);

                return false;
            }
        }

        public bool IsFormatPainterReady
        {
            get
            {
                // In the Select action with the FormatPainter sub action, the next selection
                // receives the formatting copied earlier.
                if (this._currentActionInfo == null)
                    return false;
                
                if (this._currentActionInfo.ActionType == ImageActionType.Select)
                    return (this._currentActionInfo.SubActionType == SubActionType.FormatPainter);

                return false;
            }
        }

        public IShape CurrentShape
        {
            get { return (this._selectedShapes.GetSelectedShape()); }
        }

        public List<IShape> SelectedShapes
        {
            get { return this._selectedShapes.SelecedShapes; }
        }

        public IAngularDimensionProvider AngularDimensionProvider
        {
            get { return this._angularDimensionProvider; }
        }

        public bool IsDirty
        {
            get { return _isDirty; }
            set { this._isDirty = value; }
        }

        public bool HasLockedShapes
        {
            // Counts the shared locked shape set, which reflects the active layer only after
            // GetEditDataFromImageDocument has loaded it.
            get { return (this._lockedShapes.Count>0); }
        }

        public bool HasUnlockedShapes
        {
            get
            {
                List<IShape> shapes = this._modifyController.GetAllUnlockShapes();
                // A null list from the modify controller counts as zero unlocked shapes.
                int nCount = shapes == null ? 0 : shapes.Count;
                return (nCount>0);
            }
        }

        public bool HasShapesOutsideCanvas
        {
            get
            {
                bool bHasShapesOutsideCanvas = false;
                // RectangleF.Contains(RectangleF) is true only when the shape's extent lies wholly
                // inside the canvas. With a canvas of (0,0,100,100), an extent of (90,10,20,20)
                // reaches x=110, so it counts as outside. The loop stops at the first such shape,
                // and an empty document gives false.
                RectangleF refCanvasBox = this._picBox.CanvasBox;

                foreach (IShape shape in this._picDoc)
                {
                    RectangleF shapeBox = shape.Extent;
                    if (!refCanvasBox.Contains(shapeBox))
                    {
                        bHasShapesOutsideCanvas = true;
                        break;
                    }
                }

                return (bHasShapesOutsideCanvas);
            }
        }

        public bool IsCreatingVertexShape
        {
            get
            {
                // Three conditions must all hold: the create controller is the active handler, its
                // creator implements IVertexShapeCreator, and the creator is in the middle of
                // editing.
                if (!(GetCurrentEventHandler() == this._createController))
                    return false;

                IShapeCreator creator = this._createController.CurrentCreator;
                IVertexShapeCreator vCreator = creator as IVertexShapeCreator;
                if (creator == null || vCreator == null)
                    return false;
                
                return creator.IsEditing;
            }
        }

        public bool AllowContextMenu
        {
            get
            {
                EditSettings editSettings = this._settings.EditSettings;
                // When the settings say a right click finishes a vertex shape, that click must not
                // also open the context menu, so the menu is suppressed only while such a shape is
                // being drawn.
                if (this.IsCreatingVertexShape && editSettings.RightClickFinshCreation)
                    return false;
                
                return true;
            }
        }

        public bool CanFinishCreatingVertexShape
        {
            get
            {
                if (!(GetCurrentEventHandler() == this._createController))
                    return false;

                IShapeCreator creator = this._createController.CurrentCreator;
                IVertexShapeCreator vCreator = creator as IVertexShapeCreator;
                if (creator == null || vCreator == null)
                    return false;

                // Even when a vertex shape is being drawn, the creator decides whether finishing
                // is allowed yet, for example whether enough vertices exist. Outside editing the
                // answer is false.
                if (creator.IsEditing)
                    return vCreator.CanFinish;
                
                return false;
            }
        }

        #endregion

        #region events

        /// <summary>
        /// The Fire methods below raise these events only when a subscriber is attached.
        /// AskToUpdateUICommandStatus and ContentChanged are raised after almost every change, so
        /// subscribers should be cheap.
        /// </summary>
        public event AskToUpdateUICommandStatusEventHandler AskToUpdateUICommandStatus;
        public event AskToModifyShapePropertyEventHandler AskToModifyShapeProperty;
        public event EventHandler ContentChanged;
        public event EventHandler AfterCancelCreateShape;
        public event AfterCreateSectionBoxEventHandler AskToCopyImageRegion;
        public event EventHandler AskToCancelCopyImageRegion;
        public event EventHandler AskToCancelSetLengthScale;
        public event EventHandler AskToExitFormatPainterSession;
        public event CurrentEditObjectChangedEventHandler CurrentEditObjectChanged;

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// The order of construction matters. The selection must exist before the angular dimension
        /// provider and the modify controller, which share it. Both controllers must exist before
        /// InitEditEventHandlers stores references to them. The creator factory and the measurement
        /// provider are static or singleton services, and they are initialised here with this
        /// document and picture box.
        /// </summary>
        public EditController(IPicBox picBox, IToolBoxManager toolBox, Document.Document picDoc, IFileService service, IDialogFactory dialogFactory, EditorFacadeSettings settings, IPositioningController gridGuideController, IConfigShapeProperties configShapeProperties)
        {
            _currentActionInfo = new ImageActionInfo();

            _service = service;
            _dialogFactory = dialogFactory;
            this._selectedShapes = new SelectedShapes(picDoc);

            this._shapeSelectionController = new SelectionBoxController(picBox.ImageSpaceConverter);
            this._angularDimensionProvider = new AngularDimensionProvider(this._selectedShapes);
            this._genericSelectionController = new SelectionBoxController(picBox.ImageSpaceConverter);
            // The generic selection box is drawn as a frame only, with no fill, so the image below
            // it stays visible.
            this._genericSelectionController.SelectionBoxColor = Color.Transparent;
            this._genericSelectionController.SelectionBoxFrameColor1 = Color.Red;
            this._genericSelectionController.SelectionBoxFrameColor2 = Color.Yellow;
            this._genericSelectionController.UseSolidLienForFrame = true;

            this._lockedShapes = new LockedShapeManager();
            
            _picBox = picBox;
            _toolBox = toolBox;
            _picDoc = picDoc;
            this._settings = settings;
            this._gridGuideController = gridGuideController;

            // The shape properties configuration asks this controller for the shapes it works on,
            // so it must be set before any properties dialog is used.
            configShapeProperties.ShapeProvider = this;
            ShapeCreatorFactory shapeCreatorFactory = ShapeCreatorFactory.GetInstance();
            shapeCreatorFactory.Init(picBox, picDoc, configShapeProperties, this._settings);
            // Measurement text uses the length units from the unit settings as they are at
            // construction time.
            MeasurementInfoProvider.Init(picDoc, this._settings.UnitSettings.LengthUnits);

            // Every raw input and drawing event from the picture box is routed through this class.
            // The handlers then pass them to whichever controller GetCurrentEventHandler selects.
            this._picBox.ControlMouseDown += new MouseDownEvent(this.PicBoxOnMouseDown);
            this._picBox.ControlMouseMove += new MouseMoveEvent(this.PicBoxOnMouseMove);
            this._picBox.ControlMouseUp += new MouseUpEvent(this.PicBoxOnMouseUp);
            this._picBox.ControlMouseDoubleClick += new MouseDoubleClickEvent(this.OnPicBoxMouseDoubleClick);
            this._picBox.ControlMouseWheel += new MouseWheelEvent(this.OnPicBoxMouseWheel);
            this._picBox.ControlKeyDown += new KeyDownEvent(this.OnPicBoxKeyDown);
            this._picBox.ControlKeyUp += new KeyDownEvent(this.OnPicBoxKeyUp);
            this._picBox.AfterDrawImage += new AfterDrawImageEventHandler(this.OnPicBoxAfterDrawImage);
            this._picBox.CanvasChanged += new EventHandler(this.OnPicBoxCanvasChanged);
            this._picBox.ImageChanged += new EventHandler(this.OnPicBoxImageChanged);

            // The create controller receives this instance as its broker, so it reports finished
            // shapes through FireEventAfterCreateGraphic and cancelled ones through
            // FireEventAfterCancelCreateShape.
            this._createController = new ShapeCreateController(picBox, this._picDoc, this, this._service, this._dialogFactory, this._settings.DrawingSettings, this._gridGuideController);
            this._createController.AskToDeleteShape += new EventHandler(this.OnCreateController_AskToDeleteShape);

            this._modifyController = new ShapeModifyController(picBox, picDoc, this._selectedShapes, this, 
                this._gridGuideController, this._shapeSelectionController, this._genericSelectionController, this._lockedShapes, settings);
            // The modify controller does not change the document itself for these operations. It
            // raises Ask events, and the CommandDispatcher handlers turn each one into an undoable
            // command.
            this._modifyController.AskToDeleteShape += new AskToDeleteShapeEventHandler(this.OnModifyController_AskToDeleteShape);
            this._modifyController.AskToMoveShape += new AskToMoveShapeEventHandler(this.OnModifyController_AskToMoveShape);
            this._modifyController.AskToMoveShapeMainBody += new AskToMoveShapeMainBodyEventHandler(this.OnModifyController_AskToMoveShapeMainBody);
            this._modifyController.AskToRotateShape += new AskToRotateShapeEventHandler(this.OnModifyController_AskToRotateShape);
            this._modifyController.AskToResizeShape += new AskToResizeShapeEventHandler(this.OnModifyController_AskToResizeShape);
            this._modifyController.AskToModifyShape += new AskToModifyShapeEventHandler(this.OnModifyController_AskToModifyShape);
            this._modifyController.AskToDuplicateShape += new AskToDuplicateShapeEventHandler(this.OnModifyController_AskToDuplicateShape);
            this._modifyController.AfterUnselectShape += new EventHandler(this.OnModifyController_AfterUnselectShape);
            this._modifyController.AskToDeleteVertex += new AskToDeleteVertexEventHandler(this.OnModifyController_AskToDeleteVertex);
            this._modifyController.AskToAddVertex += new AskToAddVertexEventHandler(this.OnModifyController_AskToAddVertex);
            this._modifyController.AskToZoomFillImage += new AskToZoomFillImageEventHandler(this.OnModifyController_AskToZoomFillImage);
            this._modifyController.AskToPanFillImage += new AskToPanFillImageEventHandler(this.OnModifyController_AskToPanFillImage);
            this._modifyController.AskToChangeFontSize += new AskToChangeFontSizeEventHandler(this.OnModifyController_AskToChangeFontSize);
            this._modifyController.AskToSplitShape += new AskToSplitShapeEventHandler(this.OnModifyController_AskToSplitShape);
            this._modifyController.AskToFillShapeWithCurrentImage += this.OnModifyController_AskToFillShapeWithCurrentImage;

            this._pasteController = new PasteController(this._picBox, this._picDoc, this._selectedShapes, this._settings);
            // The command manager shares the modify controller and the locked shape set, so undo
            // and redo can reach the same selection and lock state the user is working with.
            this._commandManager = new CommandManager(this._picBox, this._picDoc, this._modifyController, this._lockedShapes);

            // This must run last: the dictionary stores the controller references, and before this
            // point they would still be null.
            this.InitEditEventHandlers();
        }

        #endregion

        #region Event Control

        /// <summary>
        /// Maps each action type to the controller that receives its input. Selection, Pan and Zoom
        /// and the vertex tools go to the modify controller; every drawing type goes to the create
        /// controller. Dictionary.Add throws on a duplicate key, so each type may appear only once.
        /// </summary>
        private void InitEditEventHandlers()
        {
            this._editEventHandlers = new Dictionary<ImageActionType, IEditEventHandler>();
            this._editEventHandlers.Add(ImageActionType.Select, this._modifyController);
            this._editEventHandlers.Add(ImageActionType.Pan, this._modifyController);
            this._editEventHandlers.Add(ImageActionType.Zoom, this._modifyController);
            this._editEventHandlers.Add(ImageActionType.AddVertex, this._modifyController);
            this._editEventHandlers.Add(ImageActionType.DelVertex, this._modifyController);
            // Every drawing tool, from Text on, goes to the create controller.
            foreach (ImageActionType actionType in Enum.GetValues(typeof(ImageActionType)))
            {
                // The test compares the enum's numeric values. A drawing type declared with a
                // value below Text would get no entry, and GetCurrentEventHandler would return
                // null for it.
                if (actionType >= ImageActionType.Text)
                    this._editEventHandlers.Add(actionType, this._createController);
            }
        }

        #endregion

        #region Firing Events

        /// <summary>
        /// Called by the create controller and by the direct creation methods. A length scale
        /// result only sets the image scale. Any other shape becomes an undoable create command and
        /// is reported as the new selection. A null shape, such as a cancelled or empty creation,
        /// only triggers a redraw. The UI status event is raised after the try block, so it fires
        /// even when an error was shown.
        /// </summary>
        public void FireEventAfterCreateGraphic(IShape shape, CreateShapeOptions options=null)
        {
            try
            {
                if (options != null && options.ShapeType == ShapeType.LengthScale)
                {
                    this.ProcessCreatingLengthScale(shape, options);
                }
                else if (shape != null)
                {
                    this._commandManager.AddCommandCreateShape(shape);
                    // ShouldKeepCurrentActionAfterShapeCreation may re-arm both controllers as a
                    // side effect. When it returns false, the tool box goes back to its default
                    // button.
                    if (!this.ShouldKeepCurrentActionAfterShapeCreation())
                        this._toolBox.PushDefaultButton();

                    List<IShape> shapes = new List<IShape>();
                    shapes.Add(shape);
                    this.FireEventAfterSelectedShapesChanged(shapes);
                    this.RedrawAndNotifyChange();
                }
                else
                {
                    this.Redraw();
                }
            }

            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            this.FireEvent_AskUpdateUICommandStatus();
        }

        /// <summary>
        /// A null list is passed on as it is. Callers such as Cut, Paste and unselect use null when
        /// there is no specific set of shapes to report. A subscriber's exception is shown rather
        /// than passed back to the caller.
        /// </summary>
        public void FireEventAfterSelectedShapesChanged(List<IShape> shapes)
        {
            try
            {
                CurrentEditObjectChangedEventArgs eventArgs = new CurrentEditObjectChangedEventArgs(shapes);
                if (this.CurrentEditObjectChanged != null)
                    this.CurrentEditObjectChanged(this, eventArgs);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void FireEventContentChanged()
        {
            if (this.ContentChanged != null)
                ContentChanged(this, new EventArgs());
        }

        public void FireEventAskToModifyShapeProperty(IShape shape)
        {
            // Nothing is raised for a null shape. The arguments carry the shape together with its
            // index in the document.
            if (this.AskToModifyShapeProperty != null && shape != null)
            {
                ShapeEventArgs eventArgs = this.CreateShapeEventArgs(shape);
                this.AskToModifyShapeProperty(this, eventArgs);
            }
        }

        public void FireEventAfterCancelCreateShape()
        {
            // The selection is cleared before subscribers are told about the cancel, so they see
            // an empty selection.
            this.SelectNone();
            
            if (this.AfterCancelCreateShape != null)
                this.AfterCancelCreateShape(this, new EventArgs());
        }

        public void FireEventAskToCancelCopyImageRegion()
        {
            if (this.AskToCancelCopyImageRegion != null)
                this.AskToCancelCopyImageRegion(this, new EventArgs());
        }

        public void FireEventAskToCopyImageRegion(RectangleF region)
        {
            if (this.AskToCopyImageRegion != null)
            {
                // The region is passed through unchanged, in whatever coordinates the caller used.
                AfterCreateSelectionBoxEventArgs e = new AfterCreateSelectionBoxEventArgs(region);
                this.AskToCopyImageRegion(this, e);
            }
        }

        public void FireEventAskToCancelSetLengthScale()
        {
            if (this.AskToCancelSetLengthScale != null)
                this.AskToCancelSetLengthScale(this, new EventArgs());
        }

        public void FireEventAskToExitFormatPainterSession()
        {
            try
            {
                if (this.AskToExitFormatPainterSession != null)
                {
                    EventArgs eventArgs = new EventArgs();
                    this.AskToExitFormatPainterSession(this, eventArgs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void ShowWarning(string msg)
        {
            UtilMsgBox.ShowWarningMsg(msg);
        }

        #endregion

        #region property bucket

        /// <summary>
        /// Called when a format painter click lands on shapes. A null list records no command, but
        /// the painter session is ended in both cases.
        /// </summary>
        public void AskToApplyFormatPainter(List<IShape> shapes)
        {
            if (shapes != null)
            {
                this._commandManager.AddCommandPasteFormatting(shapes);
                this.RedrawAndNotifyChange();
            }

            this.FireEventAskToExitFormatPainterSession();
        }

        #endregion

        #region Handling UI Events

        /// <summary>
        /// Mouse down, mouse up and double click all pass the event to the active controller and
        /// then request a UI status update, because they can change the selection or the creation
        /// state.
        /// </summary>
        private void PicBoxOnMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler != null)
                    handler.OnMouseDown(sender, e);

                FireEvent_AskUpdateUICommandStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Unlike the other input handlers, errors here go to LogHelper.LogError rather than
        /// ShowError, and no UI status request is raised on each move.
        /// </summary>
        private void PicBoxOnMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler != null)
                    handler.OnMouseMove(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        private void PicBoxOnMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler != null)
                    handler.OnMouseUp(sender, e);

                FireEvent_AskUpdateUICommandStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnPicBoxMouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler != null)
                    handler.OnMouseDoubleClick(sender, e);

                FireEvent_AskUpdateUICommandStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnPicBoxMouseWheel(object sender, ExtendedMouseEventArgs e)
        {
            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler != null)
                    handler.OnMouseWheel(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Page Up, Page Down, Home and End scroll the view whatever tool is active, and they never
        /// reach the controller. Control and Shift are passed to the page scroll helpers. All other
        /// keys go to the active controller. The UI status request sits outside the try block, so
        /// it runs even after an error.
        /// </summary>
        private void OnPicBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                bool bControl = e.Control;
                bool bShift = e.Shift;
                bool bHandled = false;

                switch (e.KeyCode)
                {
                    case Keys.Prior:
                        ImageViewHelper.ScrollImagePageUp(this._picBox, bControl, bShift);
                        bHandled = true;
                        break;

                    case Keys.Next:
                        ImageViewHelper.ScrollImagePageDown(this._picBox, bControl, bShift);
                        bHandled = true;
                        break;

                    case Keys.Home:
                        this._picBox.ScrollToLeftTop();
                        bHandled = true;
                        break;

                    case Keys.End:
                        this._picBox.ScrollToRightBottom();
                        bHandled = true;
                        break;
                }

                if (!bHandled)
                {
                    IEditEventHandler handler = GetCurrentEventHandler();
                    if (handler != null)
                        handler.OnKeyDown(sender, e);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            FireEvent_AskUpdateUICommandStatus();
        }

        /// <summary>
        /// Key up only reaches the controller. No UI status update follows it.
        /// </summary>
        private void OnPicBoxKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler != null)
                    handler.OnKeyUp(sender, e);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Both a canvas change and an image change make the document rebuild its shapes' filter
        /// resources, since those depend on the image beneath.
        /// </summary>
        private void OnPicBoxCanvasChanged(object sender, EventArgs e)
        {
            try
            {
                this._picDoc.UpdateFilterResourceForShapes();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnPicBoxImageChanged(object sender, EventArgs e)
        {
            try
            {
                this._picDoc.UpdateFilterResourceForShapes();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The action info is copied into the stored instance, not kept by reference. From then on
        /// GetCurrentEventHandler routes by the new action. Both controllers are told in either
        /// case, so the one that is not active can drop its state.
        /// </summary>
        public void CurrentActionChanged(ImageActionInfo actionInfo)
        {
            try
            {
                this._currentActionInfo.CopyFrom(actionInfo);
                this._createController.SetCurrentCreator(actionInfo);
                this._modifyController.SetCurrentAction(actionInfo);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            this.FireEvent_AskUpdateUICommandStatus();
        }

        /// <summary>
        /// The document is always drawn. The editing overlays are added only when the current zoom
        /// factor is in use. In the draw without it, DrawDocumentContent uses an image sized
        /// converter, which gives a render of the content alone. The overlays are painted in order:
        /// creation, modification, grid and guides, shape selection box, then the generic selection
        /// box on top.
        /// </summary>
        private void OnPicBoxAfterDrawImage(object sender, DrawImageEventArgs e)
        {
            try
            {
                Graphics graphics = e.Graphics;
                UtilDrawing.SetHighQualityForGraphics(graphics);
                this.DrawDocumentContent(graphics, e.UseCurrentZoomFactor);

                if (e.UseCurrentZoomFactor)
                {
                    this._createController.Draw(graphics);
                    this._modifyController.Draw(graphics);

                    this._gridGuideController.Draw(graphics);
                    this._shapeSelectionController.Draw(graphics, false);
                    this._genericSelectionController.Draw(graphics, this.ShouldShowSizeForSelectionBox);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Public Impl

        /// <summary>
        /// Resets the editing state: the action, the modify controller, the selection, the undo
        /// history and the locked shapes. The document itself is not touched and no events are
        /// raised.
        /// </summary>
        public void Clear()
        {
            this._isDirty = false;
            this._currentActionInfo.Clear();

            this._modifyController.Clear();
            this._selectedShapes.Clear();
            this._commandManager.Clear();
            this._lockedShapes.Clear();
        }

        /// <summary>
        /// Switching the active layer starts a fresh edit, so the dirty flag is cleared.
        /// </summary>
        public void SetEdit(string layerName)
        {
            this._picDoc.SetActiveLayer(layerName);
            this._isDirty = false;
            this.FireEvent_AskUpdateUICommandStatus();
        }

        public void DrawDocumentContent(Graphics g, bool bUseCurrentZoomFactor)
        {
            // With the current zoom, the picture box's converter maps to screen space. Otherwise a
            // new converter built from the image width and height draws at image scale. The
            // document draws its active layer above the others in both cases.
            IImageSpaceConverter converter = null;
            if (bUseCurrentZoomFactor)
                converter = this._picBox.ImageSpaceConverter;
            else
            {
                converter = new ImageSpaceConverter(this._picBox.ImageSize.Width, this._picBox.ImageSize.Height);
            }

            this._picDoc.DrawWithActiveLayerTopMost(g, converter);
        }

        /// <summary>
        /// GetShapesCollection returning null stands for no selection, and then nothing happens.
        /// The cut command receives the paste controller so it can put the shapes on the clipboard,
        /// and the selection change is reported with null.
        /// </summary>
        public void Cut()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandCut(selectedShapes, this._pasteController);
                this.FireEventAfterSelectedShapesChanged(null);
                this.RedrawAndNotifyChange();
            }
        }

        /// <summary>
        /// Copy leaves the document unchanged, so the dirty flag is not set. Only the UI status is
        /// refreshed, which lets paste become enabled.
        /// </summary>
        public void Copy()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._pasteController.Copy(selectedShapes);
                this.FireEvent_AskUpdateUICommandStatus();
            }
        }

        /// <summary>
        /// Returns false only when the document has no defined scale and the clipboard shapes
        /// include a scale bar, and errMessage then holds the resource text. An empty clipboard,
        /// where the list is null, returns true having done nothing. On success the tool box is
        /// reset to its default button and the selection change is reported with null.
        /// </summary>
        public bool Paste(out string errMessage)
        {
            errMessage = string.Empty;
            List<IShape> copiedShapes = this._pasteController.GetShapesFromClipboard();
            if (copiedShapes != null)
            {
                if (!this._picDoc.HasDefinedScale && this.HasScaleBar(copiedShapes))
                {
                    errMessage = Resources.EditController_ErrPasteScaleBar;
                    return false;
                }

                this._commandManager.AddCommandPaste(copiedShapes);
                this._toolBox.PushDefaultButton();
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(null);
            }

            return true;
        }

        /// <summary>
        /// The shapes are deleted as one command. If a creation is in progress, the create
        /// controller is also told to drop any shapes it was building.
        /// </summary>
        public void DeleteSelection()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandDeleteShape(selectedShapes);
                this.TryDeleteShapesFromCreation();
                this.RedrawAndNotifyChange();
            }
        }

        /// <summary>
        /// Locking goes through the command manager, which shares the locked shape set, so a lock
        /// can be undone like any other edit.
        /// </summary>
        public void LockSelectedShapes()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandLockShapes(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void LockAllShapes()
        {
            this._commandManager.AddCommandLockAllShapes();
            this.RedrawAndNotifyChange();
        }

        public void UnlockShapes()
        {
            this._commandManager.AddCommandUnlockShapes();
            this.RedrawAndNotifyChange();
        }

        /// <summary>
        /// The Select methods only ask the modify controller to change the selection. Any redraw
        /// and notification comes from that controller or from the handlers of its events.
        /// </summary>
        public void SelectAll()
        {
            this._modifyController.SelectAllShapes();
        }

        public void SelectNone()
        {
            this._modifyController.Unselect();
        }

        public void SelectInverse()
        {
            this._modifyController.SelectInverse();
        }

        public void SelectNext()
        {
            this._modifyController.SelectNext();
        }

        public void SelectPrevious()
        {
            this._modifyController.SelectPrevious();
        }

        public void SelectFirst()
        {
            this._modifyController.SelectFirst();
        }

        public void SelectLast()
        {
            this._modifyController.SelectLast();
        }

        /// <summary>
        /// The four z-order methods below share one pattern: skip when nothing is selected, record
        /// the move as one command, then redraw and notify.
        /// </summary>
        public void MoveShapesForward()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandMoveForward(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void MoveShapesBackward()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandMoveBackward(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void MoveShapesToFont()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandMoveToFront(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void MoveShapesToBack()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandMoveToBack(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        /// <summary>
        /// After the command is reverted, the modify controller's editor is rebuilt only when that
        /// controller is active, so its handles match the restored shapes. The finally block
        /// refreshes the view even when Undo throws, and the exception still reaches the caller. On
        /// success the view is refreshed twice.
        /// </summary>
        public void Undo()
        {
            try 
            {
                this._commandManager.Undo();
                if (this.GetCurrentEventHandler() == this._modifyController)
                {
                    this._modifyController.UpdateCurrentEditor();
                }
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
            }
            finally
            {
                this.Redraw();            
            }
        }

        /// <summary>
        /// Mirrors Undo: the editor is rebuilt, the view is refreshed and the selection is
        /// reported, and the finally block refreshes the view even on failure.
        /// </summary>
        public void Redo()
        {
            try 
            {
                this._commandManager.Redo();
                if (this.GetCurrentEventHandler() == this._modifyController)
                {
                    this._modifyController.UpdateCurrentEditor();
                }
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
            }
            finally
            {
                this.Redraw();
            }
        }

        public void FinishEdit()
        {
            // Only a vertex shape whose creator says it can finish is completed. In every other
            // state this call does nothing.
            if (this.CanFinishCreatingVertexShape)
            {
                this._createController.FinishOperation();
            }
        }

        public void CancelEdit()
        {
            // Cancelling applies only while the create controller is active. A modify operation in
            // progress is not affected.
            if (this.GetCurrentEventHandler() == this._createController)
            {
                this._createController.CancelOperation();
            }
        }

        /// <summary>
        /// The layout commands from here to RemoveVerticalSpace all act on the selected collection
        /// as one undoable step, and they do nothing when GetShapesCollection returns null.
        /// </summary>
        public void AlignShapes(ObjectsAlignType alignType)
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandAlign(selectedShapes, alignType);
                this.RedrawAndNotifyChange();
            }
        }

        public void MakeShapesSameSize(SameSizeOption option)
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandSameSize(selectedShapes, option);
                this.RedrawAndNotifyChange();
            }
        }

        public void CentralizeShapes(CentralizeOption option)
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandCentralizeShapes(selectedShapes, option);
                this.RedrawAndNotifyChange();
            }
        }

        public void MakeEqualSpace(EqualSpaceOption option)
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandEqualSpace(selectedShapes, option);
                this.RedrawAndNotifyChange();
            }
        }

        public void RemoveHorizontalSpace()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandRemoveHorizontalSpace(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void RemoveVerticalSpace()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandRemoveVerticalSpace(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void GroupSelectedShapes()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            // Grouping needs at least two selected shapes. A single shape or no selection is
            // ignored without a message.
            if (selectedShapes != null && selectedShapes.Count > 1)
            {
                this._commandManager.AddCommandGroupShapes(selectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void UngroupSelectedShape()
        {
            // Only a single selected shape that is a ShapeGroup can be ungrouped. Anything else
            // gives null from the cast and is ignored.
            ShapeGroup group = this._selectedShapes.GetSelectedShape() as ShapeGroup;
            if (group != null)
            {
                this._commandManager.AddCommandUngroupShapes(group);
                this.RedrawAndNotifyChange();
            }
        }

        public bool CheckNecessaryRedraw()
        {
            // True only when an image is open, the create controller is active and its creator is
            // a CustomToolCreator that reports it needs a redraw. In every other case the answer
            // is false.
            ShapeCreateController controller = this.GetCurrentEventHandler() as ShapeCreateController;
            if (!this._picBox.HasImageOpened || controller == null)
                return false;

            CustomToolCreator creator = controller.CurrentCreator as CustomToolCreator;
            if (creator == null)
                return false;

            return (creator.NeedRedraw());
        }

        public void GetEditDataFromImageDocument()
        {
            // Loads the active layer's locked shapes into the shared set. Clear comes first, so
            // shapes from an earlier layer do not remain locked.
            List<IShape> shapes = this._picDoc.GetActiveLayerLockedShapes();
            this._lockedShapes.Clear();
            this._lockedShapes.LockShapes(shapes);
        }

        public void SaveEditDataToImageDocument()
        {
            // Copies the shared locked set into a new list and stores it on the active layer.
            // GetEditDataFromImageDocument reads it back.
            List<IShape> shapes = new List<IShape>();
            foreach (IShape shape in this._lockedShapes)
            {
                shapes.Add(shape);
            }
            this._picDoc.SetActiveLayerLockedShapes(shapes);
        }

        /// <summary>
        /// The four case conversions record one command for the whole selection. They report the
        /// changed selection before redrawing, so property views show the new text.
        /// </summary>
        public void ChangeCurrentTextToUpperCase()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandTextToUpperCase(selectedShapes);
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void ChangeCurrentTextToLowerCase()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandTextToLowerCase(selectedShapes);
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void ChangeCurrentTextToTitleCase()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandTextToTitleCase(selectedShapes);
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public void ChangeCurrentTextToSentenceCase()
        {
            ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
            if (selectedShapes != null)
            {
                this._commandManager.AddCommandTextToSentenceCase(selectedShapes);
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                this.RedrawAndNotifyChange();
            }
        }

        public bool CopyFormatting()
        {
            // Copies the selection's formatting into FormatPainterHelper's container and returns
            // that helper's result. The document is not changed, so no command is recorded and
            // nothing is redrawn.
            return FormatPainterHelper.CopyFormattingToContainer(_selectedShapes.SelecedShapes);
        }

        public void PasteFormatting()
        {
            List<IShape> shapes = this._selectedShapes.SelecedShapes;
            if (shapes != null)
            {
                this._commandManager.AddCommandPasteFormatting(shapes);
                this.RedrawAndNotifyChange();
            }
        }

        public bool FlipShapes(FlipResult flip)
        {
            bool bSucceed = false;
            // Takes the shapes in their document store order rather than the order of selection.
            // It returns false without recording anything when ShapeTypeInfo rejects flipping for
            // them.
            List<IShape> shapes = this._selectedShapes.GetShapesListInStoreOrder();

            if (ShapeTypeInfo.SupportFlip(shapes))
            {
                this._commandManager.AddCommandFlipShape(shapes, flip);
                this.RedrawAndNotifyChange();
                bSucceed = true;
            }

            return bSucceed;
        }

        #endregion

        #region Private Impl

        private void DrawActiveLayer(Graphics g, IImageSpaceConverter imageSpaceConverter)
        {
            Layer layer = this._picDoc.ActiveLayer;
            if (layer != null)
                layer.Draw(g, imageSpaceConverter);
        }

        /// <summary>
        /// The dictionary decides first, and IsCreatorAction can then override it. For example,
        /// ActionType Select with SubActionType ImageDistanceMeasurement is mapped to the modify
        /// controller but returns the create controller, because measurement tools create shapes.
        /// An action type missing from the dictionary gives null, which is why every caller checks
        /// for null.
        /// </summary>
        private IEditEventHandler GetCurrentEventHandler()
        {
            IEditEventHandler handler = null;

            ImageActionType actionType = this._currentActionInfo.ActionType;
            if (this._editEventHandlers.ContainsKey(actionType))
            {
                handler = (this.IsCreatorAction(this._currentActionInfo)) 
                    ? (IEditEventHandler)this._createController:this._editEventHandlers[actionType];
            }

            return (handler);
        }

        /// <summary>
        /// True only for a Selection action whose sub action is one of the measurement and scale
        /// tools that ShapeCreatorFactory builds creators for. The
        /// sub action is read from the stored action info, not from the argument, so passing any
        /// other info only affects the null and action type checks.
        /// </summary>
        private bool IsCreatorAction(ImageActionInfo action)
        {
            SubActionType actionType = this._currentActionInfo.SubActionType;
            return (action != null && action.ActionType == ImageActionType.Select &&
                (actionType== SubActionType.ImageLengthScaleValueDefine ||
                actionType  == SubActionType.ImageDistanceMeasurement ||
                actionType  == SubActionType.ImageAreaMeasurement ||
                actionType  == SubActionType.ImagePixelsMeasurement ||
                actionType  == SubActionType.ImageDPIMeasurement));
        }

        /// <summary>
        /// Subscribers recompute which commands are enabled. Their exceptions are shown here, so an
        /// input handler that calls this is not interrupted by them.
        /// </summary>
        private void FireEvent_AskUpdateUICommandStatus()
        {
            try
            {
                if (this.AskToUpdateUICommandStatus != null)
                {
                    EventArgs eventArgs = new EventArgs();
                    this.AskToUpdateUICommandStatus(this, eventArgs);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void Redraw()
        {
            this._picBox.RefreshImage();
        }

        private void UpdateCurrentShapeProperty(StyleSettings settings)
        {
            IShape shape = this.CurrentShape;
            if (shape != null && settings != null)
                shape.UpdateSettings(settings);
        }

        /// <summary>
        /// A Graphics object is created from the control for text measurement and disposed after
        /// each call.
        /// </summary>
        private void CheckAutoSizeForText(IShape shape)
        {
            using (Graphics g = this._picBox.CreateGraphicsFromControl())
            {
                UtilShape.CheckShapeAutoSizeForText(g, shape);
            }
        }

        /// <summary>
        /// One Graphics object serves the whole list, instead of one per shape. A null list does
        /// nothing.
        /// </summary>
        private void CheckAutoSizeForText(List<IShape> shapes)
        {
            if (shapes == null)
                return;

            using (Graphics g = this._picBox.CreateGraphicsFromControl())
            {
                foreach(IShape shape in shapes)
                    UtilShape.CheckShapeAutoSizeForText(g, shape);
            }
        }

        /// <summary>
        /// Used after every committed edit. It refreshes the view, marks the document dirty, lets
        /// the UI recompute command states and then raises ContentChanged, in that order.
        /// </summary>
        private void RedrawAndNotifyChange()
        {
            this.Redraw();
            this._isDirty = true;
            this.FireEvent_AskUpdateUICommandStatus();
            this.FireEventContentChanged();
        }

        private ShapeEventArgs CreateShapeEventArgs(IShape shape)
        {
            ShapeEventArgs args = new ShapeEventArgs();
            int nIndex = this._picDoc.GetShapeIndex(shape);
            args.SetData(shape, nIndex);

            return (args);
        }

        private List<IShape> GetCopyOfSelectedShapes()
        {
            // A new list is filled from the selection, so the list passed to a command is not the
            // selection's own list object.
            List<IShape> shapes = new List<IShape>();
            UtilCollections.CopyArray<IShape>(this.SelectedShapes, shapes);
            return (shapes);
        }
        
        /// <summary>
        /// Reads the tool box's current action, not the stored action info. Pen and Freehand always
        /// stay active. With ContinuousCreation enabled, both controllers are re-armed with the
        /// stored action so the next shape can start at once. A true result keeps the tool, and a
        /// false result lets the caller return to the default button.
        /// </summary>
        private bool ShouldKeepCurrentActionAfterShapeCreation()
        {
            ImageActionType actionType = this._toolBox.CurrentAction;
            if (actionType == ImageActionType.Pen ||
                actionType == ImageActionType.Freehand)
            {
                return (true);
            }
            else if (this._settings.EditSettings.ContinuousCreation)
            {
                this._createController.SetCurrentCreator(this._currentActionInfo);
                this._modifyController.SetCurrentAction(this._currentActionInfo);
                return (true);
            }
            
            return (false);
        }
        
        private bool HasScaleBar(List<IShape> shapes)
        {
            bool bFound = false;

            if (shapes != null)
            {
                foreach (IShape shape in shapes)
                {
                    // Shape types are stored as int, so the enum is cast for the comparison. Null
                    // entries are skipped, and the loop stops at the first scale bar.
                    if (shape != null && shape.Type == (int)ShapeType.ScaleBar)
                    {
                        bFound = true;
                        break;
                    }
                }
            }

            return (bFound);
        }
        
        private void TryDeleteShapesFromCreation()
        {
            if (GetCurrentEventHandler() == this._createController)
            {
                this._createController.DeleteShapesFromCreation();
            }
        }

        /// <summary>
        /// A shape that is not a ShapeLength scale, or null options, leaves everything as it was:
        /// no command, no tool reset, no redraw. Otherwise the image scale is recorded as one
        /// command, together with an optional linear dimension shape.
        /// </summary>
        private void ProcessCreatingLengthScale(IShape shape, CreateShapeOptions options)
        {
            ShapeLengthScale lengthScale = shape as ShapeLengthScale;
            if (lengthScale != null && options != null)
            {
                ImageLengthScaleInfo scaleInfo = lengthScale.ScaleInfo;
                ShapeLinearDimension dimensionShape = null;
                if (options.AutoCreateLinearDimension)
                {
                    // create linear dimension shape according to ImageLengthScaleInfo
                    dimensionShape = ShapeCreatorHelper.CreateLinearDimensionFromScale(lengthScale, this._settings.DrawingSettings);
                    // The label shows the measured distance in the unit settings' length units,
                    // with the scale's own unit id passed along.
                    dimensionShape.LineLabel.Text = UnitValueDisplayer.ConstructDistanceText(scaleInfo.DistanceInUnits, this._settings.UnitSettings.LengthUnits, scaleInfo.UnitID);
                }
                this._commandManager.AddCommandSetImageLengthScale(scaleInfo, dimensionShape);
                this._toolBox.PushDefaultButton();
                this.RedrawAndNotifyChange();
            }
        }

        #endregion

        #region IPropertyEventHandler

        /// <summary>
        /// Commits a property change for all selected shapes as one command. The bucket is checked
        /// for shadow, glow, wavy line and round corners settings in that order, and the first one
        /// found picks the command. A bucket holding shadow and glow settings therefore records
        /// only a shadow command. A bucket holding none of them records a general settings change.
        /// Both the new bucket and the old map go to the command for undo.
        /// </summary>
        public void OnDataChanged(ISettingBucket settingsNew, ISettingBucketMap settingsOld)
        {
            try
            {
                List<IShape> shapes = this.GetCopyOfSelectedShapes();
                if (settingsNew != null && shapes != null)
                {
                    ShadowSettings shadowSettings = ShapePropertiesHelper.GetShadowSettingsFromBucket(settingsNew);
                    if (shadowSettings != null)
                    {
                        this._commandManager.AddCommandSetShapeShadow(shapes, settingsNew, settingsOld);
                    }
                    else
                    {
                        GlowSettings glowSettings = ShapePropertiesHelper.GetGlowSettingsFromBucket(settingsNew);
                        if (glowSettings != null)
                            this._commandManager.AddCommandSetShapeGlow(shapes, settingsNew, settingsOld);
                        else
                        {
                            WavyLineSettings wavyLineSettings = ShapePropertiesHelper.GetWavyLineSettingsFromBucket(settingsNew);
                            if (wavyLineSettings != null)
                                this._commandManager.AddCommandSetShapeWavyLine(shapes, settingsNew, settingsOld);
                            else
                            {
                                RoundCornersSettings roundCornersSettings = ShapePropertiesHelper.GetRoundCornersSettingsFromBucket(settingsNew);
                                if (roundCornersSettings != null)
                                    this._commandManager.AddCommandSetShapeRoundCorners(shapes, settingsNew, settingsOld);
                                else
                                    this._commandManager.AddCommandChangeSettings(shapes, settingsNew, settingsOld);
                            }
                        }
                    }

                    // After the command, the new state is reported, the modify controller's editor
                    // is rebuilt to fit the changed shapes, and then the view is redrawn and the
                    // change notified.
                    this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                    this._modifyController.UpdateCurrentEditor();
                    this.RedrawAndNotifyChange();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Called when a property dialog closes without changes. It writes the saved old settings
        /// straight back onto the selection, with no command and no dirty flag, undoing any
        /// transient preview.
        /// </summary>
        public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
        {
            try
            {
                List<IShape> shapes = this.SelectedShapes;
                if (shapes != null)
                {
                    ShapeSettingsHelper.UpdateShapesSettings(shapes, settingBucketOld);
                    this.FireEventAfterSelectedShapesChanged(shapes);
                    this._modifyController.UpdateCurrentEditor();
                    this.Redraw();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Applies settings as a live preview while they are being edited. Nothing is recorded for
        /// undo and the dirty flag stays unchanged. During creation, only the shape the creator is
        /// building is updated. In modify mode the whole selection is updated and the editor is
        /// rebuilt. Any other handler, or none, ignores the call.
        /// </summary>
        public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
        {
            if (settings == null)
                return;

            try
            {
                IEditEventHandler handler = this.GetCurrentEventHandler();
                if (handler == this._createController)
                {
                    IShape shape = this._createController.CurrentCreator.Shape;
                    if (shape != null)
                    {
                        ShapeSettingsHelper.UpdateShapeSettings(shape, settings, bGroupLevel);
                        this.Redraw();
                    }
                }
                else if (handler == this._modifyController)
                {
                    List<IShape> shapes = this.SelectedShapes;
                    if (shapes != null)
                    {
                        ShapeSettingsHelper.UpdateShapesSettings(shapes, settings, bGroupLevel);
                        this._modifyController.UpdateCurrentEditor();
                        this.Redraw();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The map form of the live preview: each shape gets its own bucket and its text auto-size
        /// is checked right after. It applies only while the modify controller is active, and a
        /// null or empty map returns at once.
        /// </summary>
        public void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel)
        {
            if (settingBucket == null || settingBucket.Count <= 0)
                return;

            try
            {
                IEditEventHandler handler = GetCurrentEventHandler();
                if (handler == this._modifyController)
                {
                    foreach (KeyValuePair<IShape, ISettingBucket> kvp in settingBucket)
                    {
                        ShapeSettingsHelper.UpdateShapeSettings(kvp.Key, kvp.Value, bGroupLevel);
                        this.CheckAutoSizeForText(kvp.Key);
                    }

                    this._modifyController.UpdateCurrentEditor();
                    this.Redraw();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The single shape version changes only the current shape. It needs both the new and the
        /// old settings, because the command keeps the old ones for undo.
        /// </summary>
        public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {
            IShape shape = this.CurrentShape;
            if (shape != null && settingsNew != null && settingsOld != null)
            {
                this._commandManager.AddCommandChangeSettings(shape, settingsNew, settingsOld);
                this.RedrawAndNotifyChange();
            }
        }

        #endregion

        #region TransformShape

        /// <summary>
        /// The preview is drawn through the modify controller without any command.
        /// CancelTranformSelectedShapeInPreview or TransformSelectedShape must follow to end it.
        /// </summary>
        public void TransformSelectedShapeInPreview(ShapeSpatialData data)
        {
            if (this.CurrentShape != null && data != null)
            {
                this._modifyController.TransformCurrentShapeInPreview(data);
                this.Redraw();
            }
        }

        public void CancelTranformSelectedShapeInPreview()
        {
            this._modifyController.CancelTranformCurrentShapeInPreview();
            this.Redraw();
        }

        /// <summary>
        /// Cancelling the preview first drops any preview state before either branch reads the
        /// shape. With createNewCopy, a clone is transformed and added, and the original is left
        /// unchanged. Without it, the shape's current spatial data is saved for undo and the
        /// transform is recorded. A null shape or null data only cancels the preview.
        /// </summary>
        public void TransformSelectedShape(ShapeSpatialData data, bool createNewCopy)
        {
            IShape shape = this.CurrentShape;
            this._modifyController.CancelTranformCurrentShapeInPreview();

            if (shape != null && data != null)
            {
                if (createNewCopy)
                {
                    List<IShape> shapesCollection = new List<IShape>();
                    IShape shapeDuplicate = (IShape)((ICloneable)shape).Clone();
                    ShapeHelper.TransformShape(shapeDuplicate, data);
                    shapeDuplicate.UpdateResource();
                    shapesCollection.Add(shapeDuplicate);
                    this._commandManager.AddCommandCopyTo(shapesCollection);
                }
                else
                {
                    ShapeSpatialData spatialDataOld = ShapeHelper.GetSpatialDataFromShape(shape);
                    this._commandManager.AddCommandTransformShape(shape, data, spatialDataOld);
                }
                this.RedrawAndNotifyChange();
            }
        }

        public bool ConfigImageLengthScale()
        {
            bool bSucceed = false;
            // The dialog works on a copy of the document's scale info, so cancelling leaves the
            // document untouched. A command is recorded only when the dialog reports success.
            ConfigLengthScale config = new ConfigLengthScale(this._picDoc, this._settings);
            ImageLengthScaleInfo scaleInfo = new ImageLengthScaleInfo();
            scaleInfo.CopyFrom(this._picDoc.ScaleInfo);
            if (config.ConfigForCurrentImage(scaleInfo))
            {
                this._commandManager.AddCommandSetImageLengthScale(scaleInfo, null);
                this.RedrawAndNotifyChange();
                bSucceed = true;
            }

            return (bSucceed);
        }

        #endregion

        public bool ShowMeasurementForCurrentShape()
        {
            // Exactly one selected shape that supports measurement is required. Otherwise false is
            // returned without opening anything.
            if (SelectedShapeCount != 1 || this.CurrentShape == null ||
                !ShapeTypeInfo.SupportMeasurement(this.CurrentShape))
            {
                return (false);
            }

            // The factory builds the dialog by key, and the using block disposes the form after
            // the modal dialog closes.
            Form dlg = this._dialogFactory.CreateNewDialog("Dialog_ShapeMeasurement");
            using (FormShapeMeasurement formMeasurement = dlg as FormShapeMeasurement)
            {
                formMeasurement.SetShape(this.CurrentShape);
                formMeasurement.ShowDialog();
            }

            return (true);
        }

        public bool CreateScaleBar()
        {
            bool bSucceed = false;
            // A scale bar comes from the create controller directly, without mouse input, and then
            // takes the same path as any newly created shape.
            IShape shape = this._createController.CreateScaleBar();
            if (shape != null)
            {
                this.FireEventAfterCreateGraphic(shape);
                bSucceed = true;
            }

            return (bSucceed);
        }

        public List<IShape> GetSelectedShapesInZOrder()
        {
            return this._selectedShapes.GetShapesListInZOrder();
        }

        /// <summary>
        /// The shape takes its size from the image data and is placed with its origin at x and y.
        /// It is drawn without an outline, and then it goes through the normal creation path, so it
        /// can be undone.
        /// </summary>
        public void CreateImageShape(string name, byte[] data, float x, float y)
        {
            ShapeImage shape = new ShapeImage();
            shape.UpdateImageData(name, data);
            shape.UpdateSizeWithImage();
            shape.SetOrgiginPosition(x, y);
            shape.StyleSettings.LineSettings.OutlineType = OutlineType.None;
            FireEventAfterCreateGraphic(shape);
        }

        public void FillCurrentShapeWithImage(string name, byte[] data)
        {
            // Shapes are taken in selection order, and the fill command runs only when every one
            // supports an image fill, as ShapeTraverseHelper decides.
            List<IShape> shapes = this._selectedShapes.GetShapesListInSelectedOrder();
            if (shapes != null && ShapeTraverseHelper.SupportFillImage(shapes))
            {
                this._commandManager.AddCommandSetFillImage(shapes, name, data);
                this.RedrawAndNotifyChange();
            }
        }

        public void CreateTextShape(string strText, float x, float y)
        {
            // The helper builds the text shape with the picture box and the drawing settings, and
            // it then goes through the normal creation path.
            ShapeText shape = CreateTextHelper.CreateTextShape(this._picBox, strText, x, y, this._settings.DrawingSettings);
            FireEventAfterCreateGraphic(shape);
        }

        public void SetTextForCurrentShape(string strText)
        {
            // Applies to the whole selection in selection order. SetTextForShapes can instead
            // target shapes inside a group.
            SetTextForShapes(this._selectedShapes.GetShapesListInSelectedOrder(), strText);
        }

        /// <summary>
        /// Sets the text of the given shapes only, a shape inside a group too, as one undoable step;
        /// its undo selects the shapes selected now.
        /// </summary>
        public void SetTextForShapes(List<IShape> shapes, string strText)
        {
            if (ShapeTraverseHelper.SupportBlockText(shapes))
            {
                this._commandManager.AddCommandSetText(shapes, strText, this._selectedShapes.GetShapesListInSelectedOrder());
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                this._modifyController.UpdateCurrentEditor();
                this.RedrawAndNotifyChange();
            }
        }

        public void InteractiveSplitCurrentShape(LineOrientation splitDirection, IDataSettings jaggedLine)
        {
            // The split methods pass straight to the modify controller. A committed split comes
            // back through OnModifyController_AskToSplitShape, which records the command.
            this._modifyController.InteractiveSplitCurrentShape(splitDirection, jaggedLine);
        }
        
        public bool VerticalSplitCurrentShape(IDataSettings jaggedLine)
        {
            return (this._modifyController.VerticalSplitCurrentShape(jaggedLine));
        }

        public bool HorizontalSplitCurrentShape(IDataSettings jaggedLine)
        {
            return (this._modifyController.HorizontalSplitCurrentShape(jaggedLine));
        }

        public void CancelSplitCurrentShape()
        {
            this._modifyController.CancelSplitCurrentShape();
        }

        public void UpdateSplitInfo(LineOrientation splitDirection, SplitResult splitResult, IDataSettings jaggedLine)
        {
            this._modifyController.UpdateSplitInfo(splitDirection, splitResult, jaggedLine);
        }

        public bool FillWithCurrentImage()
        {
            List<IShape> shapes = this._selectedShapes.SelecedShapes;
            // Allowed for zero or one selected shape, and only when ShapeTypeInfo accepts the
            // list. The modify controller then carries out the fill.
            if (!(shapes != null && shapes.Count <= 1) || !ShapeTypeInfo.SupportFill(shapes))
                return false;

            this._modifyController.FillWithCurrentImage();
            return (true);
        }

        public bool UnsetShadowForSelectedShapes()
        {
            bool bSucceed = false;
            List<IShape> shapes = GetCopyOfSelectedShapes();
            if (shapes != null && shapes.Count > 0)
            {
                // The current shadow settings of each shape are collected first, so the command
                // can restore them on undo.
                ISettingBucketMap settingBucketMap = ShapeSettingsHelper.GetShadowBucketMapForShapes(shapes);
                this._commandManager.AddCommandUnsetShapeShadow(shapes, settingBucketMap);
                this.RedrawAndNotifyChange();
                bSucceed = true;
            }

            return (bSucceed);
        }

        public bool CloseShape()
        {
            bool bSucceed = false;
            // A selection that is not a ShapeLine becomes null before SupportCloseOperation is
            // asked. On success, the closed shape's new state is reported.
            ShapeLine shape = this.CurrentShape as ShapeLine;
            if (ShapeStatusHelper.SupportCloseOperation(shape))
            {
                this._commandManager.AddCommandCloseShape(shape);
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                bSucceed = true;
            }

            return (bSucceed);
        }

        public bool ConnectPolylines()
        {
            bool bSucceed = false;
            List<IShape> shapes = this.SelectedShapes;
            if (ShapeStatusHelper.SupportConnectingOperation(shapes))
            {
                // The first two selected entries are joined, in selection list order, once
                // SupportConnectingOperation has accepted the list.
                this._commandManager.AddCommandConnectShapes(shapes[0], shapes[1]);
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
                bSucceed = true;
            }

            return (bSucceed);
        }

        #region CommandDispatcher
        
        /// <summary>
        /// Each handler below records the controller's request as a command and redraws. An
        /// exception is shown rather than passed back into the modify controller's mouse handling.
        /// </summary>
        private void OnModifyController_AskToDeleteShape(object sender, ShapeEventArgs e)
        { 
            try
            {
                this._commandManager.AddCommandDeleteShape(e.Shapes);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        private void OnModifyController_AskToMoveShape(object sender, MoveShapeEventArgs e)
        { 
            try
            {
                this._commandManager.AddCommandMoveShape(e.Shapes, e.XDelta, e.YDelta);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnModifyController_AskToMoveShapeMainBody(object sender, MoveShapeMainBodyEventArgs e)
        {
            try
            {
                this._commandManager.AddCommandMoveShapeMainBody(e.Shape, e.XDelta, e.YDelta);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnModifyController_AskToRotateShape(object sender, RotateShapeEventArgs e)
        { 
            try
            {
                this._commandManager.AddCommandRotateShape(e.Shapes, e.RotationDifference);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        private void OnModifyController_AskToResizeShape(object sender, ResizeShapeEventArgs e)
        { 
            try
            {
                // Resizing reports the selection afterwards, because size shown in property views
                // has changed. Moving and rotating above do not report it.
                this._commandManager.AddCommandResizeShape(e.Shapes, e.BodyBoxes);
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        private void OnModifyController_AskToModifyShape(object sender, ModifyShapeEventArgs e)
        { 
            try
            {
                this._commandManager.AddCommandModifyShape(e.Shapes, e.Data);
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(this.SelectedShapes);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        private void OnModifyController_AskToDuplicateShape(object sender, DuplicateShapeEventArgs e)
        { 
            try
            {
                // Only the shapes of the collection are copied, in z order. Each copy is offset by
                // XDelta and YDelta, so deltas of 10 and -5 place it 10 units along x and -5 along
                // y from its source. A null collection returns early with no redraw. Null entries
                // are skipped, and all copies are added as one command.
                ShapesCollection shapesCollection = e.Shapes;
                List<IShape> shapes = null;
                if (shapesCollection != null)
                {
                    shapes = shapesCollection.GetShapesListInZOrder();
                }

                if (shapes == null)
                {
                    return;
                }

                List<IShape> shapesCopy = new List<IShape>();
                
                foreach(IShape shape in shapes)
                {
                    if (shape != null)
                    {
                        IShape shapeDuplicate = (IShape)((ICloneable)shape).Clone();
                        shapeDuplicate.TranslateShape((float)e.XDelta, (float)e.YDelta);
                        shapesCopy.Add(shapeDuplicate);
                    }
                }
                this._commandManager.AddCommandCopyTo(shapesCopy);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        /// <summary>
        /// Unselecting marks the document dirty and refreshes the UI status, but it does not raise
        /// ContentChanged. The selection change is reported with null.
        /// </summary>
        private void OnModifyController_AfterUnselectShape(object sender, EventArgs e)
        {
            try
            {
                this.Redraw();
                this._isDirty = true;
                this.FireEvent_AskUpdateUICommandStatus();
                this.FireEventAfterSelectedShapesChanged(null);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Vertex edits rebuild the editor before the redraw, so the handles match the new vertex
        /// list. They set the dirty flag directly and raise neither the UI status nor the content
        /// event.
        /// </summary>
        private void OnModifyController_AskToDeleteVertex(object sender, DeleteVertexEventArgs e)
        {
            try
            {
                this._commandManager.AddCommandDeleteVertex(e.Shape, e.VertexIndex);
                this._modifyController.UpdateCurrentEditor();
                this._isDirty = true;
                this.Redraw();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnModifyController_AskToAddVertex(object sender, AddVertexEventArgs e)
        {
            try
            {
                this._commandManager.AddCommandAddVertex(e.Shape, e.VertexIndex, e.X, e.Y);
                this._modifyController.UpdateCurrentEditor();
                this._isDirty = true;
                this.Redraw();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The fill image zoom, the fill image pan and the font size handlers report the shapes in
        /// their own selection order, or null when the arguments carry none.
        /// </summary>
        private void OnModifyController_AskToZoomFillImage(object sender, AskToZoomFillImageEventArgs e)
        {
            try
            {
                this._commandManager.AddCommandZoomFillImage(e.Shapes, e.ZoomMultiplier);
                this._isDirty = true;
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(e.Shapes == null? null:e.Shapes.GetShapesListInSelectionOrder());
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnModifyController_AskToPanFillImage(object sender, AskToPanFillImageEventArgs e)
        {
            try
            {
                this._commandManager.AddCommandPanFillImage(e.Shapes, e.XDelta, e.YDelta);
                this._isDirty = true;
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(e.Shapes == null ? null : e.Shapes.GetShapesListInSelectionOrder());
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnModifyController_AskToChangeFontSize(object sender, ChangeFontSizeArgs e)
        {
            try
            {
                this._commandManager.AddCommandChangeFontSize(e.Shapes, e.Operation);
                this._isDirty = true;
                this.RedrawAndNotifyChange();
                this.FireEventAfterSelectedShapesChanged(e.Shapes == null ? null : e.Shapes.GetShapesListInSelectionOrder());
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        
        /// <summary>
        /// The create controller's delete request ignores its arguments and deletes whatever is
        /// currently selected.
        /// </summary>
        private void OnCreateController_AskToDeleteShape(object sender, EventArgs e)
        {
            try
            {
                ShapesCollection selectedShapes = this._selectedShapes.GetShapesCollection();
                this._commandManager.AddCommandDeleteShape(selectedShapes);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// The split operation worked out by the modify controller is recorded here, so the split
        /// can be undone as one step.
        /// </summary>
        private void OnModifyController_AskToSplitShape(object sender, SplitShapeArgs e)
        {
            try
            {
                this._commandManager.AddCommandSplitShape(e.Shape, e.SplitShapeOperation);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Records the fill with the settings the modify controller prepared, for the one shape
        /// named in the arguments.
        /// </summary>
        private void OnModifyController_AskToFillShapeWithCurrentImage(object sender, FillShapeWithCurrentImageArgs e)
        {
            try
            {
                this._commandManager.AddCommandFillShapeWithCurrentImage(e.Shape, e.FillWithCurrentImageSettings);
                this.RedrawAndNotifyChange();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}
