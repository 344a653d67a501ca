/*
 * Builds one of five regular polygon shapes by mouse drag, chosen by the ShapeType given to the
 * constructor. The shape object is created lazily, once, in CheckShapeObject, and UpdateShapeData
 * then copies the drag rectangle into it on each update. The vertical drag direction picks which
 * way triangles and pentagons point. A click with no drag gets a fixed default size anchored at
 * the click point.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    internal class RegularPolygonCreator : RectangleCreator
    {
        public RegularPolygonCreator(ShapeType typeCreate)
        {
            // Kept for the creator's lifetime; it decides both which shape class is made and which
            // direction rules apply.
            _shapeType = typeCreate;
        }

        protected override void CheckShapeObject()
        {
            // Creates the shape only on the first call, so later calls during the same drag reuse
            // the same object and its default settings.
            if (null == _shape)
            {
                switch (_shapeType)
                {
                    case ShapeType.Triangle:
                        _shape = new ShapeTriangle();
                        break;

                    case ShapeType.Diamond:
                        _shape = new ShapeDiamond();
                        break;

                    case ShapeType.Pentagon:
                        _shape = new ShapePentagon();
                        break;

                    case ShapeType.Hexagon:
                        _shape = new ShapeHexagon();
                        break;

                    case ShapeType.Octagon:
                        _shape = new ShapeOctagon();
                        break;

                    default:
                        break;
                }

                SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// Runs with the current drag corners, which may be reversed when the user drags up or
        /// left, so the direction is read from their order before anything depends on it.
        /// </summary>
        protected override void UpdateShapeData()
        {
            ((ShapeRegularPolygon)_shape).SetData(_left, _top, _right, _bottom);
            switch (_shapeType)
            {
                case ShapeType.Triangle:
                    ShapeTriangle ts = _shape as ShapeTriangle;
                    // A drag that ends above its start (for example top 100, bottom 40) makes the
                    // triangle point Down; a drag that ends at or below its start makes it point
                    // Up.
                    ts.Direction = _bottom < _top ? VerticalDirection.Down : VerticalDirection.Up;

                    if (_right >= _left)
                    {
                        ts.XStartPosition = 0.5;
                    }
                    else
                    {
                        ts.XStartPosition = 0.5;
                    }

                    break;
                case ShapeType.Pentagon:
                    ShapePentagon pent = _shape as ShapePentagon;
                    // Pentagons follow the same rule; the other polygon types have no direction
                    // and keep only the box data.
                    pent.Direction = _bottom < _top ? VerticalDirection.Down : VerticalDirection.Up;
                    break;

                default:
                    break;
            }
        }

        protected override void CheckShapeSize()
        {
            // Only a plain click is resized here; a dragged shape already has the size the user
            // drew.
            if (_shape == null || _mouseMoved)
            {
                return;
            }

            // Set shape size with default with if not moved
            RectangleF rect = new RectangleF(_xImageOrg, _yImageOrg, 120f, 90f);
            _shape.Extent = rect;
        }

        private ShapeType _shapeType;
    }
}
