/*
 * Routes mouse, wheel and keyboard input on the picture box into shape selection and editing, and
 * turns the results into requests raised as events or sent through the event broker. Input is
 * converted from view to image coordinates and then handed to whichever helper owns the gesture:
 * the splitter or focus controller when active, otherwise a guide line, selection box, shape
 * editor, content drag or vertex editor, chosen by _status and hit tests. Selection lives in the
 * shared SelectedShapes object, and each change rebuilds _shapeEditor through the factory and
 * links it to _dragShape. SetCurrentAction sets _status, and no handler acts unless the document's
 * shapes are visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Document;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Implements IEditEventHandler for the input handlers and IShapeEditNotifier. Several helpers
    /// built in the constructor receive this instance, and the public FireEvent_ methods turn edit
    /// results into the Ask... events.
    /// </summary>
    public class ShapeModifyController : IEditEventHandler, IShapeEditNotifier
    {
        #region Member variables
        // Shape chooser object
        private ShapeChooser _shapeChooser;

        // Picture box that shows the document
        private Document.Document _doc = null;
        /// <summary>
        /// _picBox supplies view, image and screen conversion, the cursor, repainting and the
        /// ImageSpaceConverter that most helpers share. The constructor subscribes to its
        /// ExtentChanged event.
        /// </summary>
        private IPicBox _picBox = null;

        // The status of current edit session
        private EditStatus _status = EditStatus.Inactive;

        // Shapes that are selected
        private SelectedShapes _selectedShapes;

        // Class for dragging
        private DragShape _dragShape;
        /// <summary>
        /// _dragShape tracks a drag made through _shapeEditor, and its DragOperation tells whether
        /// a control point is moving. _dragShapeContent tracks a drag of the content inside the
        /// selected shapes, which EndDragging turns into a pan request.
        /// </summary>
        private DragShapeContent _dragShapeContent;

        // Event broker
        private IEditEventBroker _eventBroker = null;

        // The editor now working on
        private ShapeEditor _shapeEditor = null;

        // The guide line editor
        private GuideLineEditor _guideLineEditor;

        // The positioning controller
        private IPositioningController _gridGuideController;

        // Selection box controller
        private SelectionBoxController _shapeSelectionBoxController;
        // Generic selection box controller
        private SelectionBoxController _genericSelectionBoxController;

        // Key board mover
        private ShapeMover _shapeMover;

        // Vertex Editor
        private VertexEditor _vertexEditor;

        // The current edit mode
        private ImageActionInfo _currentActionInfo = new ImageActionInfo();

        // Object to manage locked shapes
        private LockedShapeManager _lockedShapes;

        /// <summary>
        /// Supplies EditSettings to the shape chooser and the vertex editor, and is passed whole to
        /// the editor factory.
        /// </summary>
        private EditorFacadeSettings _settings;

        /// <summary>
        /// Computes the shape lists for select all, inverse, next, previous, first and last; this
        /// class then applies each list through SelectShapes.
        /// </summary>
        private SelectShapeController _selectShapeController;
        /// <summary>
        /// Holds a preview of a spatial change to the selection; Draw paints it while InPreview is
        /// set.
        /// </summary>
        private ShapeTransformer _transformer;

        /// <summary>
        /// Runs the interactive split. While it is active it takes mouse down and mouse move ahead
        /// of all other handling, and Escape clears it.
        /// </summary>
        private ShapeSplitter _shapeSplitter;
        /// <summary>
        /// Runs the focus step started by FillWithCurrentImage. While it is active it takes mouse
        /// input and wheel zoom.
        /// </summary>
        private ImageFocusController _focusController;

        #endregion

        #region Properties

        /// <summary>
        /// Reads straight from the shared SelectedShapes, so it reflects selection changes made by
        /// any holder of that object.
        /// </summary>
        public IShape CurrentSelectedShape
        {
            get
            {
                return _selectedShapes.GetSelectedShape();
            }
        }
        
        // Is the ShapeEditor in edit mode or not
        private bool IsInEditMode
        {
            // Edit mode follows the document's shape visibility. Every input handler returns early
            // when shapes are hidden, so hiding them turns off selection and editing.
            get { return _doc.ShapesVisible; }
        }

        private bool IsFormatPainterReady
        {
            get
            {
                // True only for the Select action with the FormatPainter sub-action. In that state
                // a click on a formattable shape applies formatting instead of starting a drag,
                // and a click on empty space or Escape ends the painter session.
                bool bReady = false;
                if (_currentActionInfo != null &&
                    _currentActionInfo.ActionType == ImageActionType.Select &&
                    _currentActionInfo.SubActionType == SubActionType.FormatPainter)
                {
                    bReady = true;
                }

                return bReady;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Each event is a request. The FireEvent_ wrappers below pack the target shapes, their
        /// document indices and the change into the args and raise the event.
        /// </summary>
        public event AskToDeleteShapeEventHandler AskToDeleteShape;
        public event AskToMoveShapeEventHandler AskToMoveShape;
        public event AskToMoveShapeMainBodyEventHandler AskToMoveShapeMainBody;
        public event AskToRotateShapeEventHandler AskToRotateShape;
        public event AskToResizeShapeEventHandler AskToResizeShape;
        public event AskToModifyShapeEventHandler AskToModifyShape;
        public event AskToDuplicateShapeEventHandler AskToDuplicateShape;
        public event AskToDeleteVertexEventHandler AskToDeleteVertex;
        public event AskToAddVertexEventHandler AskToAddVertex;
        public event AskToZoomFillImageEventHandler AskToZoomFillImage;
        public event AskToPanFillImageEventHandler AskToPanFillImage;
        /// <summary>
        /// Unselect raises this only when something was selected before the call.
        /// </summary>
        public event EventHandler AfterUnselectShape;
        public event AskToChangeFontSizeEventHandler AskToChangeFontSize;
        public event AskToSplitShapeEventHandler AskToSplitShape;
        public event AskToFillShapeWithCurrentImage AskToFillShapeWithCurrentImage;

        #endregion

        #region Constructor
        /// <summary>
        /// Wires the helpers around shared state. The same SelectedShapes, picture box and
        /// positioning controller go to several of them, and the helpers that report edits receive
        /// this instance.
        /// </summary>
        public ShapeModifyController(IPicBox picBox, Document.Document doc, SelectedShapes selectedShapes, 
            IEditEventBroker eventBroker,
            IPositioningController gridGuideController, SelectionBoxController shapeSelectionController,
            SelectionBoxController genericSelectionController,
            LockedShapeManager lockedShapes,
            EditorFacadeSettings settings)
        {
            _picBox = picBox;
            // Keeps the rotation control point in step with changes to the picture box extent.
            _picBox.ExtentChanged += new ExtentChangedEventHandler(OnPicBox_ExtentChanged);
            _doc = doc;
            _selectedShapes = selectedShapes;
            _eventBroker = eventBroker;
            _gridGuideController = gridGuideController;
            _shapeSelectionBoxController = shapeSelectionController;
            // AfterCreateSelectionBox is a delegate held by the controller, so Delegate.Combine
            // appends this handler and keeps any already attached. The shape box ends in
            // OnAskToSelectObjects; the generic box set up below ends in
            // OnAfterCreateGenericSelectionBox.
            _shapeSelectionBoxController.AfterCreateSelectionBox = (AfterCreateSectionBoxEventHandler)Delegate.Combine(
                    _shapeSelectionBoxController.AfterCreateSelectionBox,
                    new AfterCreateSectionBoxEventHandler(OnAskToSelectObjects));
            _genericSelectionBoxController = genericSelectionController;
            _genericSelectionBoxController.AfterCreateSelectionBox = (AfterCreateSectionBoxEventHandler)Delegate.Combine(
                    _genericSelectionBoxController.AfterCreateSelectionBox,
                    new AfterCreateSectionBoxEventHandler(OnAfterCreateGenericSelectionBox));
            _lockedShapes = lockedShapes;
            _selectShapeController = new SelectShapeController(doc, selectedShapes, lockedShapes);

            _settings = settings;
            _shapeChooser = new ShapeChooser(_lockedShapes, _settings.EditSettings);
            // The chooser needs the document and picture box before ChooseShape or
            // ChooseShapesWithRect can hit-test.
            _shapeChooser.Init(doc, picBox);

            _shapeMover = new ShapeMover(this, picBox, gridGuideController);
            
            _dragShape = new DragShape(picBox);
            _dragShapeContent = new DragShapeContent(picBox);
            _guideLineEditor = new GuideLineEditor(_picBox.ImageSpaceConverter, gridGuideController);
            _vertexEditor = new VertexEditor(this, _picBox.ImageSpaceConverter, selectedShapes, _settings.EditSettings);
            _transformer = new ShapeTransformer(_picBox.ImageSpaceConverter, selectedShapes);
            _shapeSplitter = new ShapeSplitter(this, _picBox.ImageSpaceConverter, selectedShapes);
            _focusController = new ImageFocusController(this, selectedShapes);

            // The factory is a shared instance. It must be initialised with the picture box and
            // settings before CreateShapeEditor asks it for editors.
            ShapeEditorFactory.GetInstance().Init(_picBox, _settings);
        }

        #endregion

        #region Event handles

        /// <summary>
        /// Finishes whichever drag is running. A release with no drag running, or while shapes are
        /// hidden, does nothing.
        /// </summary>
        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (IsInEditMode && IsDragging())
            {
                EndDragging(e.X, e.Y);
            }
        }

        /// <summary>
        /// Handles a press in priority order: splitter, then focus controller, then _status. In
        /// Active status a guide line hit wins. Next, a control point or the frame of the current
        /// editor keeps the selection; otherwise the click selects by hit test. The result then
        /// decides between a selection box, a format painter step, a content drag or an editor
        /// drag.
        /// </summary>
        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            IShape shapeClicked = null;
            bool bMultiSelection = false;
            
            ShapeControlPoint shapeControlPoint = null;
            float xImage, yImage;

            // Converted up front because every branch works in image coordinates. e.X and e.Y
            // still go to the selection boxes, which also track view coordinates.
            _picBox.FromViewToImage(e.X, e.Y, out xImage, out yImage);

            if (!IsInEditMode)
            {
                return;
            }

            // The splitter and the focus controller each own the mouse while active, so the status
            // switch, selection and broadcast are all skipped.
            if (_shapeSplitter.IsActive)
            {
                _shapeSplitter.MouseDown(xImage, yImage);
                return;
            }

            if (_focusController.IsActive)
            {
                _focusController.MouseDown(xImage, yImage);
                return;
            }

            switch (_status)
            {
                case EditStatus.Active:
                    {
                        // Test if hit the guide lines first
                        if (_guideLineEditor.HitTestGuideLines(xImage, yImage))
                        {
                            // A guide line press starts its drag and skips both selection and the
                            // broadcast at the end of this case.
                            _guideLineEditor.StartDragging(xImage, yImage);
                            break;
                        }

                        // Multi-selection or not
                        bMultiSelection = UtilKeyboard.IsShiftKeyPressed();

                        // The control point is tested before the frame. Both apply only to the
                        // existing editor, so pressing on them keeps the current selection instead
                        // of picking by hit test again.
                        if (HitTestControlPoint(xImage, yImage, out shapeControlPoint) ||
                            HitTestFrame(xImage, yImage))
                        {
                            // Hit the control point or within the frame of Edited shape
                            shapeClicked = _selectedShapes.GetSelectedShape();
                        }
                        else
                        {
                            // Current shape only needs to be selected, not editing
                            shapeClicked = SelectShape(xImage, yImage, bMultiSelection);
                        }

                        // Null covers two cases: a click on empty space, and a Shift-click that
                        // removed a shape from the selection. Either way a painter session is
                        // ended, or a rubber-band selection starts here.
                        if (shapeClicked == null)
                        {
                            if (IsFormatPainterReady)
                            {
                                // In painter mode an empty click ends the session instead of
                                // starting a box.
                                _eventBroker.FireEventAskToExitFormatPainterSession();
                            }
                            else
                            {
                                // Both image and view coordinates are given. When the drag
                                // finishes, OnAskToSelectObjects receives the box.
                                _shapeSelectionBoxController.StartDragging(xImage, yImage, e.X, e.Y);
                            }
                        }
                        else
                        {
                            // test if it's in format painter mode and shape is selected
                            if (IsFormatPainterReady && 
                                ShapeTraverseHelper.SupportFormatting(_selectedShapes.SelecedShapes))
                            {
                                // Formatting goes to the whole selection, which the SelectShape
                                // call above has just updated to include the clicked shape.
                                _eventBroker.AskToApplyFormatPainter(_selectedShapes.SelecedShapes);
                            }
                            else
                            {
                                // Test if should drag shape or start to edit the shape
                                if (EditorKeyboard.IsDragFillContentKeyPressed)
                                {
                                    // Drag content
                                    _dragShapeContent.SetShapes(_selectedShapes.GetShapesCollection());
                                    // Holding the drag-fill-content key moves the content inside
                                    // the selected shapes rather than the shapes. The offset is
                                    // reported on mouse up.
                                    _dragShapeContent.StartDrag(xImage, yImage);
                                }
                                else
                                {
                                    // Start edit the shape
                                    _shapeEditor.StartDragging(xImage, yImage,
                                        _picBox.ImageSpaceConverter.ViewWidth,
                                        _picBox.ImageSpaceConverter.ViewHeight);
                                }
                            }
                        }

                        // Raised after every Active-status press that did not hit a guide line,
                        // even when the selection did not change.
                        _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
                        break;
                    }

                case EditStatus.EditVertex:
                    {
                        // The action type goes with the point so the vertex editor can tell an add
                        // click from a delete click.
                        _vertexEditor.ClickAt(_currentActionInfo.ActionType, xImage, yImage);
                        break;
                    }


                case EditStatus.ActiveToDragRegion:
                    {
                        // In region-copy status a press always starts the generic box. Its
                        // completion handler asks the broker to copy the region.
                        _genericSelectionBoxController.StartDragging(xImage, yImage, e.X, e.Y);
                        break;
                    }

                default:
                    break;

            }
        }

        /// <summary>
        /// Feeds the move to the one helper with a gesture in progress, checked in a fixed order so
        /// only the first match gets it. Each helper reports whether anything changed, and the
        /// image is repainted only then. In edit mode the cursor is recomputed on every move,
        /// whether or not a drag is running.
        /// </summary>
        public void OnMouseMove(object sender, MouseEventArgs e)
        {
            float xImage, yImage;
            bool bChanged = false;

            if (IsInEditMode)
            {
                _picBox.FromViewToImage(e.X, e.Y, out xImage, out yImage);

                // Guide line drags are checked first, so one in progress takes the move even if
                // other drag flags are set.
                if (_guideLineEditor.IsDragging)
                {
                    bChanged = _guideLineEditor.DragMove(e.Button, xImage, yImage);
                }
                else if (_shapeSelectionBoxController.IsDragging)
                {
                    bChanged = _shapeSelectionBoxController.DragMove(Control.ModifierKeys, e.Button, xImage, yImage, e.X, e.Y);
                }
                else if (_genericSelectionBoxController.IsDragging)
                {
                    bChanged = _genericSelectionBoxController.DragMove(Control.ModifierKeys, e.Button, xImage, yImage, e.X, e.Y);
                }
                else if (_dragShape.IsDragging && _shapeEditor != null)
                {
                    // This branch needs both the drag flag and an editor. With _shapeEditor null
                    // it is skipped and the later checks are tried.
                    bChanged = _shapeEditor.DragMove(Control.ModifierKeys, e.Button, xImage, yImage);
                }
                else if (_dragShapeContent.IsDragging)
                {
                    bChanged = _dragShapeContent.DragMove(e.Button, xImage, yImage);
                }
                else if (_shapeSplitter.IsActive)
                {
                    bChanged = _shapeSplitter.MouseMove(xImage, yImage);
                }
                else if (_focusController.IsActive)
                {
                    bChanged = _focusController.MouseMove(xImage, yImage);
                }

                // Update cursor only for edit mode
                Cursor cursor = DetermineCursor(e.X, e.Y);
                // Set on every move, so a cursor set elsewhere lasts only until the mouse moves
                // again.
                SetCursor(cursor);

                if (bChanged)
                {
                    _picBox.RefreshImage();
                }
            }
        }

        /// <summary>
        /// Asks the broker to open the properties of CurrentSelectedShape. By then the first press
        /// of the double-click has already run OnMouseDown and updated the selection.
        /// </summary>
        public void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (IsInEditMode && e.Button == MouseButtons.Left)
            {
                IShape shape = CurrentSelectedShape;
                _eventBroker.FireEventAskToModifyShapeProperty(shape);
            }
        }

        /// <summary>
        /// Reacts only while the zoom-fill-content key is held. An active focus controller scales
        /// its own zoom and repaints. Otherwise the step goes out as a zoom request for the
        /// selected shapes, if they support it. e.Handled is set only on these two paths.
        /// </summary>
        public void OnMouseWheel(object sender, ExtendedMouseEventArgs e)
        {
            if (IsInEditMode && EditorKeyboard.IsZoomFillContentKeyPressed)
            {
                if (_focusController.IsActive)
                {
                    double mulitplier = CalcZoomMultiplier(e.Delta);
                    // The focus step keeps its own zoom here, and no event is raised for it.
                    _focusController.MultiplyZoomFactor(mulitplier);
                    e.Handled = true;
                    _picBox.RefreshImage();
                }
                else if (ShapeTraverseHelper.CanZoomInContent(_selectedShapes.SelecedShapes))
                {
                    double zoom = CalcZoomMultiplier(e.Delta);
                    // CanZoomInContent gates the request, so a wheel over a selection without
                    // zoomable content is left unhandled.
                    FireEvent_AskToZoomFillImage(_selectedShapes.GetShapesCollection(), zoom);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// While any drag, the splitter or the focus controller is active, Escape cancels it and
        /// every other key is ignored. Otherwise keys act by _status. In Active they delete, open
        /// properties, deselect, nudge, cycle the selection or change font size. In
        /// ActiveToDragRegion only Escape counts.
        /// </summary>
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            bool bDragging = _dragShape.IsDragging || _guideLineEditor.IsDragging || _dragShapeContent.IsDragging;
            bool bCtrl = e.Control;
            bool bShift = e.Shift;

            if (!IsInEditMode)
            {
                return;
            }

            if (bDragging || _shapeSplitter.IsActive ||
                _focusController.IsActive)
            {
                if (e.KeyCode == Keys.Escape) // cancel move
                {
                    CancelEdit();
                }
                return;
            }

            // Without an opened image there is nothing to act on, so status keys are ignored.
            if (!_picBox.HasImageOpened ||
                _guideLineEditor.IsDragging)
            {
                return;
            }

            switch (_status)
            {
                case EditStatus.Active:
                    {
                        IShape shape = _selectedShapes.GetSelectedShape();
                        // Both forms are read once. Return uses the single shape; the other keys
                        // use the collection.
                        ShapesCollection coll = _selectedShapes.GetShapesCollection();
                        switch (e.KeyCode)
                        {
                            case Keys.Delete:
                                // Delete only raises a request carrying the whole selection; this
                                // class does not remove the shapes here.
                                FireEvent_AskToDeleteShape(coll);
                                break;

                            case Keys.Return:
                                _eventBroker.FireEventAskToModifyShapeProperty(shape);
                                break;

                            case Keys.Escape:
                                if (IsFormatPainterReady)
                                {
                                    _eventBroker.FireEventAskToExitFormatPainterSession();
                                }
                                // Escape always deselects, after first ending a painter session if
                                // one is running.
                                Unselect();
                                break;

                            case Keys.Up:
                                // The arrow keys hand the selection and the Ctrl state to
                                // ShapeMover, which was built with this instance and the
                                // positioning controller.
                                _shapeMover.MoveShapeUp(coll, bCtrl);
                                break;

                            case Keys.Down:
                                _shapeMover.MoveShapeDown(coll, bCtrl);
                                break;

                            case Keys.Left:
                                _shapeMover.MoveShapeLeft(coll, bCtrl);
                                break;

                            case Keys.Right:
                                _shapeMover.MoveShapeRight(coll, bCtrl);
                                break;

                            case Keys.Tab:
                                // Tab follows the same path as SelectNext, including the
                                // selection-changed broadcast.
                                SelectNext();
                                break;

                            // Ctrl+[ and Ctrl+] step the font size by one; Ctrl+Shift+comma and
                            // Ctrl+Shift+period step to the next defined size.
                            case Keys.OemOpenBrackets:
                                if (bCtrl)
                                {
                                    FireEvent_AskToChangeFontSize(coll,
                                        ChangeFontSizeOperation.DecreaseByOne);
                                }
                                break;

                            case Keys.OemCloseBrackets:
                                if (bCtrl)
                                {
                                    FireEvent_AskToChangeFontSize(coll,
                                        ChangeFontSizeOperation.IncreaseByOne);
                                }
                                break;

                            case Keys.Oemcomma: // "<" (Oemcomma) or Shift + ","
                                // Both modifiers are required; Ctrl alone on comma or period does
                                // nothing.
                                if (bCtrl && bShift)
                                {
                                    FireEvent_AskToChangeFontSize(coll,
                                        ChangeFontSizeOperation.DecreaseToNextSmaller);
                                }
                                break;

                            case Keys.OemPeriod: // ">" (OemPeriod) or Shift + "."
                                if (bCtrl && bShift)
                                {
                                    FireEvent_AskToChangeFontSize(coll,
                                        ChangeFontSizeOperation.IncreaseToNextLarger);
                                }
                                break;

                        }

                        break;
                    }

                case EditStatus.ActiveToDragRegion:
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Escape:
                                // Escape stops the region drag and tells the broker the copy was
                                // cancelled.
                                CancelCopyImageRegion();
                                break;

                            default:
                                break;
                        }

                        break;
                    }
                default:
                    break;
            }
        }

        public void OnKeyUp(object sender, KeyEventArgs e)
        {

        }
        #endregion

        #region Public Methods

        // Call this to draw editors (such as rotate handle, selection handles)
        public void Draw(Graphics g)
        {
            // The painting order sets the stacking. Editor handles go first, then the dragged
            // outline, the content drag centres, the transform preview, and the split line on top.
            if (_shapeEditor != null)
            {
                _shapeEditor.DrawShapeEdited(g);
            }

            // Draw the shape that is being dragged
            if (_dragShape.IsDragging && _shapeEditor != null)
            {
                _shapeEditor.DrawShapeDragged(g);
            }

            // Draw the shape that is being dragged
            if (_dragShapeContent.IsDragging)
            {
                _dragShapeContent.DrawShapeCenters(g);
            }

            // Draw the shape preview
            if (_transformer.InPreview)
            {
                _transformer.Draw(g);
            }

            if (_shapeSplitter.IsActive)
            {
                _shapeSplitter.Draw(g);
            }
        }

        // Call this to refresh/update  editors 
        public void UpdateCurrentEditor()
        {
            // Recomputes the editor from its shapes, the same refresh SetSelectedShape does when
            // the current shape is set again.
            if (_shapeEditor != null)
            {
                _shapeEditor.Update();
            }
        }

        /// <summary>
        /// Forwards to the picture box, giving callers a Graphics for the same control.
        /// </summary>
        public Graphics CreateGraphicsFromControl()
        {
            return _picBox.CreateGraphicsFromControl();
        }

        // Reset everything to initial state
        public void Clear()
        {
            // Drops the editor and resets the action info and the transform, split and focus
            // helpers. The selection in SelectedShapes and _status stay as they are.
            _shapeEditor = null;
            _currentActionInfo.Clear();
            _transformer.Clear();
            _shapeSplitter.Clear();
            _focusController.Clear();
        }
        
        // Set the shape that is currently selected
        public void SetSelectedShape(IShape shape)
        {
            // Null means deselect. Setting the shape the editor already wraps only refreshes its
            // control points and keeps the editor. Any other shape gets a new editor.
            if (shape == null)
            {
                Unselect();
                return;
            }

            _selectedShapes.SetSelection(shape);

            // if shape editor is already for the same shape, only need refresh the control points
            if (_shapeEditor != null && _shapeEditor.Shape == shape)
            {
                _shapeEditor.Update();
                return;
            }

            CreateShapeEditor(shape);
        }

        // Set the shapes that are currently selected
        public void SetSelectedShapes(ShapesCollection shapes)
        {
            // HasSameShapes decides whether the editor is reused. A null or empty collection
            // deselects, which raises AfterUnselectShape if something was selected.
            if (shapes == null || shapes.Count == 0)
            {
                Unselect();
                return;
            }

            _selectedShapes.SetSelection(shapes);

            // if shape editor is already for the same shape, only need refresh the control points
            if (_shapeEditor != null && _shapeEditor.HasSameShapes(shapes))
            {
                _shapeEditor.Update();
                return;
            }

            CreateShapeEditor(shapes);
        }
        
        // Select the shapes
        public void SetSelectedShapes(List<IShape> shapes, bool shapesInView = false)
        {
            // test if Store Order is required
            ShapesCollection coll = new ShapesCollection();
            // The store orders pair each list position with the shape's document index. For
            // example, a list [B, A] with B at index 3 and A at index 1 gives {0:3, 1:1}, and
            // SetData receives both.
            Dictionary<int, int> shapeStoreOrders = DetermineShapeStoreOrder(shapes);
            coll.SetData(shapes, shapeStoreOrders);

            SetSelectedShapes(coll);
            if (shapesInView)
            {
                // Scrolling comes after selection, so the view moves to the shapes just selected.
                ImageViewHelper.ScrollShapesInView(_picBox, shapes);
            }
        }

        // Select all shapes that can be selected
        public void SelectAllShapes()
        {
            // Nothing changes and nothing is broadcast when the controller returns no shapes or
            // shapes are hidden. Otherwise the list replaces the current selection.
            List<IShape> shapes = _selectShapeController.SelectAllShapes();
            if (shapes != null && shapes.Count > 0 && IsInEditMode)
            {
                SelectShapes(shapes, false, true);
                _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
            }
        }

        public void Unselect()
        {
            // Read before clearing. AfterUnselectShape fires only on a change from some selection
            // to none, so repeated calls raise it once.
            bool bDeselect = _selectedShapes.HasSelection;

            // A pending rubber-band drag is cancelled as well, so it cannot select anything after
            // the clear.
            _shapeSelectionBoxController.CancelDragging();
            _selectedShapes.Clear();
            _shapeEditor = null;

            // If previously a shape has been selected (from not selected to selected)
            if (bDeselect)
            {
                FireEvent_AfterUnselect();
            }
        }

        /// <summary>
        /// Forwards the rectangle to the broker; OnAfterCreateGenericSelectionBox calls this with
        /// the box from the event args.
        /// </summary>
        public void AskToCopyImageRegion(RectangleF region)
        {
            _eventBroker.FireEventAskToCopyImageRegion(region);
        }

        /// <summary>
        /// Like the other navigation methods below: the controller computes the list, SelectShapes
        /// replaces the current selection with it (bReplaceCurrent true), and the change is
        /// broadcast. An empty list clears the selection and drops the editor.
        /// </summary>
        public void SelectInverse()
        {
            if (!IsInEditMode)
            {
                return;
            }

            List<IShape> shapes = _selectShapeController.SelectInverse();
            SelectShapes(shapes, false, true);
            _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
        }

        /// <summary>
        /// The controller works out the next shape from the current selection, and the result
        /// replaces that selection.
        /// </summary>
        public void SelectNext()
        {
            if (!IsInEditMode)
            {
                return;
            }

            List<IShape> shapes = _selectShapeController.SelectNext();
            SelectShapes(shapes, false, true);
            _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
        }

        public void SelectPrevious()
        {
            if (!IsInEditMode)
            {
                return;
            }

            List<IShape> shapes = _selectShapeController.SelectPrevious();
            SelectShapes(shapes, false, true);
            _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
        }

        public void SelectFirst()
        {
            if (!IsInEditMode)
            {
                return;
            }

            List<IShape> shapes = _selectShapeController.SelectFirst();
            SelectShapes(shapes, false, true);
            _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
        }

        public void SelectLast()
        {
            if (!IsInEditMode)
            {
                return;
            }

            List<IShape> shapes = _selectShapeController.SelectLast();
            SelectShapes(shapes, false, true);
            _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
        }

        /// <summary>
        /// Maps the action to _status. Select gives Active, or ActiveToDragRegion for the
        /// DragToCopyImageRegion sub-action. AddVertex and DelVertex give EditVertex. Anything else
        /// gives Inactive, where mouse presses and status keys do nothing.
        /// </summary>
        public void SetCurrentAction(ImageActionInfo actionInfo)
        {
            // Save the current edit mode
            _currentActionInfo.CopyFrom(actionInfo);

            switch (_currentActionInfo.ActionType)
            {
                case ImageActionType.Select:
                    // If in edit mode
                    _status = GetEditStatusFromSubActionType(_currentActionInfo.SubActionType);

                    break;

                case ImageActionType.AddVertex:
                case ImageActionType.DelVertex:
                    // If in Vertex Editor mode
                    _status = EditStatus.EditVertex;

                    break;

                default:
                    _status = EditStatus.Inactive;

                    break;

            }
        }

        /// <summary>
        /// Returns a new list in layer order with the locked shapes left out. The list is empty
        /// when there is no document, no active layer or no shape.
        /// </summary>
        public List<IShape> GetAllUnlockShapes()
        {
            List<IShape> shapes = new List<IShape>();
            
            if (_doc == null || _doc.ActiveLayer == null || _doc.ActiveLayer.ShapesCount <= 0)
            {
                return shapes;
            }

            foreach (IShape shape in _doc.ActiveLayer.Shapes)
            {
                if (_lockedShapes.IsShapeLocked(shape))
                {
                    continue;
                }

                shapes.Add(shape);
            }

            return shapes;
        }

        /// <summary>
        /// Only previews the change. Draw paints it while InPreview holds, and
        /// CancelTranformCurrentShapeInPreview drops it.
        /// </summary>
        public void TransformCurrentShapeInPreview(ShapeSpatialData data)
        {
            _transformer.Preview(data);
        }

        public void CancelTranformCurrentShapeInPreview()
        {
            _transformer.Cancel();
        }

        /// <summary>
        /// The jagged line settings are cast with as, so settings of another type reach the
        /// splitter as null. The image is repainted only when the split started.
        /// </summary>
        public bool InteractiveSplitCurrentShape(LineOrientation splitDirection, IDataSettings jaggedLine)
        {
            bool bSplitting = _shapeSplitter.StartSplitShape(splitDirection, jaggedLine as JaggedLineData);
            if (bSplitting)
            {
                _picBox.RefreshImage();
            }
            return bSplitting;
        }

        /// <summary>
        /// Once a vertical or horizontal split starts, the system cursor moves to the centre of the
        /// split's start line, and the splitter's mouse handling continues from there.
        /// </summary>
        public bool VerticalSplitCurrentShape(IDataSettings jaggedLine)
        {
            bool bSplitting = _shapeSplitter.VerticalSplitShape(jaggedLine as JaggedLineData);
            if (bSplitting)
            {
                MoveCursorForShapeSplitter();
                _picBox.RefreshImage();
            }
            return bSplitting;
        }

        public bool HorizontalSplitCurrentShape(IDataSettings jaggedLine)
        {
            bool bSplitting = _shapeSplitter.HorizontalSplitShape(jaggedLine as JaggedLineData);
            if (bSplitting)
            {
                MoveCursorForShapeSplitter();
                _picBox.RefreshImage();
            }
            return bSplitting;
        }

        /// <summary>
        /// Clears the splitter whatever its state and repaints to remove the split line.
        /// </summary>
        public void CancelSplitCurrentShape()
        {
            _shapeSplitter.Clear();
            _picBox.RefreshImage();
        }

        /// <summary>
        /// Passes the new direction, result and line settings to the splitter and repaints so the
        /// drawn split matches them.
        /// </summary>
        public void UpdateSplitInfo(LineOrientation splitDirection, SplitResult splitResult, IDataSettings jaggedLine)
        {
            _shapeSplitter.UpdateSplitInfo(splitDirection, splitResult, jaggedLine as JaggedLineData);
            _picBox.RefreshImage();
        }

        /// <summary>
        /// Uses only the first selected shape and does nothing when none is selected. The focus
        /// controller then owns mouse and wheel input until it is cleared.
        /// </summary>
        public void FillWithCurrentImage()
        {
            IShape shape =  _selectedShapes.Count > 0 ? _selectedShapes.SelecedShapes[0] : null;
            if (shape != null)
            {
                _focusController.StartDeterminingFocus(shape);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Applies a click to the selection. Shift-click toggles the shape under the mouse in or
        /// out, and the shape is returned only when it was added. A plain click on a shape selects
        /// only that shape, unless it is already selected, which keeps a multi-selection intact for
        /// the drag that follows. A plain click on empty space clears the selection. The editor is
        /// rebuilt and the image repainted only when the selection changed.
        /// </summary>
        private IShape SelectShape(float xImage, float yImage, bool bMultiSelection)
        {
            bool bSelectionChanged = false;
            IShape shapeSelected = null;

            IShape shapeChosen = _shapeChooser.ChooseShape(xImage, yImage);
            if (shapeChosen == null)
            {
                if (!bMultiSelection)
                {
                    // Clear's result is taken as whether the selection changed.
                    bSelectionChanged = _selectedShapes.Clear();
                }
            }
            else
            {
                if (bMultiSelection)
                {
                    if (_selectedShapes.ContainsShape(shapeChosen))
                    {
                        _selectedShapes.RemoveShape(shapeChosen);
                    }
                    else
                    {
                        _selectedShapes.AddShape(shapeChosen);
                        shapeSelected = shapeChosen;
                    }

                    bSelectionChanged = true;
                }
                else
                {
                    if (_selectedShapes.ContainsShape(shapeChosen))
                    {
                        bSelectionChanged = false;
                    }
                    else
                    {
                        // On GUI
                        _selectedShapes.SetSelection(shapeChosen);
                        bSelectionChanged = true;
                    }

                    // Returned even when the selection is unchanged, so the caller starts dragging
                    // the existing selection.
                    shapeSelected = shapeChosen;
                }
            }

            if (bSelectionChanged)
            {
                CreateShapeEditor(_selectedShapes.GetShapesCollection());
                // Repainting here shows the new handles before the caller starts any drag.
                _picBox.RefreshImage();
            }

            return shapeSelected;
        }

        /// <summary>
        /// With bMultiSelection the list is merged through XCombineSelection; otherwise
        /// SetSelection receives bReplaceCurrent. Empty input clears the selection and drops the
        /// editor whatever the flags say. The editor rebuild and the repaint both follow the
        /// changed flag.
        /// </summary>
        private void SelectShapes(List<IShape> shapes, bool bMultiSelection, bool bReplaceCurrent = false)
        {
            bool selectionChanged = false;
            if (shapes == null || shapes.Count == 0)
            {
                selectionChanged = _selectedShapes.Clear();
                _shapeEditor = null;
            }
            else
            {
                selectionChanged = bMultiSelection ?
                    _selectedShapes.XCombineSelection(shapes) :
                    _selectedShapes.SetSelection(shapes, bReplaceCurrent);

                if (selectionChanged)
                {
                    CreateShapeEditor(_selectedShapes.GetShapesCollection());
                }
            }

            if (selectionChanged)
            {
                _picBox.RefreshImage();
            }
        }

        private int GetCurrentShapeIndex()
        {
            IShape shapeOld = null;
            Layer layer = _doc.ActiveLayer;

            if ((layer?.ShapesCount ?? 0) <= 1)
            {
                return -1;
            }

            shapeOld = _selectedShapes.GetSelectedShape();
            if (shapeOld == null)
            {
                return -1;
            }

            return layer.FindShape(shapeOld );
        }

        // Select the shape by index
        private void SelectShapeByIndex(int index)
        {
            Layer layer = _doc.ActiveLayer;
            if (layer == null)
            {
                return;
            }

            IShape shapeNow = layer.GetShape(index);
            if (shapeNow != null)
            {
                bool selectionChanged = _selectedShapes.SetSelection(shapeNow);
                CreateShapeEditor(shapeNow);

                if (selectionChanged)
                {
                    _picBox.RefreshImage();
                }
            }
        }

        private bool IsShapeLocked(int index)
        {
            Layer layer = _doc.ActiveLayer;
            if (layer == null)
            {
                return false;
            }

            IShape shapeNow = layer.GetShape(index);
            return _lockedShapes.IsShapeLocked(shapeNow);
        }

        /// <summary>
        /// Builds a new editor on each call and initialises it with the shared drag tracker and
        /// positioning controller. It is then handed back to _dragShape, so each holds the other. A
        /// null shape unlinks both.
        /// </summary>
        private void CreateShapeEditor(IShape shape)
        {
            if (shape == null)
            {
                _shapeEditor = null;
                _dragShape.ClearShapeEditor();
                return;
            }

            // Create ShapeEditor
            _shapeEditor = ShapeEditorFactory.GetInstance().CreateShapeEditor(shape, this);
            _shapeEditor.Init(_dragShape, _gridGuideController);
            _dragShape.SetShapeEditor(_shapeEditor);
        }

        // For multiple shapes
        private void CreateShapeEditor(ShapesCollection shapes)
        {
            // Same as the single-shape overload, except that the factory builds one editor over
            // the whole collection.
            if (shapes == null || shapes.Count == 0)
            {
                _shapeEditor = null;
                _dragShape.ClearShapeEditor();
                return;
            }

            // Create ShapeEditor
            _shapeEditor = ShapeEditorFactory.GetInstance().CreateShapeEditor(shapes, this);
            _shapeEditor.Init(_dragShape, _gridGuideController);
            _dragShape.SetShapeEditor(_shapeEditor);
        }

        private void SetCursor(Cursor cursor)
        {
            _picBox.CurrentCursor = cursor;
        }

        // No editor involved, mouse is moving
        private Cursor DetermineCursor(int xMouse, int yMouse)
        {
            // Picks the cursor type in priority order: a running drag, then the splitter or focus
            // step, then _status with hit tests at the pointer. Inactive status leaves the
            // default.
            if (!IsInEditMode)
            {
                return CursorFactory.GetInstance().GetCursor(EditCursorType.Default);
            }

            EditCursorType type = EditCursorType.Default;

            if (IsDragging())
            {
                // Change cursor for Guides, selection box, drag shape, drag region
                type = DetermineDraggingCursor();
            }
            else if (_shapeSplitter.IsActive || _focusController.IsActive)
            {
                // Both modes pick a point, so the cross shows whatever lies under the pointer.
                type = EditCursorType.Cross;
            }
            else
            {
                // Not dragging
                float xImage, yImage;
                _picBox.FromViewToImage(xMouse, yMouse, out xImage, out yImage);
                switch (_status)
                {
                    case EditStatus.Active:
                    case EditStatus.Editing:
                        {
                            type = DetermineEditCursorType(xImage, yImage);
                            break;
                        }

                    case EditStatus.EditVertex:
                        {
                            type = DetermineCursorTypeForVertexEditor(xImage, yImage);
                            break;
                        }

                    case EditStatus.ActiveToDragRegion:
                        {
                            type = EditCursorType.Cross;
                            break;
                        }
                }
            }

            Cursor cursor = CursorFactory.GetInstance().GetCursor(type);

            return cursor;
        }

        // Edit mode
        private EditCursorType DetermineEditCursorType(float xImage, float yImage)
        {
            // Follows OnMouseDown's hit order (guide line, control point, frame, then the shape
            // under the pointer), so the cursor shows what a press at this point would do.
            IShape shapeChosen = null;
            ShapeControlPoint shapeControlPoint = null;
            
            if (_guideLineEditor.HitTestGuideLines(xImage, yImage))
            {
                return _guideLineEditor.GetCurrentCursor();
            }
            else if (HitTestControlPoint(xImage, yImage, out shapeControlPoint))
            {
                return DetermineCursorTypeForShape(shapeControlPoint);
            }
            else if (HitTestFrame(xImage, yImage))
            {
                return EditCursorType.SizeAll;
            }
            else
            {
                shapeChosen = _shapeChooser.ChooseShape(xImage, yImage);
                return DetermineCursorTypeForShape(shapeChosen);
            }
        }


        // Edit Vertex mode
        private EditCursorType DetermineCursorTypeForVertexEditor(float xImage, float yImage)
        {
            // Shows Delete only over an existing vertex, where HitTestShapeVertex returns a
            // non-negative index, and AddVertex only over an edge. Everywhere else the cursor is
            // the default.
            EditCursorType cType = EditCursorType.Default;

            switch (_currentActionInfo.ActionType)
            {
                case ImageActionType.DelVertex:
                    if (_vertexEditor.HitTestShapeVertex(xImage, yImage) >= 0)
                    {
                        cType = EditCursorType.Delete;
                    }

                    break;

                case ImageActionType.AddVertex:
                    if (_vertexEditor.HitTestShapeLine(xImage, yImage))
                    {
                        cType = EditCursorType.AddVertex;
                    }

                    break;
            }

            return cType;
        }

        private EditCursorType DetermineDraggingCursor()
        {
            // During a shape drag the cursor is SizeAll. The exception is a control point move
            // with a current control point, where the point's type and the shape's rotation choose
            // the cursor.
            EditCursorType cType = EditCursorType.Default;

            if (_dragShape.IsDragging)
            {
                ControlPoint ptControl = _shapeEditor == null ? null : _shapeEditor.CurrentControlPoint;

                cType = EditCursorType.SizeAll;
                if (_dragShape.DragOperation == DragOperation.MoveControlPoint && ptControl != null)
                {
                    IShape shape = _shapeEditor.Shape;
                    cType = DetermineCursorTypeForCotnrolPoint(shape, ptControl);
                }
            }
            else if (_dragShapeContent.IsDragging)
            {
                cType = EditCursorType.SizeAll;
            }
            else if (_guideLineEditor.IsDragging)
            {
                cType = _guideLineEditor.GetCurrentCursor();
            }
            else if (_shapeSelectionBoxController.IsDragging)
            {
                // it's dragging to select region
                cType = EditCursorType.Default;
            }
            else if (_genericSelectionBoxController.IsDragging)
            {
                cType = EditCursorType.Cross;
            }

            return cType;
        }

        private EditCursorType DetermineCursorTypeForCotnrolPoint(IShape shape, ControlPoint ptControl)
        {
            // No shape gives the default cursor, and no control point gives SizeAll.
            if (shape == null)
            {
                return EditCursorType.Default;
            }

            if (ptControl == null)
            {
                return EditCursorType.SizeAll;
            }

            EditCursorType cType = CursorFactory.GetInstance().GetCursorTypeForControlPoint(ptControl.Type,
                shape.Rotation);

            return cType;
        }

        // When mouse is moving, there's NO control point selected yet.
        // This method is to determine what shape the mouse sits currently. 
        // Base on this information, determines what cursor should be used.
        private EditCursorType DetermineCursorTypeForShape(IShape shape)
        {
            // Reached when the pointer is over a shape but not over a handle of the editor. The
            // editor's CurrentControlPoint is still consulted. When it is null, the cursor is the
            // painter during a format painter session and SizeAll otherwise.
            ControlPoint ptControl = null;
            if (shape == null)
            {
                return EditCursorType.Default;
            }
            
            if (_shapeEditor != null)
            {
                ptControl = _shapeEditor.CurrentControlPoint;
            }

            if (ptControl == null)
            {
                if (IsFormatPainterReady)
                {
                    return EditCursorType.Painter;
                }
                else
                {
                    return EditCursorType.SizeAll;
                }
            }
            else
            {
                return CursorFactory.GetInstance().GetCursorTypeForControlPoint(ptControl.Type,
                    shape.Rotation);
            }
        }

        private EditCursorType DetermineCursorTypeForShape(ShapeControlPoint shapeControlPoint)
        {
            // For a control point hit: a missing shape gives the default and a hit without a
            // control point gives SizeAll. Otherwise the point type and the shape's rotation
            // choose.
            if (shapeControlPoint == null || shapeControlPoint.Shape == null)
            {
                return EditCursorType.Default;
            }

            if (shapeControlPoint.ControlPoint == null)
            {
                return EditCursorType.SizeAll;
            }

            IShape shape = shapeControlPoint.Shape;
            ControlPoint ptControl = shapeControlPoint.ControlPoint;

            return CursorFactory.GetInstance().GetCursorTypeForControlPoint(ptControl.Type, shape.Rotation);
        }

        /// <summary>
        /// Finishes exactly one gesture, in the same priority as OnMouseMove, and always repaints.
        /// A content drag raises a pan and a content change only when it moved: deltas (0, 0) raise
        /// nothing, while (5, 0) raises both.
        /// </summary>
        private void EndDragging(int x, int y)
        {
            float xImage = 0f, yImage = 0f;

            _picBox.FromViewToImage(x, y, out xImage, out yImage);

            if (_guideLineEditor.IsDragging)
            {
                _guideLineEditor.FinishDragging(xImage, yImage);
            }
            else if (_shapeSelectionBoxController.IsDragging)
            {
                _shapeSelectionBoxController.FinishDragging(xImage, yImage, x, y);
            }
            else if (_genericSelectionBoxController.IsDragging)
            {
                _genericSelectionBoxController.FinishDragging(xImage, yImage, x, y);
            }
            else if (_shapeEditor != null && _dragShape.IsDragging)
            {
                _shapeEditor.FinishDragging(xImage, yImage);
                // Raised after the editor finishes the drag.
                _eventBroker.FireEventContentChanged();
            }
            else if (_dragShapeContent.IsDragging)
            {
                _dragShapeContent.EndDrag(xImage, yImage);

                // Each axis is tested against zero with UtilValue.DoubleValueIdentical, so a move
                // along one axis alone is still reported.
                if (!UtilValue.DoubleValueIdentical(_dragShapeContent.DeltaX, 0d) ||
                    !UtilValue.DoubleValueIdentical(_dragShapeContent.DeltaY, 0d))
                {
                    FireEvent_AskToPanFillImage(_selectedShapes.GetShapesCollection(), 
                        _dragShapeContent.DeltaX, _dragShapeContent.DeltaY);
                    _eventBroker.FireEventContentChanged();
                }
            }

            _picBox.RefreshImage();
        }

        private void ConvertOffsetViewToImage(float xDeltaView, float yDeltaView,
            out float xDeltaImage, out float yDeltaImage)
        {
            float xView0 = 0f, yView0 = 0f, xImage0 = 0f, yImage0 = 0f;

            _picBox.ImageSpaceConverter.ViewToImage(0f, 0f, out xView0, out yView0);
            _picBox.ImageSpaceConverter.ViewToImage(xDeltaView, yDeltaView, out xImage0, out yImage0);

            xDeltaImage = xImage0 - xView0;
            yDeltaImage = yImage0 - yView0;
        }


        // Touch test on the mark points
        private bool HitTestControlPoint(float xImage, float yImage,
            out ShapeControlPoint shapeControlPoint)
        {
            // False whenever there is no editor, so with nothing selected only the chooser can
            // find a shape.
            bool bHitControlPoint = false;

            shapeControlPoint = null;

            // If not in edit state, return false
            if (IsInEditMode &&  _shapeEditor != null)
            {
                // The editor returns the hit control point together with its shape, or null when
                // the point hits nothing.
                shapeControlPoint = _shapeEditor.ChooseControlPoint(xImage, yImage);
                bHitControlPoint = (shapeControlPoint != null);
            }

            return bHitControlPoint;
        }

        // Touch test on the frame of the selected shape
        private bool HitTestFrame(float xImage, float yImage)
        {
            // Only shapes with a body box have a frame to hit; for others the click falls through
            // to the chooser.
            bool bHitFeame = false;

            // If not in edit state, return false
            if (IsInEditMode &&  _shapeEditor != null && _shapeEditor.Shape.HasBodyBox)
            {
                bHitFeame = _shapeEditor.IsPointOnBodyFrame(xImage, yImage);
            }

            return bHitFeame;
        }

        /// <summary>
        /// Stops every running gesture rather than only the first, resets the cursor and repaints.
        /// The selection is kept.
        /// </summary>
        private void CancelEdit()
        {
            if (_guideLineEditor.IsDragging)
            {
                _guideLineEditor.CancelDragging();
            }

            if (_shapeEditor != null && _dragShape.IsDragging)
            {
                _shapeEditor.Cancel();
            }

            if (_dragShapeContent.IsDragging)
            {
                _dragShapeContent.Cancel();
            }

            if (_shapeSplitter.IsActive)
            {
                _shapeSplitter.Clear();
            }

            if (_focusController.IsActive)
            {
                _focusController.Clear();
            }

            // Cursors.Default is set directly rather than through CursorFactory; the next mouse
            // move recomputes the cursor.
            SetCursor(Cursors.Default);
            _picBox.RefreshImage();
        }

        private ShapeEventArgs CreateShapeEventArgs(IShape shape)
        {
            ShapeEventArgs args = new ShapeEventArgs();
            int index = _doc.GetShapeIndex(shape);

            args.SetData(shape, index);
            return args;
        }

        /// <summary>
        /// this function determines the store order in layer for all items in the list
        /// </summary>
        /// <param name="shapes">given list</param>
        /// <returns></returns>
        private Dictionary<int, int> DetermineShapeStoreOrder(List<IShape> shapes)
        {
            // Keys are positions in the list and values are each shape's document index, so a
            // shape listed twice still gets two entries. Null input gives an empty map.
            Dictionary<int, int> storeOrders = new Dictionary<int, int>();

            int i = 0;
            if (shapes == null)
            {
                return storeOrders;
            }

            foreach (IShape shape in shapes)
            {
                int index = _doc.GetShapeIndex(shape);
                storeOrders.Add(i, index);

                i++;
            }

            return storeOrders;
        }

        private bool IsDragging()
        {
            // Only the two shape drags depend on edit mode. The guide line drag and both selection
            // box drags count even when shapes are hidden.
            return (IsInEditMode && (_dragShape.IsDragging || _dragShapeContent.IsDragging)) ||
                 _guideLineEditor.IsDragging ||
                 _shapeSelectionBoxController.IsDragging || _genericSelectionBoxController.IsDragging;
        }

        private EditStatus GetEditStatusFromSubActionType(SubActionType subAction)
        {
            // Every Select sub-action other than DragToCopyImageRegion, the format painter
            // included, gives Active.
            EditStatus eStatus = EditStatus.Active;

            if (subAction == SubActionType.DragToCopyImageRegion)
            {
                eStatus = EditStatus.ActiveToDragRegion;
            }

            return eStatus;
        }

        private void CancelCopyImageRegion()
        {
            // Stops the box first, then tells the broker the copy was cancelled.
            _genericSelectionBoxController.CancelDragging();
            _eventBroker.FireEventAskToCancelCopyImageRegion();
        }

        private void MoveCursorForShapeSplitter()
        {
            // The point goes from image to view through the converter, then from view to screen
            // through the picture box, because Cursor.Position takes screen coordinates.
            PointF ptCenter = _shapeSplitter.StartLineCenter;

            float xView, yView;
            _picBox.ImageSpaceConverter.ImageToView(ptCenter.X, ptCenter.Y, out xView, out yView);

            int xScreen, yScreen;
            _picBox.FromViewToScreen(xView, yView, out xScreen, out yScreen);

            Cursor.Position = new Point(xScreen, yScreen);
        }

        // The mouse wheel delta is default to 120
        private double CalcZoomMultiplier(double mouseWheelDelta)
        {
            // Only the sign of the delta counts: 120 and 240 both give 1.2, while -120 and 0 give
            // 0.8. One notch up followed by one down leaves 1.2 × 0.8 = 0.96 of the start.
            return (mouseWheelDelta > 0) ? 1.2f : 0.8f;
        }

        #endregion

        #region PicBox event handlers

        // Rotation point
        private void OnPicBox_ExtentChanged(object sender, ExtentChangedEventArgs e)
        {
            // Errors are caught and shown, so a failure while updating the handle does not leave
            // the picture box's event handler.
            try
            {
                if (_shapeEditor != null)
                {
                    _shapeEditor.UpdateRotationControlPoint();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region controller event handler
        private void OnAskToSelectObjects(object sender, AfterCreateSelectionBoxEventArgs e)
        {
            bool bMultiSelection = false;

            try
            {
                // Get the information of selection box from sender
                RectangleF rectView = e.SelectionBox;
                // The box from the event args is passed unchanged to ChooseShapesWithRect.
                List<IShape> shapes = _shapeChooser.ChooseShapesWithRect(rectView);

                // Multi-selection or not
                bMultiSelection = UtilKeyboard.IsShiftKeyPressed();

                // Select these shapes
                SelectShapes(shapes, bMultiSelection);
                // An empty box clears the selection even with Shift held, because SelectShapes
                // checks for empty input before it looks at bMultiSelection.
                _eventBroker.FireEventAfterSelectedShapesChanged(_selectedShapes.SelecedShapes);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        private void OnAfterCreateGenericSelectionBox(object sender, AfterCreateSelectionBoxEventArgs e)
        {
            try
            {
                // Get the information of selection box from sender
                RectangleF rectView = e.SelectionBox;
                // In this class the generic box is started only in ActiveToDragRegion status, so
                // its completion is forwarded as a region copy request.
                AskToCopyImageRegion(rectView);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Some wrapping functions for events for external objects
        /// <summary>
        /// Raised only when there is a subscriber and the collection is not null. The args carry
        /// the collection, not single-shape data.
        /// </summary>
        private void FireEvent_AskToDeleteShape(ShapesCollection shapes)
        {
            // Fire the AskToDeleteShape event
            if (AskToDeleteShape != null && shapes != null)
            {
                ShapeEventArgs args = new ShapeEventArgs();
                args.Shapes = shapes;
                AskToDeleteShape(this, args);
            }
        }

        private void FireEvent_AfterUnselect()
        {
            // Raised with empty EventArgs; listeners reread the selection themselves.
            if (AfterUnselectShape != null)
            {
                AfterUnselectShape(this, new EventArgs());
            }
        }

        private void FireEvent_AskToChangeFontSize(ShapesCollection shapes, ChangeFontSizeOperation operation)
        {
            // Fire the AskToChangeFontSize event
            if (AskToChangeFontSize != null && shapes != null)
            {
                ChangeFontSizeArgs args = new ChangeFontSizeArgs();
                args.Operation = operation;
                args.Shapes = shapes;

                AskToChangeFontSize(this, args);
            }
        }

        // FireEvent for move shape
        public void FireEvent_AskToMoveShape(IShape shape, double xDelta, double yDelta)
        {
            // The single-shape wrappers attach the shape with its index from _doc.GetShapeIndex.
            // The multi-shape wrappers below set Shapes instead.
            if (AskToMoveShape != null && shape != null)
            {
                MoveShapeEventArgs args = new MoveShapeEventArgs();
                args.SetData(shape, _doc.GetShapeIndex(shape));
                args.XDelta = xDelta;
                args.YDelta = yDelta;

                AskToMoveShape(this, args);
            }
        }

        // FireEvent for move shape
        public void FireEvent_AskToMoveShapeMainBody(IShape shape, double xDelta, double yDelta)
        {
            if (AskToMoveShapeMainBody != null && shape != null)
            {
                MoveShapeMainBodyEventArgs args = new MoveShapeMainBodyEventArgs();
                args.SetData(shape, _doc.GetShapeIndex(shape));
                args.XDelta = xDelta;
                args.YDelta = yDelta;

                AskToMoveShapeMainBody(this, args);
            }
        }
        // FireEvent for duplicate shape
        public void FireEvent_AskToDuplicateShape(IShape shape, double xDelta, double yDelta)
        {
            if (AskToDuplicateShape != null && shape != null)
            {
                DuplicateShapeEventArgs args = new DuplicateShapeEventArgs();
                args.SetData(shape, _doc.GetShapeIndex(shape));
                args.XDelta = xDelta;
                args.YDelta = yDelta;

                AskToDuplicateShape(this, args);
            }
        }

        // FireEvent for rotate shape
        public void FireEvent_AskToRotateShape(IShape shape, double rotationDiff)
        {
            if (AskToRotateShape != null && shape != null)
            {
                RotateShapeEventArgs args = new RotateShapeEventArgs();
                args.SetData(shape,  _doc.GetShapeIndex(shape));
                args.RotationDifference = rotationDiff;

                AskToRotateShape(this, args);
            }
        }


        // FireEvent for resize shape
        public void FireEvent_AskToResizeShape(IShape shape, BoxResizeData data)
        {
            if (AskToResizeShape != null && shape != null)
            {
                ResizeShapeEventArgs args = new ResizeShapeEventArgs();
                args.SetData(shape, _doc.GetShapeIndex(shape), data);

                AskToResizeShape(this, args);
            }
        }

        // FireEvent for modify shape
        public void FireEvent_AskToModifyShape(IShape shape, ShapeDataItem data)
        {
            if (AskToModifyShape != null && shape != null)
            {
                ModifyShapeEventArgs args = new ModifyShapeEventArgs();
                args.SetData(shape, _doc.GetShapeIndex(shape));
                args.Data = data;

                AskToModifyShape(this, args);
            }
        }

        // FireEvent for delete shape's vertex
        // indexVertex is the index of IVertexFacade
        public void FireEvent_AskToDeleteVertex(IShape shape, int indexVertex)
        {
            if (AskToDeleteVertex != null && shape != null)
            {
                // Negative vertex indices are dropped without raising the event.
                if (indexVertex >= 0)
                {
                    int index = _doc.GetShapeIndex(shape);
                    DeleteVertexEventArgs args = new DeleteVertexEventArgs(shape, index, indexVertex);

                    AskToDeleteVertex(this, args);
                }
            }
        }

        // FireEvent for add shape's vertex
        // indexVertex is the index of IVertexFacade
        public void FireEvent_AskToAddVertex(IShape shape, int indexVertex, double x, double y)
        {
            if (AskToAddVertex != null && shape != null)
            {
                // indexVertex and the point x, y are passed as given, together with the shape's
                // document index.
                int index = _doc.GetShapeIndex(shape);
                AddVertexEventArgs args = new AddVertexEventArgs(shape, index, indexVertex,
                    x, y);
                AskToAddVertex(this, args);
            }
        }

        // FireEvent for move multiple shapes
        public void FireEvent_AskToMoveShapes(ShapesCollection shapes, double xDelta, double yDelta)
        {
            // The only multi-shape wrapper that also requires a non-empty collection.
            if (AskToMoveShape != null && shapes != null && shapes.Count > 0)
            {
                MoveShapeEventArgs args = new MoveShapeEventArgs();

                args.Shapes = shapes;
                args.XDelta = xDelta;
                args.YDelta = yDelta;
                AskToMoveShape(this, args);
            }
        }

        // FireEvent for duplicate shape
        public void FireEvent_AskToDuplicateShapes(ShapesCollection shapes, double xDelta, double yDelta)
        {
            if (AskToDuplicateShape != null && shapes != null)
            {
                DuplicateShapeEventArgs args = new DuplicateShapeEventArgs();
                
                args.Shapes = shapes;
                args.XDelta = xDelta;
                args.YDelta = yDelta;
                AskToDuplicateShape(this, args);
            }
        }

        // FireEvent for rotate shape
        public void FireEvent_AskToRotateShapes(ShapesCollection shapes, double rotationDiff)
        {
            if (AskToRotateShape != null && shapes != null)
            {
                RotateShapeEventArgs args = new RotateShapeEventArgs();

                args.Shapes = shapes;
                args.RotationDifference = rotationDiff;

                AskToRotateShape(this, args);
            }
        }


        // FireEvent for resize shape
        // vBoxes is the result of ShapesResizeController.Compute()
        public void FireEvent_AskToResizeShapes(ShapesCollection shapes, Dictionary<IShape, BoxResizeData> vBoxes)
        {
            // vBoxes maps each shape to its own resize data, so shapes in one request can resize
            // differently.
            if (AskToResizeShape != null && shapes != null)
            {
                ResizeShapeEventArgs args = new ResizeShapeEventArgs();

                args.SetData(shapes, vBoxes);

                AskToResizeShape(this, args);
            }
        }

        // FireEvent for modify shape
        public void FireEvent_AskToModifyShapes(ShapesCollection shapes, ShapeDataItem data)
        {
            if (AskToModifyShape != null && shapes != null)
            {
                ModifyShapeEventArgs args = new ModifyShapeEventArgs();

                args.Shapes = shapes;
                args.Data = data;

                AskToModifyShape(this, args);
            }
        }

        // Zoom to fill
        public void FireEvent_AskToZoomFillImage(ShapesCollection shapes, double zoomMultiplier)
        {
            // When raised from the wheel, zoomMultiplier comes from CalcZoomMultiplier, for
            // example 1.2 for a forward notch.
            var args = new AskToZoomFillImageEventArgs(zoomMultiplier);
            args.Shapes = shapes;

            AskToZoomFillImage(this, args);
        }

        // Pan image content in shape, such as the image inside a picture frame
        public void FireEvent_AskToPanFillImage(ShapesCollection shapes, double xDelta, double yDelta)
        {
            // Deltas come from _dragShapeContent at the end of a content drag that actually moved.
            var args = new AskToPanFillImageEventArgs(xDelta, yDelta);
            args.Shapes = shapes;

            AskToPanFillImage(this, args);
        }

        // Split shape
        public void FireEvent_AskToSplitShape(IShape shape, SplitShapeOperation data)
        {
            // Needs both a shape and an operation. The operation is copied into the args' own
            // SplitShapeOperation, and SetData receives 0 as the index.
            if (AskToSplitShape != null && shape != null && data != null)
            {
                var args = new SplitShapeArgs();
                args.SetData(shape, 0);
                args.SplitShapeOperation.CopyFrom(data);
                
                AskToSplitShape(this, args);
            }
        }

        public void FireEvent_AskToFillWithCurrentImage(IShape shape, FillWithCurrentImageSettings data)
        {
            // Same pattern as the split request: the settings are copied into the args' own
            // FillWithCurrentImageSettings, and SetData receives 0 as the index.
            if (AskToFillShapeWithCurrentImage != null && shape != null && data != null)
            {
                var args = new FillShapeWithCurrentImageArgs();
                args.SetData(shape, 0);
                args.FillWithCurrentImageSettings.CopyFrom(data);

                AskToFillShapeWithCurrentImage(this, args);
            }
        }
        #endregion

    }
}
