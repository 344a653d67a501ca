/*
 * Turns mouse drags on one selected shape into either a live preview or edit requests, and draws
 * the selection frame and handles around it. UpdateControlPoints rebuilds the handles from the
 * shape's body box. These are frame handles, a rotation handle above the box, and any custom
 * points a subclass adds. They are stored in a ControlPointManager that the ShapePartChooser also
 * uses for hit tests. While the mouse moves, DrawShapeDragged applies the pending edit to a
 * throwaway clone and draws it. On release, FinishDragging and ModifyShape send move, duplicate,
 * resize or rotate requests through IShapeEditNotifier. For rotated shapes, mouse points are first
 * rotated back around the shape's center so edits happen in the shape's unrotated frame. The drag
 * and edit paths dereference _dragShape, _shape and the notifier without null checks, so Init,
 * SetEditNotifier and SetShape come first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Render;

namespace minoTec.Editor
{
    public class ShapeEditor : IShapeEditor
    {
        /// <summary>
        /// The shape being edited. It stays null until SetShape; drawing, ModifyShape and the
        /// custom-point move check for null, while the other drag paths assume it is set.
        /// </summary>
        protected IShape _shape;
        protected IPicBox _picBox;
        /// <summary>
        /// Maps between image and view coordinates. Every drawn rectangle and handle goes through
        /// it, and the rotation handle's offset depends on it.
        /// </summary>
        protected IImageSpaceConverter _imageSpaceConverter;
        protected SelectedShapeDrawHelper _selectedShapeDrawer;
        /// <summary>
        /// Holds the control point positions in image coordinates for the current shape. It is
        /// cleared and refilled by UpdateControlPoints and read by hit tests, rotation maths and
        /// drawing.
        /// </summary>
        protected ControlPointManager _controlPointManager;
        /// <summary>
        /// The handle picked at mouse-down by ChooseControlPoint. Null means no handle was hit, and
        /// the MoveControlPoint overloads then do nothing. Its Type decides whether a frame,
        /// rotation or custom handler runs.
        /// </summary>
        protected ControlPoint _currentControlPoint;
        /// <summary>
        /// Supplies the drag state: start, current position, deltas, whether the mouse moved, and
        /// which operation the drag is.
        /// </summary>
        protected DragShape _dragShape = null;
        protected ShapePartChooser _shapePartChooser = null;
        protected IShapeEditNotifier _editNotifier = null;
        /// <summary>
        /// Snaps a dragged point or a move delta to grid or guides before any edit is computed, in
        /// both the preview and the final request.
        /// </summary>
        protected IPositioningController _gridGuideController = null;
        /// <summary>
        /// When true, CalcRotation passes its angle through RotationNormalizer before clamping.
        /// </summary>
        protected bool _isInNormalization = false;
        protected bool _bCanceled = false;//当出现某种特定的情况时，放弃调整，也不做命令上的修改

        /// <summary>
        /// Read only through the virtual CanMoveShapeMainBody. That property decides whether
        /// Alt-drag moves just the main body, both in the preview and in the final request.
        /// </summary>
        protected bool _canMoveMainBody = false; // to control multiple select
        /// <summary>
        /// Read through SupportBoundary. When false, no frame is drawn, no frame handles are
        /// created and body-frame hit tests return false. CheckSupportBoundary runs before the
        /// handles are rebuilt, so a subclass can set this there.
        /// </summary>
        protected bool _supportBoundary = true;

        public ControlPoint CurrentControlPoint
        {
            get { return _currentControlPoint; }
            set { _currentControlPoint = value; }
        }

        public virtual IShape Shape
        {
            get { return _shape; }
        }

        public bool InNormalization
        {
            get { return _isInNormalization; }
            set { _isInNormalization = value; }
        }

        protected virtual bool SupportBoundary
        {
            get { return _supportBoundary; }
        }

        public IPicBox PicBox
        {
            set { _picBox = value; }
        }

        protected virtual bool CanMoveShapeMainBody
        {
            get { return _canMoveMainBody; }
        }

        /// <summary>
        /// The part chooser is built on the same manager instance, so its hit tests see whatever
        /// points UpdateControlPoints stores later.
        /// </summary>
        public ShapeEditor()
        {
            _controlPointManager = new ControlPointManager();
            _selectedShapeDrawer = new SelectedShapeDrawHelper();
            _shapePartChooser = new ShapePartChooser(_controlPointManager);
        }


        /// <summary>
        /// Stores the drag tracker and positioning controller; every later drag, snap and delta
        /// step reads them.
        /// </summary>
        public virtual void Init(DragShape dragShape, IPositioningController gridGuideController)
        {
            _dragShape = dragShape;
            _gridGuideController = gridGuideController;
        }

        /// <summary>
        /// Called by Controller when initialized, and when ImageMode and ZoomScale changed 
        /// </summary>
        /// <param name="imageSpaceConverter"></param>
        public virtual void SetSpaceConverter(IImageSpaceConverter imageSpaceConverter)
        {
            // The chooser gets the same converter so its hit tests use the same image/view mapping
            // as drawing.
            _imageSpaceConverter = imageSpaceConverter;
            _shapePartChooser.Init(imageSpaceConverter);
        }

        /// <summary>
        /// Called by Controller when shape changes
        /// </summary>
        /// <param name="shape"></param>
        public virtual void SetShape(IShape shape)
        {
            _shape = shape;
            // Handles are derived from the shape's body box, so they are rebuilt whenever the
            // shape is replaced.
            this.UpdateControlPoints();
        }

        /// <summary>
        /// In child class, check the shape type and call SetShape
        /// </summary>
        /// <param name="shapes"></param>
        public virtual void SetShapes(ShapesCollection shapes)
        {
            // A null or empty collection leaves the current shape as it was. With several shapes,
            // only the first one is edited here.
            if (shapes != null && shapes.Count > 0)
            {
                SetShape(shapes[0]);
            }
        }

        public void SetEditNotifier(IShapeEditNotifier notifier)
        {
            _editNotifier = notifier;
        }

        /// <summary>
        /// Called by the controller when drawing edited shapes. Called only after the Drag Operation is carried out
        /// </summary>
        /// <param name="g"></param>
        public virtual void DrawShapeEdited(Graphics g)
        {
            // A rotated shape's handles are drawn under a rotated Graphics transform; an unrotated
            // shape's are drawn directly in view coordinates.
            if (_shape != null)
            {
                if (_shape.InRotation)
                {
                    DrawEditedShapeInRotation(g);
                }
                else
                {
                    DrawEditedShapeInNormal(g);
                }
            }

        }

        /// <summary>
        /// Called by the controller when drawing dragged shapes. Called only when the mouse is down, and before the 
        /// drag operation is carried out 
        /// </summary>
        /// <param name="g"></param>
        public virtual void DrawShapeDragged(Graphics g)
        {

            // Nothing is previewed until the mouse has actually moved since mouse-down.
            if (!_dragShape.IsMoved)
            {
                return;
            }
            // The pending edit is applied to a clone, which the using block disposes after
            // drawing. The real shape changes only when the notifier's requests are carried out
            // after release.
            using (IShape dummyShape = _shape.CloneWithoutEffectResources())
            {
                if (dummyShape == null)
                {
                    return;
                }
                dummyShape.PicBox = _picBox;

                if (_dragShape.DragOperation == DragOperation.MoveWhole)
                {
                    // Alt is read from the live keyboard here, while ModifyShape reads the keys
                    // passed at release. Both require CanMoveShapeMainBody, so the preview and the
                    // final request choose the same kind of move.
                    if (UtilKeyboard.IsAltKeyPressed() && CanMoveShapeMainBody)
                    {
                        MoveShapeMainBody(dummyShape); // This is used for multiple-shape moving
                    }
                    else
                    {
                        MoveShape(dummyShape);
                    }
                }
                else
                {
                    // Any drag that is not a whole-shape move previews a handle move on the clone,
                    // using the handle chosen at mouse-down.
                    MoveControlPoint(dummyShape, _currentControlPoint);
                }
                dummyShape.Draw(g, _imageSpaceConverter);
            }
        }

        public void Update()
        {
            UpdateControlPoints();
        }

        /// <summary>
        /// Translates the real shape directly, unlike the drag path, which goes through the
        /// notifier.
        /// </summary>
        public virtual void MoveShape(float deltaX, float deltaY)
        {
            _shape.TranslateShape(deltaX, deltaY);
        }

        public virtual ShapeControlPoint ChooseControlPoint(float xImage, float yImage)
        {
            // The current handle is overwritten even when nothing is hit, so a miss clears the
            // earlier choice and returns null. A hit returns the shape paired with that handle.
            _currentControlPoint = _shapePartChooser.ChooseControlPointAt(_shape, xImage, yImage);
            ShapeControlPoint sc = null;
            if (_currentControlPoint != null)
                sc = new ShapeControlPoint(_shape, _currentControlPoint);
            return sc;
        }

        public virtual bool IsPointOnBodyFrame(float xImage, float yImage)
        {
            // Without boundary support the frame is never hit, matching the fact that no frame is
            // drawn.
            if (SupportBoundary)
                return _shapePartChooser.HitTestBodyFrame(_shape, xImage, yImage);
            else return false;
        }

        /// <summary>
        /// The base editor has no handle that can be normalized; subclasses override this.
        /// </summary>
        public virtual bool IsCurrentControlPointNormalizable()
        {
            return false;
        }

        /// <summary>
        /// The base version returns the position unchanged. Subclasses that keep the aspect ratio
        /// can use ConstrainCornerControlPoint instead.
        /// </summary>
        public virtual void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
        }

        public void StartDragging(float xImage, float yImage, float wView, float hView)
        {
            _bCanceled = false;
            // The view size is handed to DragShape before the start point is recorded.
            _dragShape.Init(new SizeF(wView, hView));
            _dragShape.StartDrag(xImage, yImage);
        }

        /// <summary>
        /// Called when the Left button of the mouse is down and when DoColorPick is not active
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        /// <returns></returns>
        public bool DragMove(Keys keysPressed, MouseButtons btn, float xImage, float yImage)
        {
            // Forwards to DragShape and returns its result unchanged; no shape is edited here.
            return _dragShape.DragMove(keysPressed, btn, xImage, yImage);

        }

        /// <summary>
        /// Called when the Left button of the mouse is up
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        public void FinishDragging(float xImage, float yImage)
        {
            // Once Cancel has been called, the end of the drag produces no command. The flag is
            // cleared when the next drag starts.
            if (!_bCanceled)
            {
                float deltaX, deltaY;
                minoTec.Editor.DragOperation operation;
                // EndDrag gives the total delta and the kind of drag. Modifier keys are read at
                // release time, so holding Ctrl or Alt when letting go decides between duplicate,
                // main-body move and plain move.
                _dragShape.EndDrag(Control.ModifierKeys, xImage, yImage, out deltaX, out deltaY, out operation);
                // A click with no movement, where both deltas are zero, produces no request.
                if (deltaX != 0 || deltaY != 0)
                    ModifyShape(Control.ModifierKeys, operation);
            }
        }

        public void Cancel()
        {
            if (_dragShape != null)
            {
                // Cancel may run before Init has supplied a DragShape, so it is guarded; the flag
                // is set either way.
                _dragShape.Cancel();
            }
            _bCanceled = true;
        }

        public void UpdateRotationControlPoint()
        {
            SetRotationControlPoint();
        }

        public virtual bool HasSameShapes(ShapesCollection shapes)
        {
            // Only a one-shape collection holding this very instance, compared by reference,
            // counts as the same.
            if (shapes == null || shapes.Count != 1) return false;
            return (shapes[0] == _shape);
        }

        public virtual void DrawControlPoints(Graphics g)
        {
            //Does nothing. Re-implemented in concrete classes
        }

        public virtual void DrawControlPointsWithTransformation(Graphics g)
        {
            //Does nothing. Re-implemented in concrete classes
        }

        public virtual void UpdateControlPoints()
        {
            // The boundary check runs first because SetFrameControlPoints reads SupportBoundary.
            // The manager is then cleared so handles from the earlier shape or box do not survive.
            // Custom points go in first, then frame handles, then the rotation handle.
            CheckSupportBoundary();
            _controlPointManager.Clear();

            SetCustomControlPoints();
            SetFrameControlPoints();
            SetRotationControlPoint();
        }

        /// <summary>
        /// Compare with the current rotation, and return the differnte for calling Rotate Command
        /// </summary>
        /// <param name="xNew"></param>
        /// <param name="yNew"></param>
        /// <returns></returns>
        public double CalcShapeRotation(float xNew, float yNew)
        {
            // The result is the full angle from CalcRotation: the shape's rotation plus the angle
            // the handle swept, clamped. It is 0 when no rotation handle exists.
            double rotation = 0;
            double currentRotation = _shape.Rotation;
            PointF ptCenter = _shape.Center;

            // If there is rotation in the shape, rotate the point by the inverse of the 
            // rotation of the shape to calculate the new rotation
            if (_shape.InRotation)
            {
                // The rotation handle is stored in the unrotated frame, so the mouse point is
                // rotated back into that frame before angles are compared.
                RotatePointInImageCoord(currentRotation, ptCenter, ref xNew, ref yNew);
            }

            PointF ptRotationControl;
            if (_controlPointManager.GetControlPoint(ControlPointType.Rotation, out ptRotationControl))
            {
                rotation = CalcRotation(_shape, ptRotationControl, xNew, yNew);
            }
            return rotation;
        }

        public void MoveCustomControlPointToNewPos(ControlPoint ptControl, float xNew, float yNew)
        {
            if (_shape != null && ptControl != null)
            {
                double rotation = _shape.Rotation;
                PointF ptCenter = _shape.Center;
                if (_shape.InRotation)
                {
                    // Custom points are also defined in the unrotated frame, so the target is
                    // rotated back first. It then goes to the request-side overload, which is
                    // empty in this class.
                    RotatePointInImageCoord(rotation, ptCenter, ref xNew, ref yNew);
                }
                MoveCustomControlPointTo(ptControl, xNew, yNew);
            }
        }

        #region Private members

        protected virtual RectangleF GetBodyBox()
        {
            // Every frame handle, the rotation handle and the frame drawing derive from this box,
            // so an override changes all of them together.
            return _shape.BodyBox;
        }

        protected virtual void DrawFrame(Graphics g)
        {
            if (SupportBoundary)
            {
                RectangleF r = GetBodyBox();
                // The box is stored in image coordinates and drawn in view coordinates.
                r = CoordConverterHelper.Image2View(_imageSpaceConverter, r);
                _selectedShapeDrawer.DrawFrame(g, r);
            }

        }


        protected virtual void DrawFrameWithTransformation(Graphics g)
        {
            if (SupportBoundary)
            {
                // Used while the Graphics origin sits at the shape's view center and is rotated.
                // The view rectangle is therefore related to that same center point, which
                // PerformGraphicsTranformation uses as the transform origin.
                RectangleF r = GetBodyBox();
                r = CoordConverterHelper.Image2View(_imageSpaceConverter, r);
                PointF ptCenter = _shape.Center;
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);
                UtilGraphic.RelateToPoint(ref r, ptCenter);
                _selectedShapeDrawer.DrawFrame(g, r);
            }
        }

        protected virtual void DrawRotationPoint(Graphics g)
        {
            if (ShapeSupportsRotation())
            {
                // Drawn only when the shape type supports rotation and a rotation handle was
                // stored. The drawer gets both the handle and the body box in view coordinates.
                RectangleF rBody = GetBodyBox();
                PointF ptRotationControl;
                if (_controlPointManager.GetControlPoint(ControlPointType.Rotation, out ptRotationControl))
                {
                    rBody = CoordConverterHelper.Image2View(_imageSpaceConverter, rBody);
                    ptRotationControl = CoordConverterHelper.Image2View(_imageSpaceConverter, ptRotationControl);
                    _selectedShapeDrawer.DrawRotationPoint(g, ptRotationControl, rBody);
                }
            }
        }

        protected virtual void DrawRotationPointWithTransformation(Graphics g)
        {
            if (ShapeSupportsRotation())
            {
                RectangleF r = GetBodyBox();
                r = CoordConverterHelper.Image2View(_imageSpaceConverter, r);
                PointF ptCenter = _shape.Center;
                ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);
                // As with the frame, the box and then the handle are related to the view center
                // that matches the rotated Graphics origin.
                UtilGraphic.RelateToPoint(ref r, ptCenter);

                PointF ptRotationControl;
                if (_controlPointManager.GetControlPoint(ControlPointType.Rotation, out ptRotationControl))
                {
                    ptRotationControl = CoordConverterHelper.Image2View(_imageSpaceConverter, ptRotationControl);
                    UtilGraphic.RelateToPoint(ref ptRotationControl, ptCenter);
                    _selectedShapeDrawer.DrawRotationPoint(g, ptRotationControl, r);
                }
            }

        }


        /// <summary>
        /// Hook for subclass-specific handles. It runs right after the manager is cleared and
        /// before the frame and rotation handles are added.
        /// </summary>
        protected virtual void SetCustomControlPoints()
        {

        }


        protected virtual void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            // Preview version. It snaps the point, moves the matching edge or corner of the body
            // box, and writes the box straight into the given clone.
            _gridGuideController.GetSuggestedPosition(shape, ref x, ref y);

            RectangleF r = GetBodyBox();
            MoveRectanglePointTo(type, x, y, ref r);
            ShapeDataUpdater.UpdateShapeWithBodyBox(shape, r);
        }

        /// <summary>
        /// Empty implementation for MoveCustomControlPointTo. Should be implemented by derived classes
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="ptControl"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        protected virtual void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {

        }

        protected virtual void MoveRotationControlPointTo(IShape shape, float x, float y)
        {
            PointF ptRotateControl;
            if (_controlPointManager.GetControlPoint(ControlPointType.Rotation, out ptRotateControl))
            {
                // Preview version: the clone's angle is set to the absolute value from
                // CalcRotation.
                double rotationNew = CalcRotation(shape, ptRotateControl, x, y);
                double rotation = shape.Rotation;
                shape.Rotation = rotationNew;

            }

        }

        protected virtual void MoveFrameControlPointTo(ControlPointType type, float x, float y)
        {
            // Final version. It snaps the point and works out whether the drag crossed the
            // opposite side, using the box before it changes. It then sends a resize request
            // rather than changing the shape.
            _gridGuideController.GetSuggestedPosition(_shape, ref x, ref y);
            RectangleF rect = GetBodyBox();
            FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize(rect, type, x, y);
            MoveRectanglePointTo(type, x, y, ref rect);
            if (_shape.InRotation)
            {
                // The new box is built in the unrotated frame. Its center is mapped through the
                // current rotation around the old center, so the resized shape is placed
                // consistently with what the rotated preview showed.
                AdjustCenterForShape(ref rect, _shape.Rotation, _shape.Center);
            }
            _editNotifier.FireEvent_AskToResizeShape(_shape, new BoxResizeData(rect, flipResult));

        }

        /// <summary>
        /// Empty implementation for MoveCustomControlPointTo. Should be implemented by derived classes
        /// </summary>
        /// <param name="ptControl"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        protected virtual void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {

        }

        protected virtual void MoveRotationControlPointTo(float x, float y)
        {
            PointF ptRotateControl;
            if (_controlPointManager.GetControlPoint(ControlPointType.Rotation, out ptRotateControl))
            {
                // The request carries a relative angle. For example, a current rotation of 30 and
                // a new angle of 75 give a request to rotate by 45.
                double rotation = CalcRotation(_shape, ptRotateControl, x, y) - _shape.Rotation;
                _editNotifier.FireEvent_AskToRotateShape(_shape, rotation);
            }

        }

        protected virtual void ModifyShape(Keys keys, DragOperation dragOperation)
        {
            // With no shape, a finished drag sends nothing.
            if (_shape == null)
            {
                return;
            }
            switch (dragOperation)
            {
                case DragOperation.MoveWhole:
                    {
                        float deltaX, deltaY;
                        // The same snapped delta used by the preview is sent, so the final
                        // position matches what was drawn.
                        DetermineDeltaToMoveShape(_shape, out deltaX, out deltaY);

                        // Ctrl has priority: a Ctrl-drag duplicates the shape at the offset even
                        // if Alt is also held.
                        if (UtilKeyboard.IsCtrlKeyPressed(keys))
                        {
                            _editNotifier.FireEvent_AskToDuplicateShape(_shape, deltaX, deltaY);
                        }
                        else if (UtilKeyboard.IsAltKeyPressed(keys) && CanMoveShapeMainBody)
                        {
                            _editNotifier.FireEvent_AskToMoveShapeMainBody(_shape, deltaX, deltaY);
                        }
                        else
                        {
                            _editNotifier.FireEvent_AskToMoveShape(_shape, deltaX, deltaY);
                        }

                        break;
                    }
                case DragOperation.MoveControlPoint:
                    {
                        // Handle moves use the final mouse position from
                        // DragShape.CurrentX/CurrentY rather than the deltas.
                        MoveControlPoint(_currentControlPoint);
                        break;
                    }
                default:
                    break;
            }

        }

        protected virtual void CheckSupportBoundary()
        {
        }

        protected void DetermineDeltaToMoveShape(IShape shape, out float xDelta, out float yDelta)
        {
            // Starts from the raw drag deltas and lets the positioning controller adjust them by
            // reference.
            xDelta = _dragShape.DeltaX;
            yDelta = _dragShape.DeltaY;
            _gridGuideController.GetSuggestedDeltaToMoveShape(shape, ref xDelta, ref yDelta);
        }

        protected void SetFrameControlPoints()
        {
            if (SupportBoundary)
            {
                RectangleF rectBody = GetBodyBox();

                // Frame handles exist only when the shape has a boundary, and their positions come
                // from the body box.
                _controlPointManager.SetFrameControlPoints(rectBody);
            }
        }

        protected void SetRotationControlPoint()
        {
            if (ShapeSupportsRotation())
            {
                RectangleF rectBody = GetBodyBox();
                // The rotation handle is added only for shape types that support rotation.
                PointF ptRotate = CalcRotationControlPointPos(rectBody);
                _controlPointManager.SetControlPoint(ControlPointType.Rotation, ptRotate);
            }

        }

        /// <summary>
        /// Rotate the point by the given angle
        /// </summary>
        /// <param name="rotation"></param>
        /// <param name="ptCenter"></param>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        protected void RotatePointInImageCoord(double rotation, PointF ptCenter, ref float xImage, ref float yImage)
        {
            PointF ptdInput = new PointF(xImage, yImage);
            SimpleTransformer transformer = new SimpleTransformer();
            // The transformer is set up with the negated angle about the center. Adding the center
            // afterwards turns the result back into an absolute image point. Passing a negated
            // rotation reverses an earlier call, as ConstrainCornerControlPoint does.
            transformer.Init(-rotation, ptCenter.X, ptCenter.Y);
            transformer.TransformPointAroundCenter(ref ptdInput);
            xImage = ptdInput.X + ptCenter.X;
            yImage = ptdInput.Y + ptCenter.Y;

        }

        /// <remarks>
        /// 1. How to drag different shape
        /// 
        /// 1.1. Normal:
        /// Retrieve the current internal format of the shape, modify an field or some fields,
        /// and then let the command set it back.
        /// 
        /// 1.2. With rotation:
        /// Retrieve the internal format of the shape, rotate the new position in the reverse rotation,
        /// translate the new coordinate by the differece, and then let the command set it back.
        /// 
        /// 2. How to move the control point
        /// 
        /// 2.1. Normal:
        /// 
        /// 2.2. With rotation:
        /// the reason to move control point to these position is that we can restore the border of shape
        /// in normal rects after the shape is rotated.
        /// 
        /// </remarks>
        /// <param name="shape"></param>
        /// <param name="ptControl"></param>
        protected void MoveControlPoint(IShape shape, ControlPoint ptControl)
        {
            if (shape != null && ptControl != null)
            {
                double rotation = shape.Rotation;
                PointF ptCenter = shape.Center;
                bool isRotated = shape.InRotation;
                float x = _dragShape.CurrentX;
                float y = _dragShape.CurrentY;
                if (isRotated)
                {
                    // The mouse point is brought into the shape's unrotated frame so that edges
                    // and handles can be moved as if the shape were not rotated.
                    RotatePointInImageCoord(rotation, ptCenter, ref x, ref y);
                }
                if (IsFrameControlPoint(ptControl.Type))
                {
                    MoveFrameControlPointTo(shape, ptControl.Type, x, y);
                }
                else if (ptControl.Type == ControlPointType.Rotation)
                {
                    MoveRotationControlPointTo(shape, x, y);
                }
                else
                {
                    MoveCustomControlPointTo(shape, ptControl, x, y);
                }

                if (isRotated)
                {
                    // After the clone is edited in the unrotated frame, its new center is mapped
                    // through the old rotation around the old center. The preview then sits where
                    // the rotated shape would end up.
                    AdjustCenterForShape(shape, rotation, ptCenter);
                }
            }
        }

        protected virtual void MoveControlPoint(ControlPoint ptControl)
        {
            if (_shape != null && ptControl != null)
            {
                double rotation = _shape.Rotation;
                PointF ptCenter = _shape.Center;
                bool isRotated = _shape.InRotation;
                float x = _dragShape.CurrentX;
                float y = _dragShape.CurrentY;
                if (isRotated)
                {
                    RotatePointInImageCoord(rotation, ptCenter, ref x, ref y);
                }
                // Final version: each branch sends a request through the notifier. The frame
                // branch adjusts the rectangle's center itself, so no center adjustment follows
                // here.
                if (IsFrameControlPoint(ptControl.Type))
                {
                    MoveFrameControlPointTo(ptControl.Type, x, y);
                }
                else if (ptControl.Type == ControlPointType.Rotation)
                {
                    MoveRotationControlPointTo(x, y);
                }
                else
                {
                    MoveCustomControlPointTo(ptControl, x, y);
                }
            }
        }

        protected void MoveShape(IShape shape)
        {
            float xDelta, yDelta;
            // Preview only: the snapped delta is applied to the clone passed in.
            DetermineDeltaToMoveShape(shape, out xDelta, out yDelta);
            shape.TranslateShape(xDelta, yDelta);
        }

        protected void MoveShapeMainBody(IShape shape)
        {
            float xDelta, yDelta;
            DetermineDeltaToMoveShape(shape, out xDelta, out yDelta);
            // Moves just the main body of the clone, for the Alt-drag case.
            shape.TranslateMainBody(xDelta, yDelta);
        }

        protected virtual void AdjustCenterForShape(IShape shape, double rotation, PointF ptCenter)
        {
            // c0 and c1 both start at the shape's new center. c1 is mapped through the rotation
            // around the old center, and the shape is then translated by the difference.
            SimpleTransformer transformer = new SimpleTransformer(rotation, ptCenter.X, ptCenter.Y);
            PointF c0 = shape.Center;
            PointF c1 = shape.Center;
            transformer.TransformPoint(ref c1);
            shape.TranslateShape(c1.X - c0.X, c1.Y - c0.Y);
        }

        protected void AdjustCenterForShape(ref RectangleF r, double rotation, PointF ptCenter)
        {
            // Does the same on a rectangle passed by reference, so the adjusted box can be put
            // into the resize request.
            SimpleTransformer transformer = new SimpleTransformer(rotation, ptCenter.X, ptCenter.Y);
            PointF c0 = UtilGraphic.CalcRectangleFCenter(r);
            PointF c1 = c0;
            transformer.TransformPoint(ref c1);
            r.X += c1.X - c0.X;
            r.Y += c1.Y - c0.Y;
        }

        protected virtual void AdjustCenterForBox(RectangleF rBox, double rotation, PointF ptCenter)
        {
            SimpleTransformer transformer = new SimpleTransformer(rotation, ptCenter.X, ptCenter.Y);
            PointF c0 = UtilGraphic.GetRectangleCenter(rBox);
            PointF c1 = c0;
            transformer.TransformPoint(ref c1);
            UtilGraphic.TranslateRectangle(ref rBox, c1.X - c0.X, c1.Y - c0.Y);
        }

        protected bool IsFrameControlPoint(ControlPointType type)
        {
            bool result = false;
            // Relies on enum order: every type from FrameLeftTop to FrameLeft is treated as a
            // frame handle. Adding or reordering members in that range changes the result.
            if (type >= ControlPointType.FrameLeftTop && type <= ControlPointType.FrameLeft)
            {
                result = true;
            }
            return result;
        }

        protected void MoveRectanglePointTo(ControlPointType type, float x, float y, ref RectangleF r)
        {
            float left = r.Left;
            float top = r.Top;
            float right = r.Right;
            float bottom = r.Bottom;

            // Each handle replaces only the edges it controls. For example, FrameRight dragged to
            // x=150 on a box (10,20,100,50) gives left 10, top 20, right 150 and bottom 70, so the
            // width becomes 140. Unknown types rebuild the same box.
            switch (type)
            {
                case ControlPointType.FrameLeftTop:
                    left = x; top = y;
                    break;
                case ControlPointType.FrameTop:
                    top = y;
                    break;
                case ControlPointType.FrameRightTop:
                    right = x; top = y;
                    break;
                case ControlPointType.FrameRight:
                    right = x;
                    break;
                case ControlPointType.FrameRightBottom:
                    right = x; bottom = y;
                    break;
                case ControlPointType.FrameBottom:
                    bottom = y;
                    break;
                case ControlPointType.FrameLeftBottom:
                    left = x; bottom = y;
                    break;
                case ControlPointType.FrameLeft:
                    left = x;
                    break;
                default:
                    break;
            }


            UtilGraphic.UpdateRectangle(ref r, left, top, right, bottom, true);
        }


        protected PointF CalcRotationControlPointPos(RectangleF rBody)
        {
            // The offset is 30 view units turned into image units, so the handle keeps the same
            // screen distance at any zoom. If 30 view units equal 15 image units, a body
            // (0,0,100,40) puts the handle at (50,-15), centered above the top edge.
            float yOffset = (float)_imageSpaceConverter.DistanceViewToImage(30.0);
            float x = rBody.X + rBody.Width / 2;
            float y = rBody.Y - yOffset;
            return new PointF(x, y);
        }

        protected bool IsRotating()
        {
            // True only when the type supports rotation, the chosen handle is the rotation handle,
            // and a drag is in progress.
            if (!ShapeSupportsRotation())
                return false;
            if (_currentControlPoint == null || (_currentControlPoint.Type != ControlPointType.Rotation))
                return false;
            if (!_dragShape.IsDragging)
                return false;
            return true;
        }

        protected virtual bool ShapeSupportsRotation()
        {
            // Support depends on the shape's type; with no shape, rotation is never supported.
            if (_shape != null)
            {
                return ShapeTypeInfo.SupportRotation((ShapeType)_shape.Type);
            }
            return false;
        }



        protected void DrawEditedShapeInNormal(Graphics g)
        {
            // Order of drawing: rotation handle, then frame, then handles, so later items are
            // painted over earlier ones.
            DrawRotationPoint(g);
            DrawFrame(g);
            DrawControlPoints(g);
        }

        protected void DrawEditedShapeInRotation(Graphics g)
        {
            // The Graphics state is restored in finally, so the rotation transform cannot leak
            // into later drawing even if a draw call throws.
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            try
            {
                PerformGraphicsTranformation(g, _shape, _imageSpaceConverter);
                DrawRotationPointWithTransformation(g);
                DrawFrameWithTransformation(g);
                DrawControlPointsWithTransformation(g);

            }
            finally
            {
                g.Restore(state);
            }

        }

        protected void PerformGraphicsTranformation(Graphics g, IShape shape,
               IImageSpaceConverter imageSpaceConverter)
        {
            // The origin is moved to the shape's view center and rotated by the shape's angle in
            // degrees, as RotateTransform expects. Everything drawn afterwards must be relative to
            // that center.
            PointF ptCenter = CoordConverterHelper.Image2View(imageSpaceConverter, shape.Center);
            g.TranslateTransform(ptCenter.X, ptCenter.Y);
            g.RotateTransform((float)shape.Rotation);
        }

        protected bool GetDiagonalControlPoint(ControlPointType type, out PointF pt)
        {
            bool result = false;
            pt = new PointF();
            // Only corners have a diagonal partner. Edge handles and other types return false with
            // pt left empty.
            switch (type)
            {
                case ControlPointType.FrameLeftTop:
                    result = _controlPointManager.GetControlPoint(ControlPointType.FrameRightBottom, out pt);
                    break;
                case ControlPointType.FrameRightTop:
                    result = _controlPointManager.GetControlPoint(ControlPointType.FrameLeftBottom, out pt);
                    break;
                case ControlPointType.FrameRightBottom:
                    result = _controlPointManager.GetControlPoint(ControlPointType.FrameLeftTop, out pt);
                    break;
                case ControlPointType.FrameLeftBottom:
                    result = _controlPointManager.GetControlPoint(ControlPointType.FrameRightTop, out pt);
                    break;


                default:
                    break;
            }

            return result;
        }

        protected void ConstrainCornerControlPoint(float xImagePos, float yImagePos,
               out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            PointF ptOpposite;
            // Only corner handles are constrained; anything else passes through unchanged.
            if (UtilEditShape.IsFrameCorner(_currentControlPoint) && GetDiagonalControlPoint(_currentControlPoint.Type, out ptOpposite))
            {
                if (_shape.InRotation)
                {
                    // The point is moved into the unrotated frame, the aspect ratio is kept
                    // against the opposite corner, and the point is rotated back with the negated
                    // angle. The output is therefore in the same space as the input.
                    RotatePointInImageCoord(_shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
                }
                UtilEditShape.MaintainAspectRatio(GetBodyBox(), ptOpposite.X, ptOpposite.Y, ref xImagePosNew, ref yImagePosNew);
                if (_shape.InRotation)
                {
                    RotatePointInImageCoord(-_shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
                }
            }
        }

        #endregion

        #region Private members

        /// <summary>
        /// Calculate rotation in Image coord.
        /// </summary>
        /// <param name="ptRotationControl"></param>
        /// <param name="xNew"></param>
        /// <param name="yNew"></param>
        /// <returns></returns>
        private double CalcRotation(IShape shape, PointF ptRotationControl, float x, float y)
        {
            PointF ptMove = new PointF(x, y);
            // The center used for the angle comes from the editor's own shape.
            PointF ptCenter = _shape.Center;

            // Calculate the current angle for vector AB 
            // and the angle for CB after moving
            double rotation = shape.Rotation +
                                UtilGraphic.CalcDegreeAngleFor2Lines(ptCenter, ptRotationControl, ptMove);

            if (this.InNormalization)
            {
                // Normalizing happens before clamping, so the normalized angle is also kept within
                // 0-360.
                rotation = RotationNormalizer.GetInstance().NormalizeRotation(rotation);
            }
            //Clamp the value to 0-360
            UtilValueRange.ClampAngle(ref rotation);
            return rotation;
        }
        #endregion

    }
}
