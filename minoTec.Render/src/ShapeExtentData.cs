/*
 * Pairs a shape with its rotated actual extents and provides two comparers that order such pairs
 * by the left or top edge of that box.
 */
using System.Drawing;
using minoTec.Interface;

namespace minoTec.Render
{
    public class ShapeExtentData
    {
        /// <summary>
        /// Snapshot taken once in the constructor; it does not follow later moves of the shape.
        /// </summary>
        private RectangleF _rBox;
        private IShape _shape;

        public IShape Shape
        {
            get { return _shape; }
        }

        public RectangleF BodyBox
        {
            get { return _rBox; }
        }

        public ShapeExtentData(IShape shape)
        {
            _shape = shape;

            if (_shape != null)
            {
                // With a null shape the box stays at the default empty rectangle.
                _rBox = ShapeHelper.GetShapeActualExtentsInRotation(shape);
            }
        }

        /// <summary>
        /// Matches the Comparison&lt;ShapeExtentData&gt; delegate, so it can be passed to
        /// List.Sort. Nulls sort first, and equal left edges compare as 0.
        /// </summary>
        public static int CompareShapeHorizontalPostion(
            ShapeExtentData obj0, ShapeExtentData obj1)
        {
            if (obj0 == null)
            {
                if (obj1 == null)
                {
                    return 0;
                }

                return -1;
            }

            if (obj1 == null)
            {
                return 1;
            }

            if (obj0.BodyBox.X < obj1.BodyBox.X)
            {
                return -1;
            }
            else if (obj0.BodyBox.X == obj1.BodyBox.X)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Same ordering rules as the horizontal comparer, applied to the top edge.
        /// </summary>
        public static int CompareShapeVerticalPostion(
            ShapeExtentData obj0, ShapeExtentData obj1)
        {
            if (obj0 == null)
            {
                if (obj1 == null)
                {
                    return 0;
                }

                return -1;
            }

            if (obj1 == null)
            {
                return 1;
            }

            if (obj0.BodyBox.Y < obj1.BodyBox.Y)
            {
                return -1;
            }
            else if (obj0.BodyBox.Y == obj1.BodyBox.Y)
            {
                return 0;
            }

            return 1;
        }
    }
}
