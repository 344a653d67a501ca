/*
 * Edits a selected star polygon through one extra control point that sets the minor radius as a
 * fraction of the distance from the star center up to the top of its box. The two frame methods
 * convert the body box to view space, and the transformed variant also makes it relative to the
 * view-space center. ConstructMinorRadiusControlPoint places the point and CalcMinorRadius reads a
 * drag back, and the two are inverses along the vertical line through the center. A drag either
 * writes the radius into a given shape or sends it to the edit notifier as a modify request.
 */
using System;
using System.Drawing;

using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
    /// <summary>
    /// Editor for star polygon shapes.
    /// </summary>
    internal class StarPolygonEditor : RectangleEditor
    {
        /// <summary>
        /// The type of a shape that this editor deals with.
        /// </summary>
        private ShapeType _shapeType;

        //*********************************************************************************
        // Public Methods
        //*********************************************************************************

        public StarPolygonEditor(ShapeType shapeType)
        {
            _shapeType = shapeType;
        }

        //*********************************************************************************
        // Protected Methods
        //*********************************************************************************

        protected override void DrawFrame(Graphics g)
        {
            // The frame is drawn only when the base editor has boundary support turned on.
            if (_supportBoundary)
            {
                // Convert the bounding box from Image space to Screen space.
                RectangleF boundingBox = GetBodyBox();
                boundingBox = CoordConverterHelper.Image2View(_imageSpaceConverter, boundingBox);

                // Then draw it.
                _selectedShapeDrawer.DrawFrame(g, boundingBox);
            }
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (_supportBoundary)
            {
                // Convert the bounding box from Image space to Screen space.
                RectangleF bodyRect = GetBodyBox();
                bodyRect = CoordConverterHelper.Image2View(_imageSpaceConverter, bodyRect);

                // Get the center point of the shape.
                PointF centerPoint = _shape.Center;
                centerPoint = CoordConverterHelper.Image2View(_imageSpaceConverter, centerPoint);

                // The center is converted to view space first so that both rectangle and point are
                // in the same space before relating them.
                UtilGraphic.RelateToPoint(ref bodyRect, centerPoint); // Prepare for transformation.
                _selectedShapeDrawer.DrawFrame(g, bodyRect);
            }
        }

        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                ControlPointType.MinorRadius);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(
                g,
                _controlPointManager,
                _imageSpaceConverter,
                _selectedShapeDrawer,
                _shape.Center,
                ControlPointType.MinorRadius);
        }

        protected override void SetCustomControlPoints()
        {
            // Every star type gets the same single minor-radius point; any other type adds no
            // custom point.
            switch (_shapeType)
            {
                case ShapeType.Star8:
                case ShapeType.Star10:
                case ShapeType.Star12:
                case ShapeType.Star24:
                case ShapeType.Star32:
                case ShapeType.Star48:
                case ShapeType.Star64:
                    PointF minorRadiusControlPoint = ConstructMinorRadiusControlPoint();
                    _controlPointManager.AddControlPoint(
                        ControlPointType.MinorRadius,
                        minorRadiusControlPoint);
                    break;
            }
        }

        /// <summary>
        /// This overload writes the radius into the passed shape directly, unlike the overload
        /// below, which only asks the notifier to modify _shape.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeStarPolygon shapeStarPolygon = shape as ShapeStarPolygon;

            if (ptControl.Type == ControlPointType.MinorRadius)
            {
                shapeStarPolygon.MinorRadius
                    = CalcMinorRadius(shapeStarPolygon, ptControl, x, y);
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeStarPolygon shapeStarPolygon = _shape as ShapeStarPolygon;

            if (ptControl.Type == ControlPointType.MinorRadius)
            {
                // Calculate the new minor radius.
                double minorRadius = CalcMinorRadius(shapeStarPolygon, ptControl, x, y);

                // Modify the minor radius through the edit notifier.
                ShapeDataItem itemNew = new ShapeDataItem(ShapePropertyType.MinorRadius, minorRadius);
                // The shape is not changed here; the request goes to whoever listens on the
                // notifier.
                _editNotifier.FireEvent_AskToModifyShape(_shape, itemNew);
            }
        }

        protected virtual PointF ConstructMinorRadiusControlPoint()
        {
            ShapeStarPolygon shapeStarPoly = _shape as ShapeStarPolygon;

            RectangleF box = shapeStarPoly.Box;
            PointF center = shapeStarPoly.StarCenter;

            float xControlPoint = center.X;
            // Example: center Y 100, box top 40 and MinorRadius 0.5 give y = 100 - 60 * 0.5 = 70,
            // halfway up; radius 0 puts the point on the center and 1 on the box top.
            float yControlPoint = (float)(center.Y - (center.Y - box.Top) * shapeStarPoly.MinorRadius);

            return new PointF(xControlPoint, yControlPoint);
        }

        protected double CalcMinorRadius(ShapeStarPolygon objShape, ControlPoint ptControl, float x, float y)
        {
            RectangleF box = objShape.Box;
            PointF center = objShape.StarCenter;

            // Inverse of the placement: with center Y 100 and box Y 40, a drag to y 70 gives (100
            // - 70) / 60 = 0.5. A zero-height box yields 0, and drags below the center go negative
            // and become 0 next. There is no upper bound, so y 10 gives 1.5.
            double minorRadius = (box.Height > 0) ? (center.Y - y) / (center.Y - box.Y) : 0;
            if (minorRadius <= 0) minorRadius = 0; // Here I set the minimum value is 0. 

            return minorRadius;
        }
    }
}
