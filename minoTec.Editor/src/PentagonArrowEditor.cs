/*
 * Edits a pentagon arrow through one shoulder control point whose position stands for the head
 * width, a fraction of the box width for left and right arrows or of its height for up and down
 * arrows. The construct methods turn the fraction into a point on the box for the arrow's
 * direction, and the CalcArrowShoulder methods turn a dragged point back into a fraction. A drag
 * either sets the head width on the given shape or sends it as an ArrowHead modify request through
 * the edit notifier.
 */
using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// PentagonArrowEditor.
	/// </summary>
	internal class PentagonArrowEditor : BlockArrowEditor
	{
        public PentagonArrowEditor()
        {
            _supportBoundary = true;
        }
        /// <summary>
        /// Chooses the point builder by direction; any direction other than Left, Up or Down is
        /// treated as Right.
        /// </summary>
        protected override PointF ConstructShoulderControlPoint()
        {
            PointF ptShoulder;
            ArrowDirection direction = (_shape as ShapePentagonArrow).Direction;
            switch (direction)
            {
                case ArrowDirection.Left:
                    ptShoulder = ConstructShoulderControlPointLeft();
                    break;
                case ArrowDirection.Up:
                    ptShoulder = ConstructShoulderControlPointUp();
                    break;
                case ArrowDirection.Down:
                    ptShoulder = ConstructShoulderControlPointDown();
                    break;
                default:
                    ptShoulder = ConstructShoulderControlPointRight();
                    break;
            }
            return ptShoulder;
        }

        /// <summary>
        /// Sets the head width derived from the dragged point straight on the given shape.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
			ShapePentagonArrow thisShape = shape as ShapePentagonArrow;
			{
				if(ptControl.Type == ControlPointType.ArrowShoulder)
				{
					float headWidth;
					GetHeadWidth(thisShape, ptControl, x,y, out headWidth);
					thisShape.HeadWidth = headWidth;
				}
			}
		}

		/// <summary>
		/// Sends the derived head width, widened to double, as an ArrowHead data item in a modify
		/// request instead of setting it.
		/// </summary>
		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			ShapePentagonArrow shape = _shape as ShapePentagonArrow;
			float headWidth;

			if (ptControl.Type == ControlPointType.ArrowShoulder)
			{
				GetHeadWidth(shape, ptControl, x,y, out headWidth);

                double dHeadWidth = headWidth;
                ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.ArrowHead, dHeadWidth);
                _editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
			}
		}

        /// <summary>
        /// The shoulder sits on the top edge, head width times the box width in from the right
        /// edge; e.g. left 0, width 200, head width 0.25 gives x 150.
        /// </summary>
        private PointF ConstructShoulderControlPointRight()
        {
            ShapePentagonArrow shape = _shape as ShapePentagonArrow;
            RectangleF r = shape.Box;

            float x = (float)(r.Left + r.Width * (1 - shape.HeadWidth));
            float y = r.Top;

            return new PointF(x, y);
        }

        /// <summary>
        /// Mirror of the right case measured from the right edge: the same box and 0.25 give x 200
        /// - 150 = 50.
        /// </summary>
        private PointF ConstructShoulderControlPointLeft()
        {
            ShapePentagonArrow shape = _shape as ShapePentagonArrow;
            RectangleF r = shape.Box;

            float x = (float)(r.Right - r.Width * (1 - shape.HeadWidth));
            float y = r.Top;

            return new PointF(x, y);
        }

        /// <summary>
        /// On the left edge, head width times the height down from the top; e.g. top 0, height 80,
        /// head width 0.5 gives y 40.
        /// </summary>
        private PointF ConstructShoulderControlPointUp()
        {
            ShapePentagonArrow shape = _shape as ShapePentagonArrow;
            RectangleF r = shape.Box;

            double h = r.Height * shape.HeadWidth;
            float x = r.Left;
            float y = (float)(r.Top + h);

            return new PointF(x, y);
        }

        /// <summary>
        /// On the left edge, head width times the height up from the bottom; e.g. bottom 80, height
        /// 80, head width 0.25 gives y 60.
        /// </summary>
        private PointF ConstructShoulderControlPointDown()
        {
            ShapePentagonArrow shape = _shape as ShapePentagonArrow;
            RectangleF r = shape.Box;

            double h = r.Height * shape.HeadWidth;
            float x = r.Left;
            float y = (float)(r.Bottom - h);

            return new PointF(x, y);
        }

        private void GetHeadWidth(ShapeBlockArrow objShape, ControlPoint ptControl, float x, float y, out float headWidth)
        {
            RectangleF r = objShape.Box;
            PointF ptShoulder = new PointF(x, y);

            CalcArrowShoulder(r, ptShoulder, out headWidth);
        }

        /// <summary>
        /// The direction is read from the editor's current shape, and every branch passes the
        /// fraction through ConstrainValue.
        /// </summary>
        protected virtual void CalcArrowShoulder(RectangleF r, PointF ptShoulder, out float headWidth)
        {
            ArrowDirection direction = (_shape as ShapePentagonArrow).Direction;
            switch (direction)
            {
                case ArrowDirection.Left:
                    CalcArrowShoulderLeft(r, ptShoulder, out headWidth);
                    break;
                case ArrowDirection.Up:
                    CalcArrowShoulderUp(r, ptShoulder, out headWidth);
                    break;
                case ArrowDirection.Down:
                    CalcArrowShoulderDown(r, ptShoulder, out headWidth);
                    break;
                default:
                    CalcArrowShoulderRight(r, ptShoulder, out headWidth);
                    break;
            }
        }

        private void CalcArrowShoulderRight(RectangleF r, PointF ptShoulder, out float headWidth)
        {
            headWidth = 0;

            // A zero-width box gives no fraction to compute, so the head width defaults to 1
            // before constraining; the other directions do the same.
            if (r.Width > 0)
            {
                // Inverse of the right construction: x 150 in a box from 0 of width 200 gives 1 -
                // 0.75 = 0.25.
                headWidth = 1 - (ptShoulder.X - r.Left) / r.Width;
            }
            else
            {
                // Set default value of head width.
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);
        }

        private void CalcArrowShoulderLeft(RectangleF r, PointF ptShoulder, out float headWidth)
        {
            headWidth = 0;

            if (r.Width > 0)
            {
                // Inverse of the left construction: x 50 in the same box gives 0.25.
                headWidth = (ptShoulder.X - r.Left) / r.Width;
            }
            else
            {
                // Set default value of head width.
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);
        }

        private void CalcArrowShoulderUp(RectangleF r, PointF ptShoulder, out float headWidth)
        {
            headWidth = 0;
            if (r.Height > 0)
            {
                // Inverse of the up construction: y 40 with top 0 and height 80 gives 0.5.
                headWidth = (ptShoulder.Y - r.Top) / r.Height;
            }
            else
            {
                // Set default value of head width.
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);
        }

        private void CalcArrowShoulderDown(RectangleF r, PointF ptShoulder, out float headWidth)
        {
            if (r.Height > 0)
            {
                // Inverse of the down construction: y 60 with bottom 80 and height 80 gives 0.25.
                headWidth = (r.Bottom - ptShoulder.Y) / r.Height;
            }
            else
            {
                // Set default value of head width.
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);
        }
    }
}
