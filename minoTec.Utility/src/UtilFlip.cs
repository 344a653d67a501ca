/*
 * Maps mirror flips onto horizontal and vertical directions, rectangle corners, rotation angles,
 * arrow directions and point lists, all keyed by a FlipResult. A flip is usually derived first
 * from the order of a box's edges, through DetermineFlipResultForBox or DetermineCornerPosition,
 * both of which go through DetermineFlipResult. It is then applied with FlipRectCorner, FlipAngle
 * or FlipAngle2, FlipArrow, or the FlipPoints and FlipPoint overloads, which rewrite points in
 * place and report whether they ran. ApplyFlip composes a stored flip with a new one so an
 * accumulated flip can be tracked as a single value. The class keeps no fields, but the list and
 * ref overloads change what the caller passes in.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Utility
{
    public static class UtilFlip
    {
        #region Determine Flip, Flip Direction and Flip Corner
        /// <summary>
        /// Only a flip with a horizontal part (FlipX or FlipXY)
        /// reverses the direction. FlipY and None return the input unchanged.
        /// </summary>
        public static HorizontalDirection HorizontalFlip(HorizontalDirection direction, FlipResult flip)
        {
            HorizontalDirection ret = direction;

            if (flip == FlipResult.FlipX || flip == FlipResult.FlipXY)
            {
                // The ternary maps Right to Left and every other value to Right, so a FlipX or
                // FlipXY applied twice returns Right or Left to itself.
                ret = (direction == HorizontalDirection.Right) ? HorizontalDirection.Left : HorizontalDirection.Right;
            }

            return ret;
        }

        /// <summary>
        /// Reverses without looking at any flip: Right becomes Left and any other value becomes
        /// Right. It is the same mapping the FlipResult overload uses, minus the check for a
        /// horizontal part.
        /// </summary>
        public static HorizontalDirection HorizontalFlip(HorizontalDirection direction)
        {
            return (direction == HorizontalDirection.Right) ? HorizontalDirection.Left : HorizontalDirection.Right;
        }

        /// <summary>
        /// Up becomes Down and any other value becomes Up, so applying it twice returns Up or Down
        /// to itself.
        /// </summary>
        public static VerticalDirection VerticalFlip(VerticalDirection direction)
        {
            return (direction == VerticalDirection.Up) ? VerticalDirection.Down : VerticalDirection.Up;
        }

        /// <summary>
        /// Only left and right are compared. The direction reverses only when the right edge lies
        /// strictly left of the left edge: left 10 and right 4 turn the default Right into Left.
        /// Equal edges keep originalDirection.
        /// </summary>
        public static HorizontalDirection DetermineHorizontalDirection(double left, double top, double right, double bottom, HorizontalDirection originalDirection = HorizontalDirection.Right)
        {
            HorizontalDirection direction = originalDirection;

            if (right < left)
            {
                direction = (direction == HorizontalDirection.Right) ? HorizontalDirection.Left : HorizontalDirection.Right;
            }

            return direction;
        }

        /// <summary>
        /// FlipX swaps the left and right part of the corner, FlipY swaps top and bottom, and
        /// FlipXY does both, giving the diagonally opposite corner. None or any unmatched flip
        /// falls to a default that leaves ret at its start value. A corner outside the four cases
        /// also comes back unchanged.
        /// </summary>
        public static RectCorner FlipRectCorner(RectCorner corner, FlipResult flip)
        {
            RectCorner ret = corner;

            switch (corner)

            {
                case RectCorner.LeftTop:
                    switch (flip)
                    {
                        case FlipResult.FlipX:
                            ret = RectCorner.RightTop; 
                            break;

                        case FlipResult.FlipY:
                            ret = RectCorner.LeftBottom; 
                            break;

                        case FlipResult.FlipXY:
                            ret = RectCorner.RightBottom; 
                            break;

                        default:
                            break;
                    }
                    
                    break;

                case RectCorner.RightTop:
                    switch (flip)
                    {
                        case FlipResult.FlipX:
                            ret = RectCorner.LeftTop;
                            break;

                        case FlipResult.FlipY:
                            ret = RectCorner.RightBottom;
                            break;

                        case FlipResult.FlipXY:
                            ret = RectCorner.LeftBottom;
                            break;

                        default:
                            break;
                    }

                    break;

                case RectCorner.RightBottom:
                    switch (flip)
                    {
                        case FlipResult.FlipX:
                            ret = RectCorner.LeftBottom;
                            break;

                        case FlipResult.FlipY:
                            ret = RectCorner.RightTop;
                            break;

                        case FlipResult.FlipXY:
                            ret = RectCorner.LeftTop;
                            break;

                        default:
                            break;
                    }

                    break;

                case RectCorner.LeftBottom:
                    switch (flip)
                    {
                        case FlipResult.FlipX:
                            ret = RectCorner.RightBottom;
                            break;

                        case FlipResult.FlipY:
                            ret = RectCorner.LeftTop;
                            break;

                        case FlipResult.FlipXY:
                            ret = RectCorner.RightTop;
                            break;

                        default:
                            break;
                    }

                    break;
            }

            return ret;
        }

        /// <summary>
        /// 以現在的繪圖來判斷這個 Flip 應該是哪一種 Flip
        /// 
        /// NOTE: 水平 AND 垂直 Flip 的話，其實效果是等於角度旋轉 180 度
        /// </summary>
        /// <param name="flipX"></param>
        /// <param name="flipY"></param>
        /// <returns></returns>
        public static FlipResult DetermineFlipResult(bool flipX = false, bool flipY = false)
        {
            // Both flags set gives FlipXY, and the code never treats that as
            // two separate results.
            FlipResult flip = FlipResult.None;

            // flipX is tested first, so FlipY alone is reached only through the else branch, and
            // two false flags leave the initial None.
            if (flipX)
            {
                flip = (!flipY) ? FlipResult.FlipX : FlipResult.FlipXY;
            }
            else if (flipY)
            {
                flip = FlipResult.FlipY;
            }

            return flip;
        }

        /// <summary>
        /// A box counts as flipped on an axis only when its start is strictly past its end. For
        /// example left 10 and right 4 gives FlipX, and equal edges give no flip.
        /// </summary>
        public static FlipResult DetermineFlipResultForBox(double left, double top, double right, double bottom)
        {
            bool flipX = left > right;
            bool flipY = top > bottom;

            return DetermineFlipResult(flipX, flipY);
        }

        /// <summary>
        /// Chains the strict edge test with FlipRectCorner, so a reversed edge pair on an axis
        /// moves originalCorner across that axis. Example: left 10, top 0, right 4, bottom 6 gives
        /// FlipX, and LeftTop becomes RightTop.
        /// </summary>
        public static RectCorner DetermineCornerPosition(double left, double top, double right, double bottom, 
            RectCorner originalCorner = RectCorner.LeftTop)
        {
            bool flipX = left > right;
            bool flipY = top > bottom;

            FlipResult flip = DetermineFlipResult(flipX, flipY);

            return FlipRectCorner(originalCorner, flip);
        }
        #endregion

        #region Flip Angle Calculation
        /// <summary>
        /// Mirrors across the horizontal axis: 30 becomes 330 before UtilValue.NormalizeRotation.
        /// It uses the same formula as HorizontalFlipAngle2.
        /// </summary>
        public static double VerticalFlipAngle(double angle)
        {
            // x 坐標保持不變，其他坐標就以 x 軸對應翻轉即可 (360 為重心)
            return UtilValue.NormalizeRotation(360 - angle);
        }

        /// <summary>
        /// Uses 180 - angle, the same formula as HorizontalFlipAngle: 30 becomes 150 before
        /// normalization.
        /// </summary>
        public static double VerticalFlipAngle2(double angle)
        {
            // x 坐標保持不變，其他坐標就以 x 軸對應翻轉即可 (180 為重心)
            return UtilValue.NormalizeRotation(180 - angle);
        }

        /// <summary>
        /// Mirrors across the vertical axis: 30 becomes 150, and 90 stays 90, before
        /// UtilValue.NormalizeRotation.
        /// </summary>
        public static double HorizontalFlipAngle(double angle)
        {
            // 垂直坐標不變，其他坐標就以 y 軸對應翻轉即可 (180 為重心)
            return UtilValue.NormalizeRotation(180 - angle);
        }

        /// <summary>
        /// Uses 360 - angle like VerticalFlipAngle; FlipAngle2 pairs this formula with FlipX.
        /// </summary>
        public static double HorizontalFlipAngle2(double angle)
        {
            // 垂直坐標不變，其他坐標就以 y 軸對應翻轉即可 (360 為重心)
            return UtilValue.NormalizeRotation(360 - angle);
        }

        /// <summary>
        /// Adds half a turn: 30 becomes 210, and 270 becomes 450, which is then handed to
        /// UtilValue.NormalizeRotation.
        /// </summary>
        public static double XYFlipAngle(double angle)
        {
            // 水平 AND 垂直 Flip 的話，其實效果是等於角度旋轉 180 度 (180 為重心)
            return UtilValue.NormalizeRotation(180 + angle);
        }

        /// <summary>
        /// Same formula as XYFlipAngle, which is why FlipAngle and FlipAngle2 agree on FlipXY.
        /// </summary>
        public static double XYFlipAngle2(double angle)
        {
            // 水平 AND 垂直 Flip 的話，其實效果是等於角度旋轉 180 度 (180 為重心)
            return UtilValue.NormalizeRotation(180 + angle);
        }

        /// <summary>
        /// FlipAngle and FlipAngle2 differ only in that the horizontal and vertical formulas swap
        /// places. They give the same result for FlipXY and None. Each result,
        /// including None, passes through NormalizeRotation.
        /// </summary>
        public static double FlipAngle(double angle, FlipResult flip)
        {
            double ret;

            // Example: angle 30 with FlipX gives 150 here, while FlipAngle2 gives 330 for the same
            // input.
            switch (flip)
            {
                case FlipResult.FlipX:
                    ret = HorizontalFlipAngle(angle);
                    break;

                case FlipResult.FlipY:
                    ret = VerticalFlipAngle(angle);
                    break;

                case FlipResult.FlipXY:
                    ret = XYFlipAngle(angle);
                    break;

                default:
                    ret = UtilValue.NormalizeRotation(angle);
                    break;
            }

            return ret;
        }

        public static double FlipAngle2(double angle, FlipResult flip)
        {
            double ret;

            // Example: angle 30 with FlipY gives 150 here through VerticalFlipAngle2, against 330
            // from FlipAngle.
            switch (flip)
            {
                case FlipResult.FlipX:
                    ret = HorizontalFlipAngle2(angle);
                    break;

                case FlipResult.FlipY:
                    ret = VerticalFlipAngle2(angle);
                    break;

                case FlipResult.FlipXY:
                    ret = XYFlipAngle2(angle);
                    break;

                default:
                    ret = UtilValue.NormalizeRotation(angle);
                    break;
            }

            return ret;
        }
        #endregion

        #region Points Flip
        /// <summary>
        /// FlipX swaps only Left and Right, FlipY only Up and Down, and FlipXY swaps both pairs. An
        /// arrow the inner switch does not list, or a flip outside the three cases (None included),
        /// returns the input as is. For example, Up under FlipX stays Up.
        /// </summary>
        public static ArrowDirection FlipArrow(ArrowDirection direction, FlipResult flip)
        {
            ArrowDirection ret = direction;

            switch (flip)
            {
                case FlipResult.FlipX:
                    switch (direction)
                    {
                        case ArrowDirection.Right:
                            ret = ArrowDirection.Left;
                            break;

                        case ArrowDirection.Left:
                            ret = ArrowDirection.Right;
                            break;
                    }

                    break;

                case FlipResult.FlipY:
                    switch (direction)
                    {
                        case ArrowDirection.Down:
                            ret = ArrowDirection.Up;
                            break;

                        case ArrowDirection.Up:
                            ret = ArrowDirection.Down;
                            break;
                    }

                    break;

                case FlipResult.FlipXY:
                    switch (direction)
                    {
                        case ArrowDirection.Right:
                            ret = ArrowDirection.Left;
                            break;

                        case ArrowDirection.Left:
                            ret = ArrowDirection.Right;
                            break;

                        case ArrowDirection.Down:
                            ret = ArrowDirection.Up;
                            break;

                        case ArrowDirection.Up:
                            ret = ArrowDirection.Down;
                            break;
                    }

                    break;
            }

            return ret;
        }

        /// <summary>
        /// Mirrors the points in place inside their own bounding box, so the extents keep their
        /// position and size while the shape inside turns over. A null list, a single point or None
        /// returns false and leaves the list untouched.
        /// </summary>
        public static bool FlipPoints(List<PointF> pts, FlipResult flip)
        {
            int nCount = pts?.Count ?? 0;

            if (nCount <= 1 || flip == FlipResult.None)
            {
                return false;
            }

            double left, top, right, bottom;
            // The extents are read once, before the loop, so every point mirrors across the same
            // axis even as earlier points are overwritten.
            UtilGraphic.CalcExtents(pts, out left, out top, out right, out bottom);

            switch (flip)
            {
                case FlipResult.FlipX:
                    for (int i = 0; i < nCount; i++)
                    {
                        // left + right - x mirrors x across the box: it moves to right - (x - left).
                        double x = left + right - pts[i].X;
                        double y = pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    break;

                case FlipResult.FlipY:
                    for (int i = 0; i < nCount; i++)
                    {
                        double x = pts[i].X;
                        // Same mirror on the vertical axis: with top 0 and bottom 10, y 3 moves to
                        // 7 and y 10 moves to 0.
                        double y = top + bottom - pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    break;

                case FlipResult.FlipXY:
                    for (int i = 0; i < nCount; i++)
                    {
                        // Mirroring both axes equals a half turn about the center of the box.
                        double x = left + right - pts[i].X;
                        double y = top + bottom - pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    break;
            }

            // Once the count and None checks pass, the method returns true.
            return true;
        }

        /// <summary>
        /// 以指定固定範圍框（例如：重心）為基準點進行翻轉
        /// 
        /// 不過可能傳入的矩形範圍點參數並不適用，所以可能會造成原本不希望被 Flip 的地方也會被翻轉
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="flip"></param>
        /// <param name="rBox"></param>
        /// <returns></returns>
        public static bool FlipPoints(List<PointF> pts, FlipResult flip, RectangleF rBox)
        {
            bool flipped = false;
            int nCount = pts?.Count ?? 0;

            // A single point is enough here, unlike the extents overload, because the mirror axis
            // comes from rBox rather than from the points themselves.
            if (nCount <= 0 || flip == FlipResult.None)
            {
                return false;
            }

            double left = rBox.Left;
            double top = rBox.Top;
            double right = rBox.Right;
            double bottom = rBox.Bottom;

            switch (flip)
            {
                case FlipResult.FlipX:
                    for (int i = 0; i < nCount; i++)
                    {
                        // Mirrors across rBox's vertical center line: a box with left 0 and right
                        // 10 sends x 2 to 8. Points outside the box land outside it on the
                        // opposite side.
                        double x = left + right - pts[i].X;
                        double y = pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    // flipped is set only inside the three flip cases, so an unmatched flip value
                    // returns false with the points unchanged.
                    flipped = true;
                    break;

                case FlipResult.FlipY:
                    for (int i = 0; i < nCount; i++)
                    {
                        double x = pts[i].X;
                        double y = top + bottom - pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    flipped = true;
                    break;

                case FlipResult.FlipXY:
                    for (int i = 0; i < nCount; i++)
                    {
                        double x = left + right - pts[i].X;
                        double y = top + bottom - pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    flipped = true;
                    break;
            }

            return flipped;
        }

        /// <summary>
        /// 以指定點（例如：重心）為基準點進行翻轉
        /// 
        /// 不過可能傳入的矩形範圍點參數並不適用，所以可能會造成原本不希望被 Flip 的地方也會被翻轉
        /// </summary>
        /// <param name="pts"></param>
        /// <param name="flip"></param>
        /// <param name="ptCenter"></param>
        /// <returns></returns>
        public static bool FlipPoints(List<PointF> pts, FlipResult flip, PointF ptCenter)
        {
            bool flipped = false;
            int nCount = pts?.Count ?? 0;

            if (nCount <= 0 || flip == FlipResult.None)
            {
                return false;
            }

            // Each coordinate is reflected through the center point: centerX 5 sends x 3 to 7, and
            // a point on the center stays put.
            double centerX = ptCenter.X;
            double centerY = ptCenter.Y;

            switch (flip)
            {
                case FlipResult.FlipX:
                    for (int i = 0; i < nCount; i++)
                    {
                        double x = centerX * 2 - pts[i].X;
                        double y = pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    flipped = true;
                    break;

                case FlipResult.FlipY:
                    for (int i = 0; i < nCount; i++)
                    {
                        double x = pts[i].X;
                        double y = centerY * 2 - pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    flipped = true;
                    break;

                case FlipResult.FlipXY:
                    for (int i = 0; i < nCount; i++)
                    {
                        double x = centerX * 2 - pts[i].X;
                        double y = centerY * 2 - pts[i].Y;

                        pts[i] = new PointF((float)x, (float)y);
                    }

                    flipped = true;
                    break;
            }

            return flipped;
        }

        /// <summary>
        /// Treats X and Y as independent toggles, so an axis present in both the original and the
        /// operation cancels out. Example: FlipX followed by FlipXY leaves FlipY. A None original
        /// returns flipOperation, and a None operation returns originalFlip unchanged.
        /// </summary>
        public static FlipResult ApplyFlip(FlipResult originalFlip, FlipResult flipOperation)
        {
            FlipResult ret = originalFlip;

            switch (originalFlip)
            {
                case FlipResult.None:
                    ret = flipOperation;
                    break;

                case FlipResult.FlipX:
                    switch (flipOperation)
                    {
                        case FlipResult.FlipX:
                            ret = FlipResult.None;
                            break;

                        case FlipResult.FlipY:
                            ret = FlipResult.FlipXY;
                            break;

                        case FlipResult.FlipXY:
                            ret = FlipResult.FlipY;
                            break;
                    }

                    break;

                case FlipResult.FlipY:
                    switch (flipOperation)
                    {
                        case FlipResult.FlipX:
                            ret = FlipResult.FlipXY;
                            break;

                        case FlipResult.FlipY:
                            ret = FlipResult.None;
                            break;

                        case FlipResult.FlipXY:
                            ret = FlipResult.FlipX;
                            break;
                    }

                    break;

                case FlipResult.FlipXY:
                    switch (flipOperation)
                    {
                        case FlipResult.FlipX:
                            ret = FlipResult.FlipY;
                            break;

                        case FlipResult.FlipY:
                            ret = FlipResult.FlipX;
                            break;

                        case FlipResult.FlipXY:
                            ret = FlipResult.None;
                            break;
                    }

                    break;
            }

            return ret;
        }

        /// <summary>
        /// Reflects pt about center through the ref parameter and returns whether it was changed.
        /// None or an unmatched flip leaves pt as is and returns false. Example: center (5, 5) and
        /// pt (3, 8) under FlipXY become (7, 2).
        /// </summary>
        public static bool FlipPoint(PointF center, ref PointF pt, FlipResult flip)
        {
            bool flipped = false;

            // 被比較的點不能與重心相等，否則翻轉後，該點還是有機會與重心相等，這樣就不再有翻轉的效果了
            if (UtilValue.PointsIdentical(center, pt))
            {
                return false;
            }

            switch (flip)
            {
                case FlipResult.FlipX:
                    double distBeforeFlip = pt.X - center.X;
                    // center.X - (pt.X - center.X) equals 2 * center.X - pt.X, the formula of the
                    // center-point FlipPoints overload; here Y is copied straight from pt.
                    pt = new PointF((float)(center.X - distBeforeFlip), pt.Y);
                    flipped = true;
                    break;

                case FlipResult.FlipY:
                    double distVBeforeFlip = pt.Y - center.Y;
                    pt = new PointF(pt.X, (float)(center.Y - distVBeforeFlip));
                    flipped = true;
                    break;

                case FlipResult.FlipXY:
                    double distXBeforeFlip = pt.X - center.X;
                    double distYBeforeFlip = pt.Y - center.Y;
                    pt = new PointF((float)(center.X - distXBeforeFlip), (float)(center.Y - distYBeforeFlip));
                    flipped = true;
                    break;
            }

            return flipped;
        }
        #endregion
    }
}
