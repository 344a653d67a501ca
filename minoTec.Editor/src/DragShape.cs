/*
 * Tracks a mouse drag over shapes in image space. StartDrag records the start and, from the shape
 * editor's current control point, chooses between moving that point and moving the whole shape.
 * DragMove follows the left button, and EndDrag reports the total delta and resets to no
 * operation. Every position is first clamped to the visible view area mapped into image space
 * through the picture box; with Shift held it is also normalized, axis-locked for whole moves or
 * constrained by the shape editor for control points. Init must set the view size and
 * SetShapeEditor the editor before a drag starts.
 */
using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// class DragShape
    /// </summary>
    public class DragShape
    {
        /// <summary>
        /// Start, old and current positions are all in image space; old holds the position before
        /// the latest DragMove and serves only to tell whether the last step moved.
        /// </summary>
        private float _xStart; // current drag start position
        private float _yStart;

        private float _xOld; // old drag position
        private float _yOld;

        private float _xCur; // current drag position
        private float _yCur;

        /// <summary>
        /// View size in view coordinates, set by Init and mapped into image space each time a
        /// position is clamped.
        /// </summary>
        private SizeF _szView; // view size

        private DragOperation _dragOperation;
        private IPicBox _picBox;
        private IShapeEditor _shapeEditor;

        /// <summary>
        /// DragOperation
        /// </summary>
        public DragOperation DragOperation
        {
            get
            {
                return _dragOperation;
            }
        }
        /// <summary>
        /// IsDragging
        /// </summary>
        public bool IsDragging
        {
            get
            {
                return this.DragOperation != Editor.DragOperation.None;
            }
        }
        /// <summary>
        /// IsMoved
        /// </summary>
        public bool IsMoved
        {
            get
            {
                if (!this.IsDragging)
                {
                    return false;
                }

                // Compares with the previous step, not the start, so this is false after a step
                // that did not move even if the drag as a whole has moved.
                if ((_xCur == _xOld) && (_yCur == _yOld))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// DeltaX
        /// </summary>
        public float DeltaX
        {
            get
            {
                // Total displacement since StartDrag; e.g. start 10 and current 35 give 25.
                return _xCur - _xStart;
            }
        }
        /// <summary>
        /// DeltaY
        /// </summary>
        public float DeltaY
        {
            get
            {
                return _yCur - _yStart;
            }
        }
        /// <summary>
        /// StartX
        /// </summary>
        public float StartX
        {
            get
            {
                return _xStart;
            }
        }
        /// <summary>
        /// StartY
        /// </summary>
        public float StartY
        {
            get
            {
                return _yStart;
            }
        }
        /// <summary>
        /// CurrentX
        /// </summary>
        public float CurrentX
        {
            get
            {
                return _xCur;
            }
        }
        /// <summary>
        /// CurrentY
        /// </summary>
        public float CurrentY
        {
            get
            {
                return _yCur;
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
        public DragShape(IPicBox picBox)
        {
            _dragOperation = Editor.DragOperation.None;
            _picBox = picBox;
        }

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="constrainSize">
        /// in virtual space
        /// </param>
        public void Init(SizeF constrainSize)
        {
            _szView = constrainSize;
            _dragOperation = Editor.DragOperation.None;
        }

        /// <summary>
        /// StartDrag
        /// </summary>
        /// <param name="x">
        /// x is in image space
        /// </param>
        public virtual void StartDrag(float x, float y)
        {
            // A non-null current control point makes this a control point drag; otherwise the
            // whole shape is moved.
            ControlPoint ptControl = _shapeEditor.CurrentControlPoint;
            // The start is clamped too, so deltas are measured between clamped positions.
            ConstrainXY(ref x, ref y);

            // All three positions start equal, so IsMoved is false and both deltas are zero until
            // the first real move.
            _xStart = x;
            _yStart = y;
            _xOld = x;
            _yOld = y;
            _xCur = x;
            _yCur = y;

            if (ptControl != null)
            {
                _dragOperation = Editor.DragOperation.MoveControlPoint;
            }
            else
            {
                _dragOperation = Editor.DragOperation.MoveWhole;
            }
        }

        /// <summary>
        /// EndDrag
        /// </summary>
        public virtual void EndDrag(System.Windows.Forms.Keys keysPressed, float x, float y,
            out float xDelta, out float yDelta,
            out DragOperation dragOperation)
        {
            ConstrainXY(ref x, ref y);
            // Shift is checked again at release, and the editor's InNormalization flag is set
            // either way so it matches the final position.
            if (UtilKeyboard.IsShiftKeyPressed(keysPressed))
            {
                _shapeEditor.InNormalization = true;
                NormalizeMove(ref x, ref y);
            }
            else
            {
                _shapeEditor.InNormalization = false;
            }

            _xCur = x;
            _yCur = y;

            // Delta against the start after clamping and normalizing; e.g. start (10,10) and
            // release at (30,15) with Shift in a whole move give (20,0).
            xDelta = x - _xStart;
            yDelta = y - _yStart;
            dragOperation = _dragOperation;
            // The operation is handed to the caller before it is cleared, so IsDragging is false
            // afterwards.
            _dragOperation = Editor.DragOperation.None;
        }

        /// <summary>
        /// DragMove
        /// </summary>
        /// <param name="x">
        /// x is in image space
        /// </param>
        public virtual bool DragMove(System.Windows.Forms.Keys keysPressed, System.Windows.Forms.MouseButtons btn,
            float x, float y)
        {
            // Returns false for moves outside a drag, for buttons other than the left one, and
            // when the position equals the previous one.
            if(_dragOperation == Editor.DragOperation.None)
            {
                return false;
            }

            if(btn != System.Windows.Forms.MouseButtons.Left)
            {
                return false;
            }

            ConstrainXY(ref x, ref y);
            if (UtilKeyboard.IsShiftKeyPressed(keysPressed))
            {
                _shapeEditor.InNormalization = true;
                NormalizeMove(ref x, ref y);
            }
            else
            {
                _shapeEditor.InNormalization = false;
            }

            // The previous current position becomes old before the new one is stored, so the
            // comparison below reflects only this step.
            _xOld = _xCur;
            _yOld = _yCur;

            _xCur = x;
            _yCur = y;

            if ((_xOld == _xCur) && (_yOld == _yCur))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SetShapeEditor
        /// </summary>
        /// <param name="shapeEditor"></param>
        public void SetShapeEditor(IShapeEditor shapeEditor)
        {
            _shapeEditor = shapeEditor;
            return;
        }

        /// <summary>
        /// ClearShapeEditor
        /// </summary>
        public void ClearShapeEditor()
        {
            _shapeEditor = null;
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public void Cancel()
        {
            // Only the operation is cleared; stored positions stay as they are and no shape state
            // is touched here.
            _dragOperation = Editor.DragOperation.None;
        }

        /// <summary>
        /// Bound the dragged position inside the view area
        /// (0,0,_szView.Width,_szView.Height), converted to image space.
        /// </summary>
        private void ConstrainXY(ref float x, ref float y)
        {
            // The area is rebuilt on each call, so clamping uses the picture box's view-to-image
            // mapping as it stands at that moment.
            RectangleF area = ConstructConstraintArea();
            if (x <= area.Left)
            {
                x = area.Left;
            }
            if (x >= area.Right)
            {
                x = area.Right;
            }
            if (y <= area.Top)
            {
                y = area.Top;
            }
            if (y >= area.Bottom)
            {
                y = area.Bottom;
            }
        }

        /// <summary>
        /// IsInNormalization
        /// </summary>
        private bool IsInNormalization()
        {
            bool bInNorm = false;
            // None gives false, so Shift has no effect on the position when no drag is active.
            switch (_dragOperation)
            {
                case Editor.DragOperation.MoveWhole:
                    bInNorm = true;
                    break;
                case Editor.DragOperation.MoveControlPoint:
                    // For control point drags the editor decides; DiagonalStripeEditor, for one,
                    // allows it only for frame corners.
                    bInNorm =
                        _shapeEditor.IsCurrentControlPointNormalizable();
                    break;
            }
            return bInNorm;
        }

        /// <summary>
        /// NormalizeMove
        /// </summary>
        private void NormalizeMove(ref float x, ref float y)
        {
            if (IsInNormalization())
            {
                switch (_dragOperation)
                {
                    case Editor.DragOperation.MoveWhole:
                        ConstrainShapeMovement(ref x, ref y);
                        break;
                    case Editor.DragOperation.MoveControlPoint:
                        float xImageNew;
                        float yImageNew;
                        // The editor returns the constrained position in image space, and it
                        // replaces the pointer position.
                        _shapeEditor.ConstrainCurrentControlPoint(
                            x, y,
                            out xImageNew, out yImageNew);
                        x = xImageNew;
                        y = yImageNew;
                        break;
                }
            }

            return;
        }

        /// <summary>
        /// ConstructConstraintArea
        /// </summary>
        private RectangleF ConstructConstraintArea()
        {
            float xImagePosStart;
            float yImagePosStart;
            // The view origin and the far view corner are converted separately, and the rectangle
            // spans between them, covering the visible area in image coordinates.
            _picBox.FromViewToImage(0F, 0F, out xImagePosStart, out yImagePosStart);

            float xImagePosEnd;
            float yImagePosEnd;
            _picBox.FromViewToImage(_szView.Width, _szView.Height, out xImagePosEnd, out yImagePosEnd);

            return new RectangleF(xImagePosStart, yImagePosStart,
                xImagePosEnd - xImagePosStart, yImagePosEnd - yImagePosStart);
        }

        /// <summary>
        /// ConstrainShapeMovement
        /// </summary>
        private void ConstrainShapeMovement(ref float x, ref float y)
        {
            float xDelta = x - _xStart;
            float yDelta = y - _yStart;
            // Keeps the larger displacement and zeroes the other; on a tie the horizontal part is
            // dropped. Example: start (10,10), pointer (30,15): 20 > 5, so the result is (30,10).
            if (Math.Abs(xDelta) > Math.Abs(yDelta))
            {
                yDelta = 0;
            }
            else
            {
                xDelta = 0;
            }

            x = _xStart + xDelta;
            y = _yStart + yDelta;
        }
    }
}
