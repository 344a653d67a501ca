/*
 * Covers creating and editing double-headed block arrows. The creator defaults to a left-right
 * arrow and copies the drag box into the shape without flipping its direction. The editor reuses
 * the single-arrow shoulder handle but maps it with its own formulas, one set for up-down arrows
 * and one for all other directions. Construct and Calc are inverses of each other, so a handle
 * placed from the shape's widths reads back the same widths.
 */
using System.Drawing;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Diagnostics.CodeAnalysis;

namespace minoTec.Editor
{
    internal class BlockArrowDoubleCreator : BlockArrowCreator
    {
        public BlockArrowDoubleCreator()
        {
            // The parameterless constructor sets left-right as the default; the other constructor
            // takes the direction given.
            _direction = ArrowDirection.LeftRight;
        }

        public BlockArrowDoubleCreator(ArrowDirection direction) : base(direction)
        {
        }

        protected override void UpdateShapeData()
        {
            ShapeBlockArrowDouble obj = (ShapeBlockArrowDouble)_shape;
            // Unlike the single-arrow creator, no flip is applied to the direction here.
            obj.SetData(_left, _top, _right, _bottom);
        }

        protected override void CheckShapeObject()
        {
            if (_shape == null)
            {
                _shape = new ShapeBlockArrowDouble(_direction);
                SetDefaultSettingsForShape();
            }
        }
    }

    internal class BlockArrowDoubleEditor : BlockArrowEditor
    {
        public BlockArrowDoubleEditor()
        {
            _supportBoundary = true;
        }

        protected override RectangleF GetBodyBox()
        {
            ShapeBlockArrowDouble obj = (ShapeBlockArrowDouble)_shape;
            return obj.Box;
        }

        protected override PointF ConstructShoulderControlPoint()
        {
            ShapeBlockArrowDouble objShape = _shape as ShapeBlockArrowDouble;
            ArrowDirection direction = objShape.Direction;
            // Only UpDown is handled separately; every other direction uses the left-right layout.
            if (direction == ArrowDirection.UpDown)
            {
                return ConstructShoulderControlPointUpDown();
            }
            else
            {
                return ConstructShoulderControlPointLeftRight();
            }
        }

        protected override void CalcArrowShoulder(RectangleF r, PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            ShapeBlockArrowDouble objShape = _shape as ShapeBlockArrowDouble;
            ArrowDirection direction = objShape.Direction;
            if (direction == ArrowDirection.UpDown)
            {
                CalcArrowShoulderUpDown(r, ptShoulder, out baseWidth, out headWidth);
            }
            else
            {
                CalcArrowShoulderLeftRight(r, ptShoulder, out baseWidth, out headWidth);
            }
        }

        #region BlockArrowDouble Special
        private PointF ConstructShoulderControlPointLeftRight()
        {
            ShapeBlockArrowDouble objShape = _shape as ShapeBlockArrowDouble;

            RectangleF r = objShape.Box;

            // Example: a box 200 wide and 100 high with HeadWidth 0.2 and BaseWidth 0.5 puts the
            // shoulder 160 from the left and 25 from the top.
            float xShoulder = (float)(r.Left + (r.Width) * (1 - objShape.HeadWidth));
            float yShoulder = (float)(r.Top + (r.Height) * (1 - objShape.BaseWidth) / 2);
            PointF ptCtrl = new PointF(xShoulder, yShoulder);

            return ptCtrl;
        }

        private PointF ConstructShoulderControlPointUpDown()
        {
            ShapeBlockArrowDouble objShape = _shape as ShapeBlockArrowDouble;

            RectangleF r = objShape.Box;

            float xShoulder = (float)(r.Left + (r.Width) * (1 - objShape.BaseWidth) / 2);
            float yShoulder = (float)(r.Top + (r.Height) * (objShape.HeadWidth));
            PointF ptCtrl = new PointF(xShoulder, yShoulder);

            return ptCtrl;
        }

        private void CalcArrowShoulderLeftRight(RectangleF r,
            PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            baseWidth = 0;
            headWidth = 0;
            
            if (r.Width > 0)
            {
                // Inverse of the left-right construction: a shoulder 160 into a 200-wide box gives
                // head 0.2, and 25 into a 100-high box gives base 0.5.
                headWidth = 1 - (ptShoulder.X - r.Left) / r.Width;
            }
            else
            {
                // A zero-width box falls back to half the width for the head.
                headWidth = 0.5f;
            }
            // The head is capped at 0.5, which keeps the shoulder from passing the box's
            // horizontal midpoint.
            ConstrainValue(ref headWidth, 0, 0.5f);

            if (r.Height > 0)
            {
                baseWidth = 1 - (ptShoulder.Y - r.Top) / r.Height * 2;
            }
            else
            {
                baseWidth = 1;
            }
            ConstrainValue(ref baseWidth, 0, 1);
        }

        private void CalcArrowShoulderUpDown(RectangleF r,
            PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            baseWidth = 0;
            headWidth = 0;

            if (r.Height > 0)
            {
                // Head width grows as the shoulder moves down from the top, capped at 0.5 so the
                // handle stays in the upper half.
                headWidth = (ptShoulder.Y - r.Top) / r.Height;
            }
            else
            {
                headWidth = 0.5f;
            }
            ConstrainValue(ref headWidth, 0, 0.5f);

            if (r.Width > 0)
            {
                baseWidth = 1 - (ptShoulder.X - r.Left) / r.Width * 2;
            }
            else
            {
                baseWidth = 1;
            }
            ConstrainValue(ref baseWidth, 0, 1);
        }
        #endregion BlockArrowDouble Special
    }
}
