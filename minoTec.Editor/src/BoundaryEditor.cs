/*
 * Resizes a RectangleF in place by dragging one of its eight edge or corner handles, keeping the
 * dragged dimension at or above a fixed minimum. UpdateBoundaryWithDelta truncates the deltas to
 * whole units and dispatches on the direction. Each direction method combines one or two
 * single-side helpers, and a corner applies its horizontal side before its vertical side. The left
 * and top helpers move the origin and shrink the size by the same amount, so the opposite edge
 * stays fixed. The right and bottom helpers change only the size, and all helpers take their limit
 * from _minBoundarySize.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Editor
{
    class BoundaryEditor
    {
        #region Public member functions

        /// <summary>
        /// The rectangle is modified through ref. A direction not listed in the switch leaves it
        /// untouched.
        /// </summary>
        public void UpdateBoundaryWithDelta(EightWayDirection direction, float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            // The cast truncates toward zero, so 3.7 becomes 3 and -3.7 becomes -3. A drag smaller
            // than one unit in either direction changes nothing.
            xDelta = (int)xDelta;
            yDelta = (int)yDelta;

            switch (direction)
            {
                case EightWayDirection.Left:
                    UpdateBoundaryLeft(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.LeftTop:
                    UpdateBoundaryLeftTop(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.Top:
                    UpdateBoundaryTop(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.RightTop:
                    UpdateBoundaryRightTop(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.Right:
                    UpdateBoundaryRight(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.RightBottom:
                    UpdateBoundaryRightBottom(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.Bottom:
                    UpdateBoundaryBottom(xDelta, yDelta, isShift, ref rBoundary);
                    break;

                case EightWayDirection.LeftBottom:
                    UpdateBoundaryLeftBottom(xDelta, yDelta, isShift, ref rBoundary);
                    break;
            }
        }

        #endregion

        #region Private member functions

        private void UpdateBoundaryLeft(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryLeftSide(xDelta, isShift, ref rBoundary);
        }

        /// <summary>
        /// The horizontal and vertical helpers touch separate fields (X/Width versus Y/Height), so
        /// the order of the two calls does not change the result.
        /// </summary>
        private void UpdateBoundaryLeftTop(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryLeftSide(xDelta, isShift, ref rBoundary);
            UpdateBoundaryTopSide(yDelta, isShift, ref rBoundary);
        }

        private void UpdateBoundaryTop(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryTopSide(yDelta, isShift, ref rBoundary);
        }

        private void UpdateBoundaryRightTop(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryRightSide(xDelta, isShift, ref rBoundary);
            UpdateBoundaryTopSide(yDelta, isShift, ref rBoundary);
        }

        private void UpdateBoundaryRight(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryRightSide(xDelta, isShift, ref rBoundary);
        }

        private void UpdateBoundaryRightBottom(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryRightSide(xDelta, isShift, ref rBoundary);
            UpdateBoundaryBottomSide(yDelta, isShift, ref rBoundary);
        }

        private void UpdateBoundaryBottom(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryBottomSide(yDelta, isShift, ref rBoundary);
        }

        private void UpdateBoundaryLeftBottom(float xDelta, float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            UpdateBoundaryLeftSide(xDelta, isShift, ref rBoundary);
            UpdateBoundaryBottomSide(yDelta, isShift, ref rBoundary);
        }

        /// <summary>
        /// Moves the left edge by xDelta while keeping the right edge fixed. If the new left edge
        /// would come within _minBoundarySize of the right edge, it is pinned there and the width
        /// is set to the minimum. Example with X=100, Width=50 (Right=150) and a minimum of 20:
        /// xDelta=40 gives 140, which is at least 130, so X=130 and Width=20. xDelta=-10 gives X=90
        /// and Width=60.
        /// </summary>
        private void UpdateBoundaryLeftSide(float xDelta, bool isShift, ref RectangleF rBoundary)
        {
            float xLeft = rBoundary.X + xDelta;

            if (xLeft >= rBoundary.Right - _minBoundarySize)
            {
                xLeft = rBoundary.Right - _minBoundarySize;
                rBoundary.X = xLeft;
                rBoundary.Width = _minBoundarySize;
            }
            else
            {
                rBoundary.X = xLeft;
                // Subtracting the same delta that was added to X keeps Right unchanged.
                rBoundary.Width -= xDelta;
            }
        }

        /// <summary>
        /// Only the width changes, so the left edge stays put. Example with Width=50 and a minimum
        /// of 20: xDelta=-40 gives 10, which is raised to 20, while xDelta=15 gives 65.
        /// </summary>
        private void UpdateBoundaryRightSide(float xDelta, bool isShift, ref RectangleF rBoundary)
        {
            float width = rBoundary.Width + xDelta;

            if (width <= _minBoundarySize)
            {
                width = _minBoundarySize;
            }

            rBoundary.Width = width;
        }

        /// <summary>
        /// This is the vertical counterpart of the left-side helper. The top edge moves while
        /// Bottom stays fixed, and the height is pinned to _minBoundarySize when the new top would
        /// come closer than that to the bottom.
        /// </summary>
        private void UpdateBoundaryTopSide(float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            float yTop = rBoundary.Y + yDelta;

            if (yTop >= rBoundary.Bottom - _minBoundarySize)
            {
                yTop = rBoundary.Bottom - _minBoundarySize;
                rBoundary.Y = yTop;
                rBoundary.Height = _minBoundarySize;
            }
            else
            {
                rBoundary.Y = yTop;
                rBoundary.Height -= yDelta;
            }
        }
        /// <summary>
        /// Changes only the height, raising it to _minBoundarySize when the result would be at or
        /// below it. Example: Height=30 with yDelta=-15 gives 15, which becomes 20.
        /// </summary>
        private void UpdateBoundaryBottomSide(float yDelta, bool isShift, ref RectangleF rBoundary)
        {
            float height = rBoundary.Height + yDelta;

            if (height <= _minBoundarySize)
            {
                height = _minBoundarySize;
            }

            rBoundary.Height = height;
        }

        #endregion

        #region Private data members

        /// <summary>
        /// This is the smallest width or height the side helpers allow, in the same units as the
        /// rectangle.
        /// </summary>
        private float _minBoundarySize = 20;

        #endregion
    }
}
