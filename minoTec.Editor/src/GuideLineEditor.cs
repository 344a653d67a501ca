/*
 * Lets the user drag either a guide line or one edge or corner of the document boundary, working
 * in image coordinates. HitTestGuideLines records the hit target in _currentLine or
 * _currentBoundaryDirection, and the cursor, drag and cancel methods all switch on those fields,
 * so a hit test has to come before StartDragging. StartDragging takes a snapshot of the start
 * point, the line's stored position and the boundary. Each later move applies the total offset
 * from that start point to the snapshot, so offsets do not build up step by step. The controller
 * stores guide line positions as fractions of the canvas width or height, so each update converts
 * an image offset through canvas space and back to a fraction.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// 标杆/网格线/文档框的编辑类
    /// </summary>
    internal class GuideLineEditor
    {
        /// <summary>
        /// Supplies the view, image and canvas transforms and the view size that bounds the drag
        /// points.
        /// </summary>
        private IImageSpaceConverter _imageSpaceConverter = null;
        /// <summary>
        /// Holds the live guide line positions and the boundary; this editor reads them at drag
        /// start and writes them on every move.
        /// </summary>
        private IPositioningController _gridGuideController = null;

        /// <summary>
        /// Computes the resized rectangle for a handle drag from the direction, the offset and the
        /// Shift state.
        /// </summary>
        private BoundaryEditor _boundaryEditor = null;
        /// <summary>
        /// Set by the guide line hit test; while it is Unknown, the boundary direction decides what
        /// a drag moves.
        /// </summary>
        private LineOrientation _currentLine = LineOrientation.Unknown;
        private EightWayDirection _currentBoundaryDirection = EightWayDirection.None;

        /// <summary>
        /// Boundary at drag start; every boundary update begins from a copy of it, so
        /// CancelDragging can undo the whole drag by writing it back.
        /// </summary>
        private RectangleF _orgBoundary = RectangleF.Empty;

        private bool _isDragging = false;
        /// <summary>
        /// Set by CancelDragging and cleared only by StartDragging; while set, FinishDragging
        /// applies nothing.
        /// </summary>
        private bool _isCanceled = false;
        /// <summary>
        /// Clamped start point; DragMove and EndDrag measure their offsets from it.
        /// </summary>
        private float _xStart = 0;
        private float _yStart = 0;
        private float _xOld = 0;
        private float _yOld = 0;
        private float _xCur = 0;
        private float _yCur = 0;
        /// <summary>
        /// 编辑动作开始时线的位置（以Image坐标表示)
        /// </summary>
        private double _orgPosition = 0; 

        public bool IsDragging
        {
            get { return _isDragging; }
        }

        public GuideLineEditor(IImageSpaceConverter imageSpaceConverter, IPositioningController gridGuideController)
        {
            _imageSpaceConverter = imageSpaceConverter;
            _gridGuideController = gridGuideController; 
            _boundaryEditor = new BoundaryEditor();
        }

        /// <summary>
        /// Guide lines are tested before the boundary, so where a line lies over the boundary the
        /// line wins; returns true on either kind of hit.
        /// </summary>
        public bool HitTestGuideLines(float xImage, float yImage)
        {
            // Both targets are cleared first, so a miss leaves no stale target from an earlier
            // hit.
            _currentLine = LineOrientation.Unknown;
            _currentBoundaryDirection = EightWayDirection.None;

            if (_gridGuideController.HitTestGuideLines(xImage, yImage, out _currentLine))
            {
                return true;
            }
            if (_gridGuideController.HitTestBoundary(xImage, yImage, out _currentBoundaryDirection))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A guide line target takes priority; with neither target set, GetCursorForBoundary falls
        /// to its default branch and Default is returned.
        /// </summary>
        public EditCursorType GetCurrentCursor()
        {
            EditCursorType cursorType = EditCursorType.Default;

            if (_currentLine != LineOrientation.Unknown)
            {
                return GetCursorForGuideLine(_currentLine);
            }
            else
            {
                return GetCursorForBoundary(_currentBoundaryDirection);
            }
        }

        /// <summary>
        /// Clamping keeps the start point inside the visible area, for example an x of -5 becomes
        /// the area's left edge.
        /// </summary>
        public void StartDragging(float xImage, float yImage)
        {
            ConstrainXY(ref xImage, ref yImage);

            _xStart = xImage;
            _yStart = yImage;

            _xOld = xImage;
            _yOld = yImage;
            _xCur = xImage;
            _yCur = yImage;

            _isDragging = true;
            _isCanceled = false;

            // Reads _currentLine, so it depends on the preceding hit test; for a boundary drag no
            // line is selected and 0 is stored.
            _orgPosition = GetCurrentGuideLinePosition();
            // Taken for every drag, but only used when the target is the boundary.
            _orgBoundary = _gridGuideController.Boundary;
        }

        /// <summary>
        /// 在编辑动作进行过程中的移动
        /// </summary>
        /// <param name="xImage"></param>
        /// <param name="yImage"></param>
        /// <returns></returns>
        public bool DragMove(MouseButtons btn, float xImage, float yImage)
        {
            // Moves outside a drag, or with any button other than the left one, change nothing and
            // return false.
            if (!_isDragging)
            {
                return false;
            }

            if (btn != MouseButtons.Left)
            {
                return false;
            }

            // The Shift state is passed on to BoundaryEditor, which decides how it affects the
            // resize.
            bool IsShiftKeyPressed = UtilKeyboard.IsShiftKeyPressed();

            _xOld = _xCur;
            _yOld = _yCur;
            _xCur = xImage;
            _yCur = yImage;

            // Offsets are totals from the start point. Example: start x 100, moves to 130 and then
            // to 125 give offsets 30 and then 25, and each is applied to the original position, so
            // the line ends 25 past where it began.
            float dltX = xImage - _xStart;
            float dltY = yImage - _yStart;

            if (_currentLine != LineOrientation.Unknown)
            {
                UpdateCurrentLinePosWithDelta(dltX, dltY);
            }
            else
            {
                if (_currentBoundaryDirection != EightWayDirection.None)
                {
                    // Works on a copy of the original boundary, so repeated moves do not compound
                    // on one another.
                    RectangleF rectF = _orgBoundary;
                    this._boundaryEditor.UpdateBoundaryWithDelta(_currentBoundaryDirection, dltX, dltY, IsShiftKeyPressed, ref rectF);
                    this._gridGuideController.Boundary = rectF;
                }
            }

            return true;
        }

        /// <summary>
        /// Restores the guide line position and, for a boundary drag, the boundary. Clearing
        /// _currentLine afterwards matters because the restore switches on it.
        /// </summary>
        public void CancelDragging()
        {
            // Writes the saved position back to the selected line; with no line selected the
            // switch does nothing.
            SetCurrentGuideLinePosition(_orgPosition);
            // The boundary is restored only during an active drag whose target is the boundary,
            // not a line.
            if (_isDragging && _currentLine == LineOrientation.Unknown && _currentBoundaryDirection != EightWayDirection.None)
            {
                this._gridGuideController.Boundary = _orgBoundary;
            }
            _currentLine = LineOrientation.Unknown;
            _isDragging = false;
            _isCanceled = true;
        }

        /// <summary>
        /// After a cancel nothing is applied. Otherwise the end point is clamped and the final
        /// total offset is applied in the same way as in DragMove.
        /// </summary>
        public void FinishDragging(float xImage, float yImage)
        {
            bool IsShiftKeyPressed = UtilKeyboard.IsShiftKeyPressed();

            if (!_isCanceled)
            {
                float dltX = 0;
                float dltY = 0;

                // Clamps the end point, computes the total offset and clears _isDragging.
                EndDrag(xImage, yImage, out dltX, out dltY);  
              
                if (_currentLine != LineOrientation.Unknown)
                {
                    UpdateCurrentLinePosWithDelta(dltX, dltY);
                }
                else
                {
                    if (_currentBoundaryDirection != EightWayDirection.None)
                    {
                        RectangleF rectF = _orgBoundary;
                        this._boundaryEditor.UpdateBoundaryWithDelta(_currentBoundaryDirection, dltX, dltY, IsShiftKeyPressed, ref rectF);
                        this._gridGuideController.Boundary = rectF;
                    }
                }
            }
        }

        private void EndDrag(float xImage, float yImage, out float xDelta, out float yDelta)
        {
            ConstrainXY(ref xImage, ref yImage);

            _xCur = xImage;
            _yCur = yImage;

            xDelta = xImage - _xStart;
            yDelta = yImage - _yStart;

            _isDragging = false;
        }

        #region 标杆线坐标系转换

        /// <summary>
        /// Returns 0 when no guide line is selected.
        /// </summary>
        private double GetCurrentGuideLinePosition()
        {
            double pos = 0;

            switch (_currentLine)
            { 
                case LineOrientation.Horizontal:
                    pos = this._gridGuideController.HorizontalGuideLinePosition;
                    break;
                case LineOrientation.Vertical:
                    pos = this._gridGuideController.VerticalGuideLinePosition;
                    break;
                default:
                    break;
            }

            return pos;
        }

        /// <summary>
        /// Does nothing when no guide line is selected.
        /// </summary>
        private void SetCurrentGuideLinePosition(double pos)
        {
            switch (_currentLine)
            {
                case LineOrientation.Horizontal:
                    this._gridGuideController.HorizontalGuideLinePosition = pos;
                    break;
                case LineOrientation.Vertical:
                    this._gridGuideController.VerticalGuideLinePosition = pos;
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region 空间坐标系转换/约束

        /// <summary>
        /// Clamps the point to the visible area in image space. Example: with left 0 and right 800,
        /// x = -5 becomes 0 and x = 900 becomes 800. The y value is clamped against top and bottom
        /// in the same way.
        /// </summary>
        private void ConstrainXY(ref float x, ref float y)
        {
            RectangleF rectF = ConstructConstraintArea();

            if (x <= rectF.Left)
            {
                x = rectF.Left;
            }
            if (x >= rectF.Right)
            {
                x = rectF.Right;
            }

            if (y <= rectF.Top)
            {
                y = rectF.Top;
            }
            if (y >= rectF.Bottom)
            {
                y = rectF.Bottom;
            }
        }

        /// <summary>
        /// 编辑操作的约束区域（以ImageSpace表示)
        /// </summary>
        /// <returns></returns>
        private RectangleF ConstructConstraintArea()
        {
            float xPos0 = 0;
            float yPos0 = 0;

            // Maps the view's top-left corner (0,0) and bottom-right corner (ViewWidth,
            // ViewHeight) into image space; the returned rectangle spans those two points.
            this._imageSpaceConverter.ViewToImage(0, 0, out xPos0, out yPos0);

            float xPos1 = 0;
            float yPos1 = 0;

            this._imageSpaceConverter.ViewToImage(this._imageSpaceConverter.ViewWidth, this._imageSpaceConverter.ViewHeight, out xPos1, out yPos1);

            return new RectangleF(xPos0, yPos0, xPos1 - xPos0, yPos1 - yPos0);
        }

        /// <summary>
        /// A horizontal line only moves vertically, so it uses only the y offset; a vertical line
        /// uses only the x offset.
        /// </summary>
        private void UpdateCurrentLinePosWithDelta(float xDelta, float yDelta)
        {
            switch (_currentLine)
            { 
                case LineOrientation.Horizontal:
                    UpdateCurrentHLinePosWithDelta(yDelta);
                    break;
                case LineOrientation.Vertical:
                    UpdateCurrentVLinePosWithDelta(xDelta);
                    break;                
                default:
                    break;
            }
        }

        /// <summary>
        /// Converts the stored fraction to an image y, adds the offset, maps the result back to
        /// canvas y and divides by the canvas height. Example with an identity mapping: height
        /// 1000, fraction 0.25 gives y 250; an offset of 40 gives 290, stored as 0.29.
        /// </summary>
        private void UpdateCurrentHLinePosWithDelta(float yDelta)
        { 
            float orgY = CalcHLinePositionInImageSpace(_orgPosition);
            float newY = orgY + yDelta;

            float newXCanvas = 0;
            float newYCanvas = 0;
            this._imageSpaceConverter.ImageToCanvas(0, newY, out newXCanvas, out newYCanvas);

            // This is float division, so a zero CanvasHeight gives Infinity or NaN rather than an
            // exception.
            float pos = newYCanvas  / this._imageSpaceConverter.CanvasHeight;
           
            this._gridGuideController.HorizontalGuideLinePosition = pos;
        }

        /// <summary>
        /// Same round trip as the horizontal case, but along x and the canvas width.
        /// </summary>
        private void UpdateCurrentVLinePosWithDelta(float xDelta)
        { 
            float orgX = CalcVLinePositionInImageSpace(_orgPosition);
            float newX = orgX + xDelta;

            float newXCanvas = 0;
            float newYCanvas = 0;
            this._imageSpaceConverter.ImageToCanvas(newX, 0, out newXCanvas, out newYCanvas);

            float pos = newXCanvas / this._imageSpaceConverter.CanvasWidth;

            this._gridGuideController.VerticalGuideLinePosition = pos;
        }

        /// <summary>
        /// Inverse of the division in UpdateCurrentHLinePosWithDelta: fraction times canvas height
        /// gives canvas y, which is then mapped to image y.
        /// </summary>
        private float CalcHLinePositionInImageSpace(double pos)
        {
            float yCanvas = (float)(this._imageSpaceConverter.CanvasHeight * pos);

            float x = 0;
            float yImage = 0;
            this._imageSpaceConverter.CanvasToImage(0, yCanvas, out x, out yImage);

            return yImage;
        }

        private float CalcVLinePositionInImageSpace(double pos)
        {
            float xCanvas = (float)(this._imageSpaceConverter.CanvasWidth * pos);

            float xImage = 0;
            float y = 0;
            this._imageSpaceConverter.CanvasToImage(xCanvas, 0, out xImage, out y);

            return xImage;
        }

        #endregion

        #region 交互/显示

        /// <summary>
        /// A horizontal line moves up and down, so it gets SizeNS; a vertical line gets SizeWE.
        /// </summary>
        private EditCursorType GetCursorForGuideLine(LineOrientation line)
        {
            EditCursorType cursorType = EditCursorType.Default;

            switch (line)
            { 
                case LineOrientation.Horizontal:
                    cursorType = EditCursorType.SizeNS;
                    break;
                case LineOrientation.Vertical:
                    cursorType = EditCursorType.SizeWE;
                    break;                
                default:
                    break;
            }

            return cursorType;
        }

        /// <summary>
        /// Edges get one-axis cursors, and opposite corners share a diagonal cursor; None and any
        /// other value give Default.
        /// </summary>
        private EditCursorType GetCursorForBoundary(EightWayDirection direction)
        {
            EditCursorType cursorType = EditCursorType.Default;

            switch (direction)
            { 
                case EightWayDirection.Left:
                case EightWayDirection.Right:
                    cursorType = EditCursorType.SizeWE;
                    break;                
                case EightWayDirection.Top:
                case EightWayDirection.Bottom:
                    cursorType = EditCursorType.SizeNS;
                    break;                
                case EightWayDirection.LeftTop:
                case EightWayDirection.RightBottom:
                    cursorType = EditCursorType.SizeNWSE;
                    break;                
                case EightWayDirection.RightTop:
                case EightWayDirection.LeftBottom:
                    cursorType = EditCursorType.SizeNESW;
                    break;
                default:
                    break;
            }

            return cursorType;
        }

        #endregion
    }
}
