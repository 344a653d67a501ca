/*
 * Creates a single block arrow while the user drags out a box. The shape is built lazily with the
 * preset direction. Each update copies the four drag coordinates into the shape and sets its
 * direction from the preset one flipped by the box orientation.
 */
using minoTec.Interface;
using minoTec.Document;
using minoTec.Render;
using minoTec.Utility;

using System.Diagnostics.CodeAnalysis;

namespace minoTec.Editor
{
    internal class BlockArrowCreator : RectangleCreator
    {
        /// <summary>
        /// The preset direction; it is never overwritten, so repeated updates flip from the same
        /// base value instead of piling up flips.
        /// </summary>
        protected ArrowDirection _direction;

        public BlockArrowCreator()
        {
        }

        public BlockArrowCreator(ArrowDirection direction)
        {
            _direction = direction;
        }

        protected override void UpdateShapeData()
        {
            ShapeBlockArrow objShape = (ShapeBlockArrow)_shape;
            objShape.SetData(_left, _top, _right, _bottom);

            ShapeBlockArrow arr = objShape;
            // The flip is derived from the raw coordinates, so the stored arrow direction depends
            // on the order of left/right and top/bottom.
            FlipResult flip = UtilFlip.DetermineFlipResultForBox(_left, _top, _right, _bottom);
            arr.Direction = UtilFlip.FlipArrow(_direction, flip);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeBlockArrow(_direction);
                SetDefaultSettingsForShape();
            }
        }
    }
}
