/*
 * Edits a selected T shape through two extra control points: a thickness point and a base point
 * whose x sets the T position. Both are placed from the shape's box, thickness, physical T
 * position and primary base edge. The Calc methods turn a dragged x back into a thickness or a T
 * position ratio, clamped to the body box. A drag either updates a given shape directly or, for
 * _shape, bundles thickness and T position into one modify request to the edit notifier. A corner
 * resize may also flip the shape, judged against the body box from before the resize.
 */
using System;
using System.Drawing;
using minoTec.Render;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Editor
{
    /// <summary>
    /// Editor for 'T' shapes.
    /// </summary>
    internal class TShapeEditor : ShapeEditor
    {
        //*********************************************************************************
        // Public Methods
        //*********************************************************************************

        public TShapeEditor()
        {
            // Marks this editor as having a boundary box, which the base editor takes from
            // GetBodyBox.
            _supportBoundary = true;
        }

        //*********************************************************************************
        // Protected Methods
        //*********************************************************************************

        protected override RectangleF GetBodyBox()
        {
            return (_shape as ShapeT).BodyBox;
        }

        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                ControlPointType.TShapeThicknessPoint);
            EditorHelper.DrawControlPoints(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                ControlPointType.TShapeBasePoint);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                _shape.Center,
                ControlPointType.TShapeThicknessPoint);
            EditorHelper.DrawControlPointsWithTransformation(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                _shape.Center,
                ControlPointType.TShapeBasePoint);
        }

        protected override void SetCustomControlPoints()
        {
            PointF thicknessControlPoint = ConstructThicknessControlPoint();
            _controlPointManager.AddControlPoint(
                ControlPointType.TShapeThicknessPoint,
                thicknessControlPoint);

            // The same local now holds the base point, added under its own control point type.
            thicknessControlPoint = ConstructBaseControlPoint();
            _controlPointManager.AddControlPoint(
                ControlPointType.TShapeBasePoint,
                thicknessControlPoint);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeT shapeT = shape as ShapeT;
            // Control point types other than these two leave the shape unchanged.
            switch (ptControl.Type)
            {
                case ControlPointType.TShapeThicknessPoint:
                    MoveThicknessPointTo(shapeT, x, y);
                    break;
                case ControlPointType.TShapeBasePoint:
                    MoveTPointTo(shapeT, x, y);
                    break;
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeT shapeT = _shape as ShapeT;
            TShapeData data = null;
            
            // If _shape is not a ShapeT, no request is sent.
            if( shapeT != null )
            {
                switch(ptControl.Type)
                {
                    case ControlPointType.TShapeThicknessPoint:
                    {
                        double thickness = CalcThickness(shapeT, x, y);
                        // Only the thickness is new; the current TPosition is passed along
                        // unchanged because the request always carries both values.
                        double tPosition = shapeT.TPosition;
                        data = new TShapeData(thickness, tPosition);
                        break;
                    }
                    case ControlPointType.TShapeBasePoint: 
                    {
                        double thickness = shapeT.Thickness;
                        // The reverse case: the thickness is kept and only the T position is
                        // recomputed from the drag.
                        double tPosition = CalcTPosition(shapeT, x, y);
                        data = new TShapeData(thickness, tPosition);
                        break;
                    }
                }

                // Any other control point type leaves data null, so nothing is fired.
                if (data != null)
                {
                    ShapeDataItem itemNew = new ShapeDataItem(ShapePropertyType.TShape, data);
                    _editNotifier.FireEvent_AskToModifyShape(_shape, itemNew);
                }
            }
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
            ShapeT shapeT = shape as ShapeT;
            // The box is captured before the base resize so the flip is judged against the
            // original box; read afterwards, it would already hold the new size.
            RectangleF rcBoxOriginal = shapeT.BodyBox;
            base.MoveFrameControlPointTo(shape, type, x, y);

            // Second get the flip parameters.
            FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize(rcBoxOriginal, type, x, y);

            // Then flip the shape if neccessary.
            shapeT.FlipShape(flipResult);
        }

        //*********************************************************************************
        // Private Methods
        //*********************************************************************************

        private PointF ConstructThicknessControlPoint()
        {
            ShapeT shapeT = _shape as ShapeT;
            RectangleF box = shapeT.Box;

            double thickness = shapeT.ActualThickness;
            double halfThickness = thickness / 2.0;

            // PhysicalTPosition is used as a distance from the box's left edge, in box units, not
            // as a ratio.
            double tPosition = shapeT.PhysicalTPosition; // TPosition after excluding offset.

            // Compute the position of the control point.
            double xControlPoint = box.Left + tPosition - halfThickness;
            // Example: box left 10, physical T position 50 and thickness 20 put x at 10 + 50 - 10
            // = 50, half a thickness left of the T position. The y sits one thickness in from the
            // primary base edge: top + thickness when the base is Top, otherwise bottom -
            // thickness.
            double yControlPoint = (shapeT.PrimaryBasePosition != PrimaryBasePosition.Top) ?
                box.Bottom - thickness : box.Top + thickness;

            // Also need to make sure the control point is in the shape box.
            UtilValueRange.ClampDouble(ref xControlPoint, box.Left, box.Right);
            // Clamping keeps the point inside the box even when the thickness is larger than the
            // box height.
            UtilValueRange.ClampDouble(ref yControlPoint, box.Top, box.Bottom);

            return new PointF((float)xControlPoint, (float)yControlPoint);
        }

        private PointF ConstructBaseControlPoint()
        {
            ShapeT shapeT = _shape as ShapeT;
            RectangleF box = shapeT.Box;

            double tPosition = shapeT.PhysicalTPosition; // TPosition after excluding offset.

            // Compute the position of the control point.
            double xControlPoint = box.X + tPosition;
            // The base point sits on the primary base edge itself, so y needs no clamping.
            double yControlPoint = (shapeT.PrimaryBasePosition != PrimaryBasePosition.Top) ? box.Bottom : box.Top;

            // Also need to make sure the control point is in the shape box.
            UtilValueRange.ClampDouble(ref xControlPoint, box.Left, box.Right);

            return new PointF((float)xControlPoint, (float)yControlPoint);
        }

        private void MoveThicknessPointTo(ShapeT shape, float x, float y)
        {
            // A zero-width body box leaves the thickness as it is.
            if (shape != null && (shape.BodyBox.Width > 0))
                shape.Thickness = CalcThickness(shape, x, y);
        }

        private double CalcThickness(ShapeT shape, float x, float y)
        {
            if (shape == null)
                return 0;

            RectangleF box = shape.BodyBox;
            if (box.Width <= 0)
                return 0;

            double tPosition = shape.PhysicalTPosition;
            // Inverse of the thickness point's x: twice the distance from the drag x back to the T
            // position. Example: left 10, T position 50 and x 40 give (60 - 40) * 2 = 40. Drags
            // right of the T position go negative and clamp to 0, and the top limit is the body
            // box's shorter side.
            double thickness = (box.Left + tPosition - x) * 2d;
            double minThickness = 0;
            double maxThickness = Math.Min(box.Width, box.Height);
            UtilValueRange.ClampDouble(ref thickness, minThickness, maxThickness);
            return thickness;
        }

        private void MoveTPointTo(ShapeT shape, float x, float y)
        {
            if (shape != null && (shape.BodyBox.Width > 0))
                shape.TPosition = CalcTPosition(shape, x, y);
        }

        private double CalcTPosition(ShapeT shape, float x, float y)
        {
            // Returns 0.5 when there is no shape or the body box has zero width, which also avoids
            // dividing by zero below.
            if (shape == null)
                return 0.5;

            RectangleF box = shape.BodyBox;
            if (box.Width <= 0)
                return 0.5;

            double basePosition = x - box.Left;
            double halfThickness = shape.Thickness / 2;
            double minBasePosition = halfThickness;
            double maxBasePosition = box.Width - halfThickness;
            // Keeps the position at least half a thickness from either side. Example: width 100
            // and thickness 20 clamp an offset of 5 to 10 and an offset of 95 to 90.
            UtilValueRange.ClampDouble(ref basePosition, minBasePosition, maxBasePosition);
            // Returns a ratio of the width, for example 10 / 100 = 0.1, unlike the physical
            // position used to place the points.
            return basePosition / box.Width;
        }
    }
}
