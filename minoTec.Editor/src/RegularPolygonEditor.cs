/*
 * Edits a selected regular polygon: it draws its frame, adds and moves an extra handle that sets
 * the horizontal start position, and flips triangles and pentagons when a frame resize crosses
 * over. Handle positions are computed in image space from the shape box and XStartPosition, and
 * CalcXStartPosition turns a dragged x back into that fraction. A handle drag either writes
 * straight into a given shape or, when no shape is given, sends the change through _editNotifier
 * as a ShapeDataItem.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class RegularPolygonEditor : RectangleEditor
    {
        public RegularPolygonEditor(ShapeType shapeType)
        {
            _shapeType = shapeType;
        }

        protected override void DrawFrame(Graphics g)
        {
            // No frame is drawn when the editor does not support a boundary.
            if (false == _supportBoundary)
            {
                return;
            }

            // Calc current body box
            RectangleF box = GetBodyBox();
            // The body box is kept in image coordinates, so it is converted to view space before
            // drawing.
            box = CoordConverterHelper.Image2View(_imageSpaceConverter, box);

            _selectedShapeDrawer.DrawFrame(g, box);
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            if (false == _supportBoundary)
            {
                return;
            }

            // Calc current body box
            RectangleF box = GetBodyBox();
            box = CoordConverterHelper.Image2View(_imageSpaceConverter, box);

            // Relate with center
            PointF ptCenter = _shape.Center;
            ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);

            UtilGraphic.RelateToPoint(ref box, ptCenter);

            _selectedShapeDrawer.DrawFrame(g, box);
        }

        public override void DrawControlPoints(Graphics g)
        {
            // Only handles of type XStartPosition are drawn by this call.
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, ControlPointType.XStartPosition);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                _selectedShapeDrawer, _shape.Center, ControlPointType.XStartPosition);
        }

        protected override void SetCustomControlPoints()
        {
            // Control points for Triangle
            switch (_shapeType)
            {
                case ShapeType.Triangle:
                case ShapeType.Hexagon:
                case ShapeType.Octagon:
                    // START - XStartPosition control point
                    {
                        PointF ptControl = ConstructXStartPositionControlPoint();
                        _controlPointManager.AddControlPoint(ControlPointType.XStartPosition,
                            ptControl);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the value directly to the given shape instead of raising an edit request.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeRegularPolygon poly = shape as ShapeRegularPolygon;
            switch (ptControl.Type)
            {
                case ControlPointType.XStartPosition:
                    poly.XStartPosition = CalcXStartPosition(poly, ptControl, x, y);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Does not change _shape itself; it sends the new XStartPosition to _editNotifier as a
        /// modify request.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeRegularPolygon objShape = _shape as ShapeRegularPolygon;
            switch (ptControl.Type)
            {
                case ControlPointType.XStartPosition:
                {
                    double val = CalcXStartPosition(objShape, ptControl, x, y);
                    ShapeDataItem item = new ShapeDataItem(ShapePropertyType.XStartPosition, val);
                    _editNotifier.FireEvent_AskToModifyShape(_shape, item);
                }
                break;

                default:
                    break;
            }
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            if (null == shape)
            {
                return;
            }

            // The box is read before the base resize runs, because flip detection compares the new
            // pointer position against the pre-resize box.
            RectangleF boxOld = shape.BodyBox;
            base.MoveFrameControlPointTo(shape, type, x, y);

            switch (shape.Type)
            {
                case (int)ShapeType.Triangle:
                    {
                        ShapeTriangle objTriangle = shape as ShapeTriangle;
                        // Triangles and pentagons are mirrored when the resize moves an edge past
                        // its opposite edge; other polygons are only resized.
                        FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(boxOld, type, x, y);
                        objTriangle.FlipShape(flip);
                        break;
                    }

                case (int)ShapeType.Pentagon:
                    {
                        ShapePentagon objPentagon = shape as ShapePentagon;
                        FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(boxOld, type, x, y);
                        objPentagon.FlipShape(flip);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Places the handle at the fraction XStartPosition across the box: left 10, width 100 and
        /// a fraction of 0.5 give x = 60.
        /// </summary>
        protected virtual PointF ConstructXStartPositionControlPoint()
        {
            ShapeRegularPolygon poly = _shape as ShapeRegularPolygon;
            RectangleF rt = poly.Box;

            float x = (float)(rt.Left + rt.Width * poly.XStartPosition);
            // A downward triangle gets the handle on the bottom edge; every other case uses the
            // top edge.
            float y = (_shapeType == ShapeType.Triangle && (_shape as ShapeTriangle).Direction == VerticalDirection.Down) ?
                    rt.Bottom : rt.Top;

            return new PointF(x, y);
        }

        /// <summary>Calculates XStartPosition using control.
        /// </summary>
        protected double CalcXStartPosition(ShapeRegularPolygon objShape, ControlPoint ptControl, float x, float y)
        {
            // Inverse of ConstructXStartPositionControlPoint: x = 60 with box X = 10 and width 100
            // gives 0.5. Points outside the box give values below 0 or above 1, because the result
            // is not clamped here.
            RectangleF rt = objShape.Box;
            if (rt.Width <= 0)
            {
                return rt.X;
            }
            else
            {
                return (x - rt.X) / (double)rt.Width;
            }
        }

        private ShapeType _shapeType;
    }
}
