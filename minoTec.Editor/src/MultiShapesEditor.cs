/*
 * Edits a selected group of shapes as one, keeping a private editor per shape inside
 * MultiShapesManager and handing drawing, control point updates and hit tests to them. SetShape or
 * SetShapes loads the group, rebuilds the per-shape editors and makes the last shape the active
 * one in _shape. ChooseControlPoint later switches the active shape to whichever shape's editor
 * was hit. Group drags (move, frame resize, rotation) derive one change from the active shape,
 * apply it to each shape and draw disposable copies while dragging. Finished edits are not applied
 * here but sent as group requests through _editNotifier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using minoTec.Interface;

using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class MultiShapesEditor : ShapeEditor, IShapeEditNotifier
    {
        /// <summary>
        /// Owns the group's shapes and the map from each shape to its editor; this class creates it
        /// once and never replaces it.
        /// </summary>
        private MultiShapesManager _multiShapesManager;

        public MultiShapesEditor()
        {
            _multiShapesManager = new MultiShapesManager();
        }

        public override void Init(DragShape dragShape, IPositioningController gridGuideController) 
        {
            base.Init(dragShape, gridGuideController);
            // Only editors that already exist are initialized here; editors built later by
            // SetupEditors take _dragShape and _gridGuideController from the base state set just
            // above.
            _multiShapesManager.InitEditors(dragShape, gridGuideController);
        }

        public override void SetSpaceConverter(IImageSpaceConverter imageSpaceConverter)
        {
            _imageSpaceConverter = imageSpaceConverter;
            _shapePartChooser.Init(imageSpaceConverter);

            _multiShapesManager.Init(_imageSpaceConverter);
        }

        public override void SetShape(IShape shape)
        {
            _multiShapesManager.SetShape(shape);
            // Editors are rebuilt before UpdateControlPoints, which looks up an editor for every
            // shape and would fail for a shape without one.
            SetupEditors();

            DetermineActiveShape();
            UpdateControlPoints();
        }

        public override void SetShapes(ShapesCollection shapes)
        {
            _multiShapesManager.SetShapes(shapes);
            SetupEditors();

            DetermineActiveShape();
            UpdateControlPoints();
        }

        public override void DrawShapeEdited(Graphics g)
        {
            // Each shape is drawn by its own editor in selection order, with this editor's
            // normalization flag passed on; shapes without an editor are skipped.
            foreach (IShape shape in _multiShapesManager.GetShapesInSectionOrder())
            {
                ShapeEditor editor = _multiShapesManager.GetEditorForShape(shape);
                if (editor == null)
                    continue;
                editor.InNormalization = InNormalization;
                editor.DrawShapeEdited(g);
            }
        }

        public override void DrawShapeDragged(Graphics g)
        {
            // Nothing is drawn until the drag has actually moved.
            if (!_dragShape.IsMoved)
                return;

            // Moves, frame handles and rotation act on the whole group; any other control point
            // belongs to the active shape alone, so only that shape's editor draws it.
            if (_dragShape.DragOperation == DragOperation.MoveWhole)
            {
                DrawShapeDraggedForMoveWhole(g);
            }
            else if (IsFrameControlPoint(_currentControlPoint.Type))
            {
                DrawShapeDraggedForFrame(g, _currentControlPoint.Type, _dragShape.CurrentX, _dragShape.CurrentY);
            }
            else if (_currentControlPoint.Type == ControlPointType.Rotation)
            {
                DrawShapeDraggedForRotation(g);
            }
            else
            {
                DrawShapeDragged(g, _shape);
            }
        }
        
        public override void MoveShape(float deltaX, float deltaY)
        {
            List<ShapeEditor> vEditors = _multiShapesManager.GetShapeEditors();
            foreach (ShapeEditor editor in vEditors)
            {
                editor.MoveShape(deltaX, deltaY);
            }
        }

        public override void UpdateControlPoints()
        {
            List<ShapeEditor> vEditors = _multiShapesManager.GetShapeEditors();
            foreach (ShapeEditor editor in vEditors)
            {
                editor.UpdateControlPoints();
            }
        }

        public override ShapeControlPoint ChooseControlPoint(float xImage, float yImage)
        {
            // The selection is cleared here and in every child editor first, so after the call at
            // most one editor holds a current control point.
            _currentControlPoint = null;
            ShapeControlPoint controlPoint = null;
            ResetCurrentControlPointForEditors();

            // Shapes are tried in the collection's enumeration order and the first hit wins; the
            // hit shape becomes the active shape that later drags measure from. With no hit the
            // result is null and _shape is left as it was.
            foreach (IShape shape in _multiShapesManager)
            {
                ShapeEditor editor = _multiShapesManager.GetEditor(shape);
                if (editor != null)
                {
                    controlPoint = editor.ChooseControlPoint(xImage, yImage);
                    if (controlPoint != null)
                    {
                        _shape = shape;

                        // The hit point is stored both here and on the child editor so that both
                        // agree on which point is being dragged.
                        _currentControlPoint = controlPoint.ControlPoint;
                        editor.CurrentControlPoint = _currentControlPoint;

                        break;
                    }
                }
            }

            return controlPoint;
        }

        public override bool IsPointOnBodyFrame(float xImage, float yImage)
        {
            List<IShape> vShapes = _multiShapesManager.GetShapesInSectionOrder();
            // Walks the selection-ordered list from its end and stops at the first editor that
            // reports the point on its frame.
            for (int idx = vShapes.Count - 1; idx >= 0; idx--)
            {
                IShape shape = vShapes[idx];
                ShapeEditor editor = _multiShapesManager.GetEditorForShape(shape);
                if (editor != null && editor.IsPointOnBodyFrame(xImage, yImage))
                    return true;
            }
            return false;
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            bool normalizable = false;

            // Normalization and constraining are answered by the active shape's editor only;
            // without one, the point is not normalizable.
            ShapeEditor editor = _multiShapesManager.GetEditorForShape(_shape);
            if (editor != null)
            {
                normalizable = editor.IsCurrentControlPointNormalizable();
            }

            return normalizable;
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos,
            out float xImagePosNew, out float yImagePosNew)
        {
            ShapeEditor editor = _multiShapesManager.GetEditorForShape(_shape);
            // The outputs start as the input so that, with no editor for the active shape, the
            // position passes through unchanged.
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            if (editor == null)
                return;

            editor.ConstrainCurrentControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        public override bool HasSameShapes(ShapesCollection shapes)
        {
            return _multiShapesManager.HasSameShapes(shapes);
        }

        protected override void MoveControlPoint(ControlPoint ptControl)
        {
            // Needs an active shape and a control point; the target position is read from the drag
            // state, not passed in.
            if (_shape == null || ptControl == null)
                return;

            float xNew = _dragShape.CurrentX;
            float yNew = _dragShape.CurrentY;

            // Frame handles and rotation become group requests; other control points are moved on
            // the active shape's editor alone.
            if (IsFrameControlPoint(ptControl.Type))
            {
                MoveFrameControlPointTo(ptControl.Type, xNew, yNew);
            }
            else if (ptControl.Type == ControlPointType.Rotation)
            {
                MoveRotationControlPoint(xNew, yNew);
            }
            else
            {
                MoveCustomControlPoint(ptControl, xNew, yNew);
            }
        }

        protected override void MoveFrameControlPointTo(ControlPointType type, float xNew, float yNew)
        {
            // Works on a copy of the collection from GetShapes; boxes for every shape are computed
            // from the active shape's handle drag and sent as one resize request.
            ShapesCollection vShapes = _multiShapesManager.GetShapes();
            Dictionary<IShape, BoxResizeData> vBoxes = CalcBodyBoxesForShapes(vShapes, type, xNew, yNew);

            _editNotifier.FireEvent_AskToResizeShapes(vShapes, vBoxes);
        }

        protected override void ModifyShape(Keys keys, DragOperation dragOperation)
        {
            ShapesCollection vShapes = _multiShapesManager.GetShapes();

            if (vShapes == null || _shape == null)
                return;

            switch (dragOperation)
            {
                case DragOperation.MoveWhole:
                    float xDelta, yDelta;
                    // The delta is measured on the active shape and applied to the whole group;
                    // holding Ctrl turns the move into a duplicate at that offset.
                    DetermineDeltaToMoveShape(_shape, out xDelta, out yDelta);

                    if (UtilKeyboard.IsCtrlKeyPressed(keys))
                        _editNotifier.FireEvent_AskToDuplicateShapes(vShapes, xDelta, yDelta);
                    else
                        _editNotifier.FireEvent_AskToMoveShapes(vShapes, xDelta, yDelta);
                    break;
                case DragOperation.MoveControlPoint:
                    MoveControlPoint(_currentControlPoint);
                    break;
                // Other drag operations leave the group unchanged.
                default:
                    break;
            }
        }

        private void DetermineActiveShape()
        {
            // The last shape by index becomes active; with an empty group _shape keeps its
            // previous value.
            int length = _multiShapesManager.ShapeCount;
            if (length > 0)
            {
                _shape = _multiShapesManager.GetShape(length - 1);
            }
        }

        private void DrawShapeDragged(Graphics g, IShape shape)
        {
            ShapeEditor editor = _multiShapesManager.GetEditorForShape(shape);
            if (editor != null)
            {
                editor.InNormalization = this.InNormalization;
                editor.DrawShapeDragged(g);
            }
        }

        private void DrawShapeDraggedForRotation(Graphics g)
        {
            // The delta is the angle the active shape's editor derives from the pointer minus that
            // shape's current rotation: 30 degrees now and 75 from the pointer gives 45, which is
            // added to every copy.
            double deltaRotation = CalcRotationDeltaForShape(_shape);

            // Copies are drawn in z order and disposed after each draw; shapes that can't be
            // copied are skipped and the real shapes stay untouched.
            foreach (IShape shape in _multiShapesManager.GetShapesInReverseStoreOrder())
            {
                using (IShape dummyShape = CreateShapeCopy(shape))
                {
                    if (dummyShape == null)
                        continue;
                    dummyShape.Rotation += deltaRotation;
                    dummyShape.Draw(g, _imageSpaceConverter);
                }
            }
        }

        private void DrawShapeDraggedForMoveWhole(Graphics g)
        {
            float xDelta = 0;
            float yDelta = 0;
            // One delta, measured on the active shape, translates a copy of every shape.
            DetermineDeltaToMoveShape(_shape, out xDelta, out yDelta);

            foreach (IShape shape in _multiShapesManager.GetShapesInReverseStoreOrder())
            {
                using (IShape dummyShape = CreateShapeCopy(shape))
                {
                    if (dummyShape == null)
                        continue;
                    dummyShape.TranslateShape(xDelta, yDelta);
                    dummyShape.Draw(g, _imageSpaceConverter);
                }
            }
        }

        private void DrawShapeDraggedForFrame(Graphics g, ControlPointType controlPointType, float xNew, float yNew)
        {
            Dictionary<IShape, BoxResizeData> vBoxes = CalcBodyBoxesForShapes(_multiShapesManager.GetShapes(), 
                controlPointType, xNew, yNew);

            foreach (IShape shape in _multiShapesManager.GetShapesInReverseStoreOrder())
            {
                if (shape == null)
                    continue;

                // Shapes without a computed box are drawn as they are; the others are drawn from a
                // copy given the new body box and the flip decided for that shape.
                if (vBoxes.ContainsKey(shape))
                {
                    BoxResizeData data = vBoxes[shape];
                    RectangleF resizedBox = data.Box;
                    using (IShape dummyShape = CreateShapeCopy(shape))
                    {
                        if (dummyShape == null)
                            continue;

                        ShapeDataUpdater.UpdateShapeWithBodyBox(dummyShape, resizedBox);

                        UtilEditShape.FlipApplicableShape(dummyShape, data.Flip);
                       
                        dummyShape.Draw(g, _imageSpaceConverter);
                    }
                }
                else
                {
                    shape.Draw(g, _imageSpaceConverter);
                }
            }
        }

        private Dictionary<IShape, BoxResizeData> CalcBodyBoxesForShapes(ShapesCollection shapes,
            ControlPointType controlPointType, float xNew, float yNew)
        {
            Dictionary<IShape, BoxResizeData> vBoxes = new Dictionary<IShape, BoxResizeData>();

            double deltaLeft = 0;
            double deltaTop = 0;
            double deltaWidth = 0;
            double deltaHeight = 0;
            // The change is measured once, on the active shape, as ratios of its old box, and the
            // same ratios are then applied to each shape's own body box.
            CalcBodyBoxChangeForShape(_shape, controlPointType, xNew, yNew,
                out deltaLeft, out deltaTop, out deltaWidth, out deltaHeight);

            foreach (IShape shape in shapes)
            {
                if (shape == null)
                    continue;

                // Flip is decided per shape, from that shape's own box and the pointer position.
                FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(shape.BodyBox, 
                    controlPointType, xNew, yNew);
                RectangleF bodyBox = 
                    UtilGraphic.ResizeRectangle(shape.BodyBox,
                        deltaLeft, deltaTop, deltaWidth, deltaHeight);

                // For rotated shapes, the resized box is adjusted using the shape's rotation and
                // old center.
                if (shape.InRotation)
                    AdjustCenterForShape(ref bodyBox, shape.Rotation, shape.Center);

                // Each shape may appear only once, since Dictionary.Add throws on a repeated key.
                vBoxes.Add(shape, new BoxResizeData(bodyBox, flip));
            }

            return vBoxes;
        }

        private double CalcRotationDeltaForShape(IShape shape)
        {
            ShapeEditor editor = _multiShapesManager.GetEditorForShape(shape);

            if (shape == null || editor == null)
                return 0;

            editor.InNormalization = this.InNormalization;
            return editor.CalcShapeRotation(_dragShape.CurrentX, _dragShape.CurrentY) - shape.Rotation;
        }

        /// <summary>
        /// Same as the overload above, but the pointer position is passed in instead of read from
        /// the drag state; returns 0 when no editor is found.
        /// </summary>
        private double CalcRotationDeltaForShape(IShape shape, float xNew, float yNew)
        {
            ShapeEditor editor = _multiShapesManager.GetEditorForShape(shape);

            if (shape == null || editor == null)
                return 0;

            editor.InNormalization = this.InNormalization;
            return editor.CalcShapeRotation(xNew, yNew) - shape.Rotation;
        }

        private void SetupEditors()
        {
            ShapeEditorFactory factory = ShapeEditorFactory.GetInstance();

            // Discards all old editors and creates a fresh one per shape; this editor is also
            // passed to the factory, and each new editor is initialized with the current drag and
            // grid guide objects.
            _multiShapesManager.ClearEditors();
            foreach (IShape shape in _multiShapesManager)
            {
                ShapeEditor editor = factory.CreateShapeEditor(shape, this);
                editor.Init(_dragShape, _gridGuideController);
                _multiShapesManager.SetEditorForShape(shape, editor);
            }
        }

        private void MoveRotationControlPoint(float xNew, float yNew)
        {
            double deltaRotation = CalcRotationDeltaForShape(_shape, xNew, yNew);
            // Uses the manager's own collection rather than the copy from GetShapes that the other
            // group requests use.
            FireEvent_AskToRotateShapes(_multiShapesManager.Shapes, deltaRotation);
        }

        private void MoveCustomControlPoint(ControlPoint ptControl, float xNew, float yNew)
        {
            // Custom control points are moved on the active shape only.
            ShapeEditor editor = _multiShapesManager.GetEditor(_shape);
            if (editor != null)
            {
                editor.MoveCustomControlPointToNewPos(ptControl, xNew, yNew);
            }
        }

        private void CalcBodyBoxChangeForShape(IShape shape, ControlPointType type,
            float xNew, float yNew,
            out double leftChange, out double topChange, 
            out double widthChange, out double heightChange)
        {
            leftChange = 0;
            topChange = 0;
            widthChange = 1;
            heightChange = 1;
            
            RectangleF bodyBoxOld = shape.BodyBox;
            RectangleF bodyBoxNew = CalcBodyBoxForShape(shape, type, xNew, yNew);

            // Ratios against the old box: for old X 100, width 200 and new X 150, width 150,
            // leftChange is 0.25 and widthChange 0.75. An axis with zero size keeps the defaults,
            // no shift and a factor of 1.
            if (bodyBoxOld.Width > 0)
            {
                leftChange = (bodyBoxNew.X - bodyBoxOld.X) / bodyBoxOld.Width;
                widthChange = bodyBoxNew.Width / bodyBoxOld.Width;
            }
            if (bodyBoxOld.Height > 0)
            {
                topChange = (bodyBoxNew.Y - bodyBoxOld.Y) / bodyBoxOld.Height;
                heightChange = bodyBoxNew.Height / bodyBoxOld.Height;
            }
        }

        private RectangleF CalcBodyBoxForShape(IShape shape, ControlPointType type, float xNew, float yNew)
        {
            double rotation = shape.Rotation;
            PointF center = shape.Center;

            // For a rotated shape, the pointer first goes through RotatePointInImageCoord with the
            // shape's rotation and center; the grid guide controller may then replace it with a
            // suggested position, and the handle's part of a copy of the body box is moved there.
            if (shape.InRotation)
            {
                RotatePointInImageCoord(rotation, center,
                    ref xNew, ref yNew);   
            }

            _gridGuideController.GetSuggestedPosition(shape, ref xNew, ref yNew);
            
            RectangleF boxNew = shape.BodyBox;
            MoveRectanglePointTo(type, xNew, yNew, ref boxNew);
            
            return boxNew;
        }

        private void ResetCurrentControlPointForEditors()
        {
            foreach (IShape shape in _multiShapesManager)
            {
                ShapeEditor editor = _multiShapesManager.GetEditor(shape);
                if (editor != null)
                {
                    editor.CurrentControlPoint = null;
                }
            }
        }

        private IShape CreateShapeCopy(IShape shape)
        {
            IShape newShape = null;

            if (shape == null)
                return null;

            // Special shapes are copied as SpecialShapeHelper dummy shapes and all others through
            // ICloneable.Clone; the copy gets this editor's picture box. A null shape gives null.
            if (SpecialShapeHelper.IsSpecialShape(shape))
                newShape = SpecialShapeHelper.CreateDummyShape(shape);
            else
                newShape = (IShape)(((ICloneable)shape).Clone());
            
            if (newShape != null)
                newShape.PicBox = _picBox;

            return newShape;
        }

        #region IShapeEditNotifier

        /// <summary>
        /// Among these notifications, only AskToModifyShape and the group-level ones do anything;
        /// the other single-shape ones are ignored.
        /// </summary>
        public void FireEvent_AskToMoveShape(IShape shape, double xDelta, double yDelta)
        {
        }

        public void FireEvent_AskToMoveShapeMainBody(IShape shape, double xDelta, double yDelta)
        {
        }

        public void FireEvent_AskToDuplicateShape(IShape shape, double xDelta, double yDelta)
        {
        }

        public void FireEvent_AskToRotateShape(IShape shape, double rotation)
        {
        }

        public void FireEvent_AskToResizeShape(IShape shape, BoxResizeData data)
        {
        }

        public void FireEvent_AskToModifyShape(IShape shape, ShapeDataItem data)
        {
            // A single-shape modification becomes a group one: a copy of the collection is marked
            // with the shape as CurrentShape and sent on.
            ShapesCollection shapes = _multiShapesManager.GetShapes();
            shapes.CurrentShape = shape;

            _editNotifier.FireEvent_AskToModifyShapes(shapes, data);
        }

        public void FireEvent_AskToDeleteVertex(IShape shape, int indexVertex)
        {
        }

        public void FireEvent_AskToAddVertex(IShape shape, int indexPosition, double x, double y)
        {
        }

        public void FireEvent_AskToMoveShapes(ShapesCollection shapes, double xDelta, double yDelta)
        {
            _editNotifier.FireEvent_AskToMoveShapes(shapes, xDelta, yDelta);
        }

        public void FireEvent_AskToDuplicateShapes(ShapesCollection shapes, double xDelta, double yDelta)
        {
            _editNotifier.FireEvent_AskToDuplicateShapes(shapes, xDelta, yDelta);
        }

        public void FireEvent_AskToRotateShapes(ShapesCollection shapes, double rotationDiff)
        {
            _editNotifier.FireEvent_AskToRotateShapes(shapes, rotationDiff);
        }

        public void FireEvent_AskToResizeShapes(ShapesCollection shapes, Dictionary<IShape, BoxResizeData> vBoxes)
        {
            _editNotifier.FireEvent_AskToResizeShapes(shapes, vBoxes);
        }

        public void FireEvent_AskToModifyShapes(ShapesCollection shapes, ShapeDataItem data)
        {
            _editNotifier.FireEvent_AskToModifyShapes(shapes, data);
        }

        public void FireEvent_AskToZoomFillImage(ShapesCollection shapes, double zoomMultiplier)
        {
        }

        public void FireEvent_AskToPanFillImage(ShapesCollection shapes, double xDelta, double yDelta)
        {
        }

        public void FireEvent_AskToSplitShape(IShape shape, SplitShapeOperation data)
        {
        }

        public void FireEvent_AskToFillWithCurrentImage(IShape shape, FillWithCurrentImageSettings data)
        {
        }

        #endregion IShapeEditNotifier
    }

    /// <summary>
    /// Holds the edited shapes and a map from each shape to its editor; enumerating it yields the
    /// shapes in the collection's own order.
    /// </summary>
    internal class MultiShapesManager : IEnumerable<IShape>
    {
        private ShapesCollection _shapes;
        private Dictionary<IShape, ShapeEditor> _vEditors;
        private IImageSpaceConverter _imageSpaceConverter;

        public int ShapeCount
        {
            get { return _shapes.Count; }
        }

        public ShapesCollection Shapes
        {
            get { return _shapes; }
        }

        public MultiShapesManager()
        {
            _shapes = new ShapesCollection();
            _vEditors = new Dictionary<IShape, ShapeEditor>();
        }

        public void Init(IImageSpaceConverter imageSpaceConverter)
        {
            _imageSpaceConverter = imageSpaceConverter;
        }

        public void ClearEditors()
        {
            _vEditors.Clear();
        }

        public void SetShape(IShape shape)
        {
            _shapes.SetData(shape, 0);
        }

        public void SetShapes(ShapesCollection shapes)
        {
            _shapes.CopyFrom(shapes);
        }

        public void InitEditors(DragShape dragShape, IPositioningController gridGuideController)
        {
            foreach (ShapeEditor editor in _vEditors.Values)
            {
                editor.Init(dragShape, gridGuideController);
            }
        }

        /// <summary>
        /// Replaces an existing entry instead of throwing on a repeated shape.
        /// </summary>
        public void SetEditorForShape(IShape shape, ShapeEditor editor)
        {
            if (_vEditors.ContainsKey(shape))
            {
                _vEditors[shape] = editor;
            }
            else
            {
                _vEditors.Add(shape, editor);
            }
        }

        public ShapeEditor GetEditorForShape(IShape shape)
        {
            ShapeEditor editor = null;

            if (_vEditors != null && _vEditors.ContainsKey(shape))
            {
                editor = _vEditors[shape];
            }

            return editor;
        }

        public List<ShapeEditor> GetShapeEditors()
        {
            List<ShapeEditor> vEditors = new List<ShapeEditor>();
            // Indexes the map directly, so every shape must have an editor or the lookup throws
            // KeyNotFoundException; SetupEditors must run after shapes are loaded.
            foreach (IShape shape in _shapes.GetShapesListInSelectionOrder())
            {
                vEditors.Add(_vEditors[shape]);
            }
            return vEditors;
        }

        public List<IShape> GetShapesInSectionOrder()
        {
            return _shapes.GetShapesListInSelectionOrder();
        }

        public List<IShape> GetShapesInStoreOrder()
        {
            return _shapes.GetShapesListInStoreOrder();
        }

        /// <summary>
        /// Returns the collection's z-order list.
        /// </summary>
        public List<IShape> GetShapesInReverseStoreOrder()
        {
            return _shapes.GetShapesListInZOrder();
        }

        public IShape GetShape(int index)
        {
            // An index out of range gives null instead of throwing.
            if (index >= 0 && index < _shapes.Count)
            {
                return _shapes[index];
            }
            return null;
        }

        public bool HasSameShapes(ShapesCollection shapes)
        {
            // A null collection counts as empty, so null matches an empty group. Only membership
            // of the other collection's shapes is checked, so order is ignored.
            int myCount = _shapes.Count;
            int otherCount = shapes == null ? 0 : shapes.Count;

            if (myCount != otherCount)
                return false;

            for (int idx = 0; idx < myCount; idx++)
            {
                if (!_shapes.ContainShape(shapes[idx]))
                    return false;
            }
            return true;
        }

        public ShapeEditor GetEditor(IShape shape)
        {
            if (_vEditors.ContainsKey(shape))
            {
                return _vEditors[shape];
            }
            return null;
        }

        /// <summary>
        /// Returns a new collection filled by CopyFrom, so setting properties such as CurrentShape
        /// on it leaves the manager's collection object unchanged.
        /// </summary>
        public ShapesCollection GetShapes()
        {
            ShapesCollection shapes = new ShapesCollection();
            shapes.CopyFrom(_shapes);
            return shapes;
        }

        public IEnumerator<IShape> GetEnumerator()
        {
            foreach (IShape shape in _shapes)
            {
                yield return shape;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

}
