/*
 * Edits a selected trapezoid through one extra control point on the secondary base, whose x sets
 * the secondary base offset from the box's left edge. ConstructBaseOffsetControlPoint places the
 * point. GetData turns a drag back into an offset clamped to half the box width and keeps the
 * primary base edge as it is. A drag either writes a given shape directly or sends a TrapezoidData
 * modify request through the edit notifier. A corner resize also flips the shape as
 * DetermineFlipForBoxResize decides from the box captured before the resize.
 */
using System;
using System.Drawing;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Editor for trapezoid shapes.
    /// </summary>
    internal class TrapezoidEditor : ShapeEditor
    {
        //*********************************************************************************
        // Public Methods
        //*********************************************************************************

        public TrapezoidEditor()
        {
            _supportBoundary = true;
        }

        //*********************************************************************************
        // Protected Methods
        //*********************************************************************************

        protected override RectangleF GetBodyBox()
        {
            return (_shape as ShapeTrapezoid).Box;
        }

        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                ControlPointType.TrapezoidBasePoint);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                _shape.Center,
                ControlPointType.TrapezoidBasePoint);
        }

        protected override void SetCustomControlPoints()
        {
            PointF basePositionControlPoint = ConstructBaseOffsetControlPoint();
            _controlPointManager.AddControlPoint(
                    ControlPointType.TrapezoidBasePoint,
                    basePositionControlPoint);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeTrapezoid shapeTrapezoid = shape as ShapeTrapezoid;

            if (ptControl.Type == ControlPointType.TrapezoidBasePoint)
            {
                PrimaryBasePosition basePositionPos;
                double secondaryBaseOffset;
                GetData(shapeTrapezoid, x, y, out basePositionPos, out secondaryBaseOffset);
                // GetData returns the shape's current primary base, so in effect only the offset
                // changes.
                shapeTrapezoid.PrimaryBasePosition = basePositionPos;
                shapeTrapezoid.SecondaryBaseOffset = secondaryBaseOffset;
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeTrapezoid shapeTrapezoid = _shape as ShapeTrapezoid;
            if (ptControl.Type == ControlPointType.TrapezoidBasePoint)
            {
                PrimaryBasePosition basePositionPos;
                double secondaryBaseOffset;
                GetData(shapeTrapezoid, x, y, out basePositionPos, out secondaryBaseOffset);
                // Both values go into one request, the unchanged base edge together with the new
                // offset.
                TrapezoidData data = new TrapezoidData(basePositionPos, secondaryBaseOffset);
                ShapeDataItem itemNew = new ShapeDataItem(ShapePropertyType.Trapezoid, data);
                _editNotifier.FireEvent_AskToModifyShape(_shape, itemNew);
            }
        }

        protected virtual PointF ConstructBaseOffsetControlPoint()
        {
            ShapeTrapezoid shapeTrapezoid = _shape as ShapeTrapezoid;
            RectangleF box = shapeTrapezoid.Box;

            double xControlPoint = box.X + shapeTrapezoid.SecondaryBaseOffset;
            // The point sits on the edge opposite the primary base: the box top unless the primary
            // base is Top. Example: box X 10 and offset 30 give x 40.
            double yControlPoint = (shapeTrapezoid.PrimaryBasePosition != PrimaryBasePosition.Top) ? box.Y : box.Bottom;

            return new PointF((float)xControlPoint, (float)yControlPoint);
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // Only frame corner points count as normalizable, and ConstrainCurrentControlPoint
            // then applies the corner constraint to them.
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            // First of all, perform the base task.
            ShapeTrapezoid shapeTrapezoid = shape as ShapeTrapezoid;
            // The box is captured before the base resize so the flip is judged against the
            // original size.
            RectangleF rcBoxOriginal = shapeTrapezoid.Box;
            base.MoveFrameControlPointTo(shape, type, x, y);

            // Second get the flip parameters.
            FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize(rcBoxOriginal, type, x, y);

            // Then flip the shape if neccessary.
            shapeTrapezoid.FlipShape(flipResult);
        }

        private void GetData(ShapeTrapezoid shape, float x, float y, 
            out PrimaryBasePosition primaryBasePosition, out double secondaryBaseOffset)
        {
            primaryBasePosition = PrimaryBasePosition.Top;
            secondaryBaseOffset = 0;

            if (shape != null)
            {
                RectangleF shapeBox = shape.Box;

                // A zero-width box, or no shape at all, leaves the offset at 0.
                if (shapeBox.Width > 0)
                {
                    // Example: box X 10 and width 100 with a drag to x 80 give 70, which clamps to
                    // 50; a drag left of the box clamps to 0.
                    secondaryBaseOffset = x - shapeBox.X;
                    UtilValueRange.ClampDouble(ref secondaryBaseOffset, 0, shapeBox.Width / 2);
                }

                primaryBasePosition = shape.PrimaryBasePosition;
            }
        }
    }
}
