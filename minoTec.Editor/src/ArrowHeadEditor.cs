/*
 * Edits the first arrow-head shape through a single ArrowShoulder handle whose position encodes
 * HeadWidth as a ratio of the box's length along the arrow. ConstructShoulderControlPoint places
 * the handle from HeadWidth according to the direction. A drag goes through GetHeadWidth and
 * CalcArrowShoulder, which invert that placement and pass the result to ConstrainValue. The IShape
 * overload of MoveCustomControlPointTo assigns HeadWidth directly, while the other fires a modify
 * request through _editNotifier instead of changing _shape.
 */
using System.Drawing;
using minoTec.Render;
using minoTec.Interface;
using System;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape editor for arrow head objects.
	/// </summary>
	internal class ArrowHeadEditor : BlockArrowEditor
	{		
		public ArrowHeadEditor()
		{
			_supportBoundary = true;
		}

		#region Override

		protected override PointF ConstructShoulderControlPoint()
		{
			PointF result;
			ArrowDirection dir = (_shape as ShapeArrowHead).Direction;
			// Right and any direction not listed use the Right placement.
			switch (dir)
			{
				case ArrowDirection.Left:
					result = ConstructShoulderControlPointLeft();
					break;
				case ArrowDirection.Up:
					result = ConstructShoulderControlPointUp();
					break;
				case ArrowDirection.Down:
					result = ConstructShoulderControlPointDown();
					break;
				case ArrowDirection.Right:
				default:
					result = ConstructShoulderControlPointRight();
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Writes the result straight onto the given shape; only ArrowShoulder handles are acted
		/// on.
		/// </summary>
		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
			ShapeArrowHead objShape = shape as ShapeArrowHead;
			if (ptControl.Type == ControlPointType.ArrowShoulder) 
			{
				float headWidth;
				GetHeadWidth(objShape, 
					ptControl, x, y, out headWidth);
				objShape.HeadWidth = headWidth;
			}
		}		
		/// <summary>
		/// Converts the float result to double and sends it as ShapePropertyType.ArrowHead in a
		/// modify request, leaving _shape unchanged here.
		/// </summary>
		protected override void MoveCustomControlPointTo(ControlPoint ptControl,
													float x, float y)
		{
			ShapeArrowHead objShape = _shape as ShapeArrowHead;
			if (ptControl.Type == ControlPointType.ArrowShoulder) 
			{
				float headWidth;
				GetHeadWidth(objShape, ptControl, x, y, out headWidth);

				double width = headWidth;
				ShapeDataItem shapeState = new ShapeDataItem(
					ShapePropertyType.ArrowHead,
					width
					);
				
				_editNotifier.FireEvent_AskToModifyShape(_shape, shapeState);
			}
		}

		#endregion
		
		#region Calculation
		
		/// <summary>
		/// The handle lies HeadWidth of the width back from the right edge: left 0, width 100 and
		/// ratio 0.7 give x = 30, with y at the middle.
		/// </summary>
		private PointF ConstructShoulderControlPointRight()
		{
			ShapeArrowHead objShape = _shape as ShapeArrowHead;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double ratio = objShape.HeadWidth;
			float x = (float) (left + r.Width * (1 - ratio));
			float y = (float) ((top + bottom) / 2);
			return new PointF(x, y);
		}

		/// <summary>
		/// Left: the handle lies HeadWidth of the width in from the left edge.
		/// </summary>
		private PointF ConstructShoulderControlPointLeft()
		{
			ShapeArrowHead objShape = _shape as ShapeArrowHead;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double ratio = objShape.HeadWidth;
			float x = (float) (left + r.Width * ratio);
			float y = (float) ((top + bottom) / 2);
			return new PointF(x, y);
		}

		/// <summary>
		/// Up: the handle lies HeadWidth of the height down from the top.
		/// </summary>
		private PointF ConstructShoulderControlPointUp()
		{
			ShapeArrowHead objShape = _shape as ShapeArrowHead;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double ratio = objShape.HeadWidth;
			float x = (float) ((left + right) / 2);
			float y = (float) (top + r.Height * ratio);
			return new PointF(x, y);
		}
		
		/// <summary>
		/// Down: the handle lies HeadWidth of the height up from the bottom.
		/// </summary>
		private PointF ConstructShoulderControlPointDown()
		{
			ShapeArrowHead objShape = _shape as ShapeArrowHead;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double ratio = objShape.HeadWidth;
			float x = (float) ((left + right) / 2);
			float y = (float) (bottom - r.Height * ratio);
			return new PointF(x, y);
		}

		/// <summary>
		/// ptControl is not used; the result depends only on the shape's Box and the drag point.
		/// </summary>
		private void GetHeadWidth(ShapeBlockArrow objShape, ControlPoint ptControl,
			float x, float y,
			out float headWidth)
		{
			RectangleF r = objShape.Box;
			PointF pt = new PointF(x, y);
			CalcArrowShoulder(r, pt, out headWidth);
		}

		/// <summary>
		/// Direction is read from _shape, not from the shape handed to GetHeadWidth; because the
		/// method is virtual, subclasses can replace this dispatch.
		/// </summary>
		protected virtual void CalcArrowShoulder(RectangleF r, PointF ptShoulder, out float headWidth)
		{
			switch ((_shape as ShapeArrowHead).Direction)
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
				case ArrowDirection.Right:
				default:
					CalcArrowShoulderRight(r, ptShoulder, out headWidth);
					break;
			}
		}

		/// <summary>
		/// Inverts the Right placement: x = 30 with left 0 and width 100 gives 1 - 0.3 = 0.7. A
		/// zero or negative width yields 1 before ConstrainValue runs.
		/// </summary>
		private void CalcArrowShoulderRight(RectangleF r, PointF ptShoulder, out float headWidth)
		{
			headWidth = 0;
			if (r.Width > 0)
			{
				headWidth = 1.0f - (ptShoulder.X - r.Left) / r.Width;
			}
			else 
			{
				headWidth = 1;
			}
			ConstrainValue(ref headWidth);
		}

		/// <summary>
		/// Inverts the Left placement: the distance from the left edge over the width.
		/// </summary>
		private void CalcArrowShoulderLeft(RectangleF r, PointF ptShoulder, out float headWidth)
		{
			headWidth = 0;
			if (r.Width > 0)
			{
				headWidth = (ptShoulder.X - r.Left) / r.Width;
			}
			else 
			{
				headWidth = 1;
			}
			ConstrainValue(ref headWidth);
		}

		/// <summary>
		/// Inverts the Up placement: the distance below the top edge over the height.
		/// </summary>
		private void CalcArrowShoulderUp(RectangleF r, PointF ptShoulder, out float headWidth)
		{
			headWidth = 0;
			if (r.Height > 0)
			{
				headWidth = (ptShoulder.Y - r.Top) / r.Height;
			}
			else 
			{
				headWidth = 1;
			}
			ConstrainValue(ref headWidth);
		}

		/// <summary>
		/// Inverts the Down placement: the distance above the bottom edge over the height.
		/// </summary>
		private void CalcArrowShoulderDown(RectangleF r, PointF ptShoulder, out float headWidth)
		{
			if (r.Height > 0)
			{
				headWidth = (r.Bottom - ptShoulder.Y) / r.Height;
			}
			else 
			{
				headWidth = 1;
			}
			ConstrainValue(ref headWidth);
		}

		#endregion
	}
}
