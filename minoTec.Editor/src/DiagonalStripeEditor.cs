/*
 * Edits a diagonal stripe shape by adding one extra control point, besides the frame points
 * handled by ShapeEditor, that marks the stripe's internal width as a fraction of the body box
 * width. ConstructInternalControlPoint turns the stored CXInternal ratio into a point on the top
 * or bottom edge of the body box. GetInternalSize turns a dragged position back into a ratio
 * clamped to 0..1. One MoveCustomControlPointTo overload writes that ratio straight onto a given
 * shape; the other sends it as a Block property change through the edit notifier. Resizing by a
 * frame point also flips the stripe when the resize calls for it.
 */
using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// class DiagonalStripeEditor
    /// Editor for ShapeDiagonalStripe.
    ///
    /// In addition to normal control points, its internal geometry (CXInternal) is
    /// also depicted by a separate control point.
    ///
    /// When the internal control point moves, CXInternal changes.
    /// </summary>
    class DiagonalStripeEditor : ShapeEditor
    {
        /// <summary>
        /// constructor
        /// </summary>
        public DiagonalStripeEditor()
            : base()
        {
            _supportBoundary = true;
        }

        /// <summary>
        /// GetBodyBox
        /// Do not use _shape.Box. The Box can be rotated.
        /// </summary>
        protected override RectangleF GetBodyBox()
        {
            return ((ShapeDiagonalStripe)_shape).BodyBox;
        }

        /// <summary>
        /// DrawControlPoints
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                    _selectedShapeDrawer, ControlPointType.BlockInternalPoint);
        }

        /// <summary>
        /// DrawControlPointsWithTransformation
        /// </summary>
        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager,
                    _imageSpaceConverter, _selectedShapeDrawer, _shape.Center,
                    ControlPointType.BlockInternalPoint);
        }

        /// <summary>
        /// SetCustomControlPoints
        /// </summary>
        protected override void SetCustomControlPoints()
        {
            // The position comes from the shape's CXInternal and body box as they are at the
            // moment the custom control points are set.
            PointF ptPos = ConstructInternalControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.BlockInternalPoint, ptPos);
        }

        /// <summary>
        /// MoveCustomControlPointTo
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape,
            ControlPoint ptControl, float x, float y)
        {
            ShapeDiagonalStripe shapeInt = shape as ShapeDiagonalStripe;
            // Only the internal point is handled here; any other custom point type leaves the
            // shape unchanged.
            if (ptControl.Type == ControlPointType.BlockInternalPoint)
            {
                double cxRatio;
                GetInternalSize(shapeInt, x, y, out cxRatio);
                // This overload assigns the ratio directly to the passed shape, with no change
                // request raised.
                shapeInt.CXInternal = cxRatio;
            }
        }

        /// <summary>
        /// MoveCustomControlPointTo
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeDiagonalStripe shapeInt = _shape as ShapeDiagonalStripe;
            if (ptControl.Type == ControlPointType.BlockInternalPoint)
            {
                double cxRatio;
                GetInternalSize(shapeInt, x, y, out cxRatio);

                // Rather than writing CXInternal on _shape, the ratio is wrapped in a BlockData as
                // a Block property item and handed to FireEvent_AskToModifyShape, so the change is
                // requested instead of applied here.
                BlockData blockData = new BlockData();
                blockData.CXInternal = cxRatio;
                ShapeDataItem item = new ShapeDataItem(ShapePropertyType.Block, blockData);
                _editNotifier.FireEvent_AskToModifyShape(_shape, item);
            }
        }

        /// <summary>
        /// ConstructInternalControlPoint
        /// </summary>
        protected virtual PointF ConstructInternalControlPoint()
        {
            ShapeDiagonalStripe shape = _shape as ShapeDiagonalStripe;
            RectangleF box = shape.BodyBox;
            double width = box.Width;
            float x;
            float y;
            // The corner picks the edge and the side measured from: the top edge for LeftTop and
            // RightTop, the bottom edge otherwise; left corners measure width*CXInternal from the
            // left side, right corners from the right side. Example: box X 10, width 100,
            // CXInternal 0.25 gives x 35 for LeftTop and x 110-25 = 85 for RightTop.
            switch (shape.Corner)
            {
            case RectCorner.LeftTop:
                x = (float)(box.X + width * shape.CXInternal);
                y = box.Y;
                break;
            case RectCorner.RightTop:
                x = (float)(box.Right - width * shape.CXInternal);
                y = box.Y;
                break;
            case RectCorner.LeftBottom:
                x = (float)(box.X + width * shape.CXInternal);
                y = box.Bottom;
                break;
            // RightBottom and any other corner value land here: bottom edge, measured from the
            // right side.
            default:
                x = (float)(box.Right - width * shape.CXInternal);
                y = box.Bottom;
                break;
            }
            return new PointF(x, y);
        }

        /// <summary>
        /// IsCurrentControlPointNormalizable
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            // Only frame corner points accept Shift-normalization during a drag; the internal
            // point and the edge points move freely.
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        /// <summary>
        /// ConstrainCurrentControlPoint
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos,
            out float xImagePosNew, out float yImagePosNew)
        {
            // The corner constraint from the base class decides the normalized position; the
            // internal point never reaches here with normalization because it is not reported
            // normalizable.
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        /// <summary>
        /// MoveFrameControlPointTo
        /// </summary>
        protected override void MoveFrameControlPointTo(IShape shape,
            ControlPointType type, float x, float y)
        {
            ShapeDiagonalStripe shapeInt = shape as ShapeDiagonalStripe;
            // The box is read before the base resize so the flip is decided from the pre-resize
            // box together with the target position and the dragged point type.
            RectangleF shapeBox = shapeInt.Box;
            base.MoveFrameControlPointTo(shape, type, x, y);
            FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize(shapeBox, type, x, y);
            shapeInt.FlipShape(flipResult);
        }

        /// <summary>
        /// ConstrainValue
        /// </summary>
        protected void ConstrainValue(ref double value)
        {
            // Clamps into the closed range 0..1; for example -0.15 becomes 0, 1.2 becomes 1 and
            // 0.4 is unchanged.
            if (value < 0)
            {
                value = 0;
            }
            if (value > 1)
            {
                value = 1;
            }
        }

        /// <summary>
        /// GetInternalSize
        /// (x,y): control point position in image space.
        /// </summary>
        private void GetInternalSize(ShapeDiagonalStripe shape, float x, float y,
            out double cxRatio)
        {
            // Kept when the body box has no positive width, so no ratio can be divided out; even
            // then the default still passes through ConstrainValue.
            cxRatio = Constants.DefaultInternalSize;
            if (shape != null)
            {
                RectangleF boundary = shape.BodyBox;
                if (boundary.Width > 0)
                {
                    RectCorner corner = shape.Corner;
                    // Inverse of ConstructInternalControlPoint; only x counts and y is ignored.
                    // Example: LeftTop, box X 10, width 100, x 35 gives cx 25 and ratio 0.25; for
                    // RightTop the same x gives cx 110-35 = 75 and ratio 0.75.
                    double cx =
                        (corner == RectCorner.LeftTop) || (corner == RectCorner.LeftBottom) ?
                            x - boundary.X : boundary.Right - x;
                    cxRatio = cx / boundary.Width;
                }
                // A pointer beyond either side of the box gives a ratio below 0 or above 1, which
                // is clamped here; e.g. x -5 for LeftTop gives -0.15, stored as 0.
                ConstrainValue(ref cxRatio);
            }
        }
    }
}
