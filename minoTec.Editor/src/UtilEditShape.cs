using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System;
using System.Drawing;

namespace minoTec.Editor
{
    /// <summary>
    /// Define some helper functions performing common shape editing operations
    /// </summary>
    public class UtilEditShape
    {
        /// <summary>
        /// Check if a control point represent a conner of a box frame
        /// </summary>
        /// <param name="ptControl">control point</param>
        /// <returns>true or false</returns>
        public static bool IsFrameCorner(ControlPoint ptControl)
        {
            bool bCorner = false;
            if (ptControl == null) return false;

            ControlPointType n = ptControl.Type;
            switch (n)
            {
                case ControlPointType.FrameRightBottom:
                case ControlPointType.FrameLeftBottom:
                case ControlPointType.FrameLeftTop:
                case ControlPointType.FrameRightTop:
                    bCorner = true;
                    break;
                default:
                    break;
            }

            return bCorner;
        }

        /// <summary>
        /// Mantain an aspect ratio for a rectangle
        /// </summary>
        /// <param name="r">Rectangle used to calculate ratio</param>
        /// <param name="xPosDiagonal">x position of diagonal point</param>
        /// <param name="yPosDiagonal">y position of diagonal point</param>
        /// <param name="xPos">x position of the point to changed</param>
        /// <param name="yPos">y position of the point to changed</param>
        public static void MaintainAspectRatio(RectangleF r, int xPosDiagonal, int yPosDiagonal, ref int xPos, ref int yPos)
        {
            // Guards against dividing by zero; a zero or negative height leaves xPos unchanged.
            if (r.Height <= 0.0f)
            {
                return;
            }

            // The ratio is width over height. For example, a 200x100 frame with a 50 px vertical
            // drag sets x to 100 px from the diagonal corner.
            double dRatio = r.Width / r.Height;
            double dOffset = Math.Abs(yPos - yPosDiagonal) * dRatio;
            // Keeps x on the side of the diagonal point where it already is, so only the size
            // changes and not the direction. Equal x goes to the minus side.
            if (xPos > xPosDiagonal)
            {
                // The cast truncates toward zero, so the result can be one pixel short.
                xPos = (int)(xPosDiagonal + dOffset);
            }
            else
            {
                xPos = (int)(xPosDiagonal - dOffset);
            }
        }

        /// <summary>
        /// Mantain an aspect ratio for a rectangle
        /// </summary>
        /// <param name="r">Rectangle used to calculate ratio</param>
        /// <param name="xPosDiagonal">x position of diagonal point</param>
        /// <param name="yPosDiagonal">y position of diagonal point</param>
        /// <param name="xPos">x position of the point to changed</param>
        /// <param name="yPos">y position of the point to changed</param>
        public static void MaintainAspectRatio(RectangleF r, float xPosDiagonal,
            float yPosDiagonal, ref float xPos, ref float yPos)
        {
            if (r.Height <= 0.0f)
            {
                return;
            }

            double dRatio = r.Width / r.Height;
            // yPos is not changed; height drives width, and width drives nothing.
            double dOffset = Math.Abs(yPos - yPosDiagonal) * dRatio;
            if (xPos > xPosDiagonal)
            {
                xPos = (float)(xPosDiagonal + dOffset);
            }
            else
            {
                xPos = (float)(xPosDiagonal - dOffset);
            }
        }

        /// <summary>
        /// Compute a flip value for shape resizing
        /// </summary>
        /// <param name="box">resizing box</param>
        /// <param name="type">ConrtrolPointType</param>
        /// <param name="xControlPoint">x postion</param>
        /// <param name="yControlPoint">y postion</param>
        /// <returns>value controlling flip</returns>
        public static FlipResult DetermineFlipForBoxResize(
            RectangleF box, ControlPointType type,
            float xControlPoint, float yControlPoint)
        {
            // Only the axes that the handle moves are tested; for example, the Top handle can
            // only give a YFlip, when it is dragged past the bottom edge.
            FlipResult flip = FlipResult.None;
            bool isOverX = false;
            bool isOverY = false;

            switch (type)
            {
                case ControlPointType.FrameLeftTop:
                    {
                        // The test is strict, so a handle dragged exactly onto the box edge does
                        // not flip.
                        if (xControlPoint > box.Right)
                        {
                            isOverX = true;
                        }

                        if (yControlPoint > box.Bottom)
                        {
                            isOverY = true;
                        }
                    }
                    break;
                case ControlPointType.FrameTop:
                    {
                        if (yControlPoint > box.Bottom)
                        {
                            isOverY = true;
                        }
                    }
                    break;
                case ControlPointType.FrameRightTop:
                    {
                        if (xControlPoint < box.Left)
                        {
                            isOverX = true;
                        }

                        if (yControlPoint > box.Bottom)
                        {
                            isOverY = true;
                        }
                    }
                    break;
                case ControlPointType.FrameRight:
                    {
                        if (xControlPoint < box.Left)
                        {
                            isOverX = true;
                        }
                    }
                    break;
                case ControlPointType.FrameRightBottom:
                    {
                        if (xControlPoint < box.Left)
                        {
                            isOverX = true;
                        }

                        if (yControlPoint < box.Top)
                        {
                            isOverY = true;
                        }
                    }
                    break;
                case ControlPointType.FrameBottom:
                    {
                        if (yControlPoint < box.Top)
                        {
                            isOverY = true;
                        }
                    }
                    break;
                case ControlPointType.FrameLeftBottom:
                    {
                        if (xControlPoint > box.Right)
                        {
                            isOverX = true;
                        }

                        if (yControlPoint < box.Top)
                        {
                            isOverY = true;
                        }
                    }
                    break;
                case ControlPointType.FrameLeft:
                    {
                        if (xControlPoint > box.Right)
                        {
                            isOverX = true;
                        }
                    }
                    break;
                // Handles that are not frame handles (such as a vertex or rotation point) always
                // give NoFlip.
                default:
                    break;
            }

            if (isOverX && isOverY)
            {
                flip = FlipResult.FlipXY;
            }
            else if (isOverX)
            {
                flip = FlipResult.FlipX;
            }
            else if (isOverY)
            {
                flip = FlipResult.FlipY;
            }
            return flip;
        }

        /// <summary>
        /// FLip a shape according to flip value
        /// </summary>
        /// <param name="shape">target shape</param>
        /// <param name="flip">flip value</param>
        public static void FlipApplicableShape(IShape shape, FlipResult flip)
        {
            // A trapezoid honours only a pure YFlip. XFlip and XYFlip are ignored for it, even
            // though they are shown above.
            if (shape is ShapeTrapezoid)
            {
                // Flip for trapezoid
                if (flip == FlipResult.FlipY)
                {
                    ((ShapeTrapezoid)shape).YFlipShape();
                }
            }
            else if (ShapeTypeInfo.SupportFlip(shape))
            {
                shape.FlipShape(flip);
            }
        }

    } // end of class 
}
