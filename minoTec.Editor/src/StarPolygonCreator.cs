/*
 * Builds a star polygon while the user drags out a rectangle, choosing one of seven point-count
 * variants from the type given at construction. CheckShapeObject creates the shape only when none
 * exists yet. UpdateShapeData then pushes the base creator's current drag bounds into it. If the
 * mouse never moved, CheckShapeSize gives the shape a fixed 120 by 90 extent anchored at the base
 * creator's image origin, so a plain click still yields a visible star.
 */
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    /// <summary>
    /// This class is responsible for creating a star polygon shape by user.
    /// </summary>
    internal class StarPolygonCreator : RectangleCreator
    {
        /// <summary>
        /// The type of a star polygon shape to be created.
        /// </summary>
        private ShapeType _shapeType;

        public StarPolygonCreator(ShapeType typeCreate)
        {
            _shapeType = typeCreate;
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                // Each star type maps to its own shape class; only these seven types create a
                // shape here.
                switch (_shapeType)
                {
                    case ShapeType.Star8:
                        _shape = new ShapeStar8Polygon();
                        break;
                    case ShapeType.Star10:
                        _shape = new ShapeStar10Polygon();
                        break;
                    case ShapeType.Star12:
                        _shape = new ShapeStar12Polygon();
                        break;
                    case ShapeType.Star24:
                        _shape = new ShapeStar24Polygon();
                        break;
                    case ShapeType.Star32:
                        _shape = new ShapeStar32Polygon();
                        break;
                    case ShapeType.Star48:
                        _shape = new ShapeStar48Polygon();
                        break;
                    case ShapeType.Star64:
                        _shape = new ShapeStar64Polygon();
                        break;
                }
                // Runs once for each new shape, after the concrete class is chosen, so the
                // defaults land on the star just created.
                SetDefaultSettingsForShape();
            }
        }

        /// <summary>
        /// The star is handled through ShapeRegularPolygon here, and its bounds come straight from
        /// the drag edges kept by the base creator.
        /// </summary>
        protected override void UpdateShapeData()
        {
            (_shape as ShapeRegularPolygon).SetData(_left, _top, _right, _bottom);
        }

        protected override void CheckShapeSize()
        {
            // Only a click without a drag gets the default size; a dragged shape keeps the bounds
            // set in UpdateShapeData.
            if (_shape != null && !_mouseMoved)
            {
                // Here it creates a 120x90 pt star polygon object. 
                RectangleF extent = new RectangleF(_xImageOrg, _yImageOrg, 120, 90);
                _shape.Extent = extent;
            }
        }
    }
}
