/*
 * Splits a shape's body box into up to two rectangles, each with one jagged edge, along a
 * horizontal or vertical cut. SplitShape checks the input and passes the work to a method for each
 * direction. That method decides which pieces to build from the operation's positions and
 * SplitResult. Each piece is laid out in the unrotated frame of the source box. It then receives
 * the source's styles, with image and current-image fills shifted so the picture stays where it
 * was. Only after that is it moved around the source's center and given the source's rotation, so
 * fill offsets are worked out from the pieces' unrotated positions.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// 形状分割辅助操作类
    /// </summary>
    class SplitShapeHelper
    {
        #region 公共方法

        /// <summary>
        /// 分割图形
        /// </summary>
        /// <param name="shape">要分割的图形</param>
        /// <param name="operation">分割操作数据</param>
        /// <param name="newShape1">生成的矩形1</param>
        /// <param name="newShape2">生成的矩形2</param>
        /// <returns></returns>
        public static bool SplitShape(IShape shape, SplitShapeOperation operation, out ShapeJaggedRectangle newShape1, out ShapeJaggedRectangle newShape2)
        {
            // Both outs are set to null before any early return, so a false result always comes
            // with two null pieces.
            bool blRet = false;
            newShape1 = null;
            newShape2 = null;

            if (shape == null || !ShapeTypeInfo.SupportSplit(shape) || operation == null)
            {
                return false;
            }

            // An orientation other than Horizontal or Vertical falls to the default branch and
            // returns false with no pieces.
            switch (operation.SplitDirection)
            {
                case LineOrientation.Horizontal:
                    blRet = HorizontalSplitShape(shape, operation, out newShape1, out newShape2);
                    break;
                case LineOrientation.Vertical:
                    blRet = VerticalSplitShape(shape, operation, out newShape1, out newShape2);
                    break;
                default:
                    break;
            }

            return blRet;

        }

        /// <summary>
        /// 判断是否是单阶段分割操作形状
        /// </summary>
        /// <param name="splitResult"></param>
        /// <returns></returns>
        public static bool IsOneStageSplit(SplitResult splitResult)
        {
            // The split methods build one piece for these values. Any other value builds two
            // pieces when the start lies strictly between 0 and 1.
            return splitResult == SplitResult.KeepFirst || splitResult == SplitResult.KeepSecond;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Cuts along a horizontal line. StartPosition and EndPosition are fractions of the body
        /// box height measured from its top, the first piece is the upper part and the second piece
        /// is the lower part.
        /// </summary>
        private static bool HorizontalSplitShape(IShape shape, SplitShapeOperation operation, out ShapeJaggedRectangle newShape1, out ShapeJaggedRectangle newShape2)
        {
            bool blRet = false;
            RectangleF rBox = shape.BodyBox;
            newShape1 = null;
            newShape2 = null;

            // At a start of 0 or below, no cut is made: the whole box becomes the first piece,
            // with the jagged line on its top side.
            if (operation.StartPosition <= 0)
            {
                newShape1 = CreateJaggedRectangle(rBox, operation.JaggedLine, BoxSide.Top);
            }
            else if (operation.StartPosition >= 1)
            {
                // At a start of 1 or above, the whole box becomes the second piece, with the
                // jagged line on its bottom side.
                newShape2 = CreateJaggedRectangle(rBox, operation.JaggedLine, BoxSide.Bottom);
            }
            else
            {
                switch (operation.SplitResult)
                {
                    case SplitResult.KeepFirst:
                        // KeepFirst keeps the part above the start line, with the jagged edge on
                        // its bottom, the cut side.
                        newShape1 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.StartPosition, BoxSide.Bottom);
                        break;
                    case SplitResult.KeepSecond:
                        // KeepSecond keeps the part below the start line, with the jagged edge on
                        // its top.
                        newShape2 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.StartPosition, BoxSide.Top);
                        break;
                    default:
                        // Any other result builds both pieces, the upper one ending at
                        // StartPosition and the lower one beginning at EndPosition. A box 100 high
                        // with start 0.4 and end 0.6 gives pieces from 0 to 40 and from 60 to 100,
                        // leaving a 20-unit gap. Equal positions leave no gap.
                        newShape1 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.StartPosition, BoxSide.Bottom);
                        newShape2 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.EndPosition, BoxSide.Top);
                        break;
                }
            }

            // A null piece is skipped inside the helper, so both outs can be passed whichever
            // branch ran.
            CopyStylesToResultingShape(shape, newShape1);
            CopyStylesToResultingShape(shape, newShape2);

            // Both pieces turn about the source shape's center by the source's own angle.
            if (shape.InRotation)
            {
                ApplyRotationForResultingShape(shape, newShape1, shape.Rotation);
                ApplyRotationForResultingShape(shape, newShape2, shape.Rotation);
            }

            // blRet reports whether at least one piece was created.
            blRet = newShape1 != null || newShape2 != null;
            return blRet;
        }

        /// <summary>
        /// Works like the horizontal split, with widths in place of heights. Positions are
        /// fractions of the width from the left edge, the first piece is the left part and the
        /// second is the right part.
        /// </summary>
        private static bool VerticalSplitShape(IShape shape, SplitShapeOperation operation, out ShapeJaggedRectangle newShape1, out ShapeJaggedRectangle newShape2)
        {
            bool blRet = false;
            RectangleF rBox = shape.BodyBox;
            newShape1 = null;
            newShape2 = null;

            // A start of 0 or below keeps the whole box as the first piece, jagged on its left.
            if (operation.StartPosition <= 0)
            {
                newShape1 = CreateJaggedRectangle(rBox, operation.JaggedLine, BoxSide.Left);
            }
            else if (operation.StartPosition >= 1)
            {
                // A start of 1 or above keeps the whole box as the second piece, jagged on its
                // right.
                newShape2 = CreateJaggedRectangle(rBox, operation.JaggedLine, BoxSide.Right);
            }
            else
            {
                switch (operation.SplitResult)
                {
                    case SplitResult.KeepFirst:
                        newShape1 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.StartPosition, BoxSide.Right);
                        break;
                    case SplitResult.KeepSecond:
                        newShape2 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.StartPosition, BoxSide.Left);
                        break;
                    default:
                        // The left piece ends at StartPosition and the right piece begins at
                        // EndPosition.
                        newShape1 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.StartPosition, BoxSide.Right);
                        newShape2 = CreateJaggedRectangle(rBox, operation.JaggedLine, operation.EndPosition, BoxSide.Left);
                        break;
                }
            }

            CopyStylesToResultingShape(shape, newShape1);
            CopyStylesToResultingShape(shape, newShape2);

            if (shape.InRotation)
            {
                ApplyRotationForResultingShape(shape, newShape1, shape.Rotation);
                ApplyRotationForResultingShape(shape, newShape2, shape.Rotation);
            }

            blRet = newShape1 != null || newShape2 != null;
            return blRet;
        }

        /// <summary>
        /// Builds a piece covering the whole source box, used when the start lies at an edge, with
        /// the jagged line copied onto the given side.
        /// </summary>
        private static ShapeJaggedRectangle CreateJaggedRectangle(RectangleF rBox, JaggedLineData jaggedLine, BoxSide side)
        {
            ShapeJaggedRectangle newShape = new ShapeJaggedRectangle();
            newShape.BodyBox = rBox;
            // All four sides start with no pattern, so only the side set below carries the jagged
            // line.
            JaggedRectData jaggedRectData = CreateNewJaggedRectData();

            switch (side)
            {
                case BoxSide.Top:
                    jaggedRectData.TopSide.CopyFrom(jaggedLine);
                    break;
                case BoxSide.Bottom:
                    jaggedRectData.BottomSide.CopyFrom(jaggedLine);
                    break;
                case BoxSide.Left:
                    jaggedRectData.LeftSide.CopyFrom(jaggedLine);
                    break;
                case BoxSide.Right:
                    jaggedRectData.RightSide.CopyFrom(jaggedLine);
                    break;
            }

            // SetData is called after the side is filled in, so the shape receives the finished
            // edge data.
            newShape.SetData(jaggedRectData);
            return newShape;
        }

        /// <summary>
        /// Builds a piece cut from the source box at splitPosition. The side names the cut edge,
        /// which also decides which part of the box is kept.
        /// </summary>
        private static ShapeJaggedRectangle CreateJaggedRectangle(RectangleF rBox, JaggedLineData jaggedLine, double splitPosition, BoxSide side)
        {
            ShapeJaggedRectangle newShape = new ShapeJaggedRectangle();
            JaggedRectData jaggedRectData = CreateNewJaggedRectData();
            RectangleF rNew = ConstructResultingRectangle(rBox, splitPosition, side);
            newShape.BodyBox = rNew;

            switch (side)
            {
                case BoxSide.Top:
                    jaggedRectData.TopSide.CopyFrom(jaggedLine);
                    break;
                case BoxSide.Bottom:
                    jaggedRectData.BottomSide.CopyFrom(jaggedLine);
                    break;
                case BoxSide.Left:
                    jaggedRectData.LeftSide.CopyFrom(jaggedLine);
                    break;
                case BoxSide.Right:
                    jaggedRectData.RightSide.CopyFrom(jaggedLine);
                    break;
            }

            newShape.SetData(jaggedRectData);
            return newShape;
        }

        private static JaggedRectData CreateNewJaggedRectData()
        {
            return new JaggedRectData
            {
                LeftSide = { PatternType = JaggedEdgeType.None },
                TopSide = { PatternType = JaggedEdgeType.None },
                RightSide = { PatternType = JaggedEdgeType.None },
                BottomSide = { PatternType = JaggedEdgeType.None }
            };
        }

        /// <summary>
        /// Maps the side that carries the cut to the part of the box that stays. Bottom keeps the
        /// top part, Top keeps the bottom part, Right keeps the left part and any other side keeps
        /// the right part. splitPosition is the fraction of the height or width at which the cut
        /// lies.
        /// </summary>
        private static RectangleF ConstructResultingRectangle(RectangleF rBox, double splitPosition, BoxSide side)
        {
            double dblWidth = rBox.Width;
            double dblHeight = rBox.Height;
            RectangleF rResult;

            switch (side)
            {
                case BoxSide.Bottom:
                    double dblHeightTop = dblHeight * splitPosition;
                    rResult = new RectangleF(rBox.X, rBox.Y, (float)dblWidth, (float)dblHeightTop);
                    break;
                case BoxSide.Top:
                    double dblHeightBottom = dblHeight * splitPosition;
                    // For a height of 100 at 0.4, the piece starts 40 below the top and is 60
                    // high.
                    rResult = new RectangleF(rBox.X, (float)(rBox.Y + dblHeightBottom), (float)dblWidth, (float)(dblHeight - dblHeightBottom));
                    break;
                case BoxSide.Right:
                    double dblWidthLeft = dblWidth * splitPosition;
                    rResult = new RectangleF(rBox.X, rBox.Y, (float)dblWidthLeft, (float)dblHeight);
                    break;
                default:
                    double dblWidthRight = dblWidth * splitPosition;
                    // For X 10, width 200 and position 0.25, the cut sits 50 units in, giving a
                    // piece at X 60 that is 150 wide.
                    rResult = new RectangleF((float)(rBox.X + dblWidthRight), rBox.Y, (float)(dblWidth - dblWidthRight), (float)dblHeight);
                    break;
            }

            return rResult;
        }

        /// <summary>
        /// Copies the source's styles to a piece, then adjusts image fills so the picture keeps the
        /// position it had in the source.
        /// </summary>
        private static void CopyStylesToResultingShape(IShape originalShape, ShapeJaggedRectangle newShape)
        {
            // A null piece, from a branch that built only one piece, is ignored.
            if (originalShape == null || newShape == null)
            {
                return;
            }

            newShape.StyleSettings.CopyFrom(originalShape.StyleSettings);

            // An image shape has its stretched image copied into an image fill. Other shapes are
            // handled by fill type, and fill types other than Image and CurrentImage need no
            // change.
            if (originalShape is ShapeImage)
            {
                UpdateImageFillForNewShape(originalShape as ShapeImage, newShape);
            }
            else
            {
                switch (originalShape.StyleSettings.FillSettings.FillType)
                {
                    case FillType.Image:
                        UpdateImageFillForNewShape(originalShape.BodyBox, originalShape.StyleSettings.FillSettings.EmbeddedImage, newShape);
                        break;
                    case FillType.CurrentImage:
                        UpdateFillWithCurrentImageForNewShape(originalShape.Center, originalShape.StyleSettings.FillSettings.FillWithCurrentImageSettings, newShape);
                        break;
                    default:
                        break;
                }
            }

            // Resources are refreshed once, after every style change above.
            newShape.UpdateResource();
        }

        private static void UpdateImageFillForNewShape(ShapeImage originalShape, ShapeJaggedRectangle newShape)
        {
            if (originalShape == null || newShape == null)
            {
                return;
            }

            RectangleF rOriginalBox = originalShape.BodyBox;
            RectangleF rNewBox = newShape.Extent;

            // The cloned image is disposed when the block ends, after its bytes have been stored
            // in the piece along with the source's file name.
            using (Image img = ShapeHelper.CloneStretchedImage(originalShape))
            {
                string cstrFileName = originalShape.StyleSettings.FillSettings.EmbeddedImage.FileName;
                byte[] bytData = UtilImage.SaveImageToBytes(img);
                newShape.UpdateImageData(cstrFileName, bytData);
            }

            // The fill type and LeftTop alignment are set explicitly, because the settings copied
            // from the source need not already use an image fill.
            newShape.StyleSettings.FillSettings.FillType = FillType.Image;
            newShape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.Align = AlignType.LeftTop;
            // The offset is the source box's position minus the piece's. With the source at X 10
            // and the piece at X 60, the offset is -50, so the image starts 50 units left of the
            // piece, where it lay in the source.
            newShape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.Offset.X = (0 - rNewBox.X + rOriginalBox.X);
            newShape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.Offset.Y = (0 - rNewBox.Y + rOriginalBox.Y);
        }

        /// <summary>
        /// The offset is only adjusted for multi-image fills that are aligned by extent and kept
        /// at their original size. Every other fill keeps the copied settings unchanged.
        /// </summary>
        private static void UpdateImageFillForNewShape(RectangleF rOriginalBox, EmbeddedImage originalSettings, ShapeJaggedRectangle newShape)
        {
            if (originalSettings == null || originalSettings.ImageFillType != ImageFillType.Stretch)
            {
                return;
            }

            if (originalSettings.StretchSettings.Align != AlignType.LeftTop)
            {
                return;
            }

            if (newShape == null)
            {
                return;
            }

            switch (originalSettings.StretchSettings.StretchType)
            {
                case ImageStretchType.OriginalSize:
                    break;
                default:
                    return;
            }

            RectangleF rNewBox = newShape.Extent;
            newShape.StyleSettings.FillSettings.FillType = FillType.Image;
            newShape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.Align = AlignType.LeftTop;
            // The shift is added to the offset already copied from the source. An existing offset
            // of 5, with the source at X 10 and the piece at X 60, becomes -45.
            newShape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.Offset.X += 0 - rNewBox.X + rOriginalBox.X;
            newShape.StyleSettings.FillSettings.EmbeddedImage.StretchSettings.Offset.Y += 0 - rNewBox.Y + rOriginalBox.Y;
        }

        /// <summary>
        /// Moves the focus of a current-image fill by the distance between the piece's center and
        /// the source's center, divided by the zoom, so the piece shows the part of the image that
        /// lay under it.
        /// </summary>
        private static void UpdateFillWithCurrentImageForNewShape(PointF originalShapeCenter, FillWithCurrentImageSettings originalSettings, ShapeJaggedRectangle newShape)
        {
            if (originalSettings == null || newShape == null)
            {
                return;
            }

            PointF ptCenter = newShape.Center;

            FillWithCurrentImageSettings newSettings = new FillWithCurrentImageSettings();
            // The changes are made on a new settings object, so the source shape's settings are
            // left as they were.
            newSettings.CopyFrom(originalSettings);
            // ZoomFactor is a percentage: 200 becomes 2.0, so a piece centered 30 units right of
            // the source moves its focus by 15.
            double dblZoomFactor = originalSettings.ZoomFactor / 100.0;

            newSettings.FocusX = (ptCenter.X - originalShapeCenter.X) / dblZoomFactor + originalSettings.FocusX;
            newSettings.FocusY = (ptCenter.Y - originalShapeCenter.Y) / dblZoomFactor + originalSettings.FocusY;

            newShape.StyleSettings.FillSettings.FillWithCurrentImageSettings.CopyFrom(newSettings);
        }

        /// <summary>
        /// Places a piece built in the unrotated frame where it sits once the source is turned. Its
        /// center is rotated about the source's center, its box is shifted by how far that center
        /// moved and the piece takes the same angle.
        /// </summary>
        private static void ApplyRotationForResultingShape(IShape originalShape, IShape newShape, double rotation)
        {
            if (originalShape == null || newShape == null)
            {
                return;
            }

            PointF ptOriginalCenter = originalShape.Center;
            PointF ptNewCenter = newShape.Center;
            double dblNewX = ptNewCenter.X;
            double dblNewY = ptNewCenter.Y;
            UtilGraphic.RotatePointInDegree(ptOriginalCenter, ref dblNewX, ref dblNewY, rotation);

            RectangleF rNewBox = newShape.BodyBox;
            // Only the box's position changes; its size stays as it was built.
            UtilGraphic.TranslateRectangle(ref rNewBox, (float)(dblNewX - ptNewCenter.X), (float)(dblNewY - ptNewCenter.Y));

            newShape.BodyBox = rNewBox;
            newShape.Rotation = rotation;
        }
        #endregion

    }
}
