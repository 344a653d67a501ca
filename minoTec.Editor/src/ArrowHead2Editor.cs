/*
 * Edits the second arrow-head shape by turning its ArrowShoulder handle into a handle for the base
 * curve position, which is a fraction of the box along the arrow's direction. The handle is placed
 * by scaling that fraction over Box in one of four direction-specific methods. A drag is turned
 * back into a fraction against BodyBox and passed to UtilValueRange.ClampDouble with the Constants
 * limits. One MoveCustomControlPointTo overload writes the fraction straight onto a given shape.
 * The other sends it as a ShapeDataItem through _editNotifier, so _shape is changed only through
 * the modify-shape request.
 */
using System.Drawing;
using minoTec.Render;
using minoTec.Interface;
using System;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape editor for arrow head2 objects.
	/// </summary>
	internal class ArrowHead2Editor : BlockArrowEditor
	{		
		public ArrowHead2Editor()
		{
			_supportBoundary = true;
		}

		#region Override

		/// <summary>
		/// Returns the base curve handle as the shoulder point, so the ArrowShoulder control point
		/// handled in the move methods stands for this handle.
		/// </summary>
		protected override PointF ConstructShoulderControlPoint()
		{
			return ConstructBaseCurveControlPoint();
		}
		
		/// <summary>
		/// Applies the drag directly to the given shape, which is expected to be a ShapeArrowHead2;
		/// control points of any other type are ignored.
		/// </summary>
		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
            ShapeArrowHead2 objShape = shape as ShapeArrowHead2;
			if (ptControl.Type == ControlPointType.ArrowShoulder) 
			{
				objShape.BaseCurvePointPosition = CalcBaseControlPointPosition(
					objShape.BodyBox, 
					objShape.Direction,
					new PointF(x, y));
			}
		}		

		/// <summary>
		/// Does not change _shape itself: it computes the new fraction and fires a modify request
		/// carrying it under ShapePropertyType.ArrowHead2, leaving the change to whoever handles
		/// the event.
		/// </summary>
		protected override void MoveCustomControlPointTo(ControlPoint ptControl,
													float x, float y)
		{
			ShapeArrowHead2 objShape = _shape as ShapeArrowHead2;
			if (ptControl.Type == ControlPointType.ArrowShoulder) 
			{
				double baseCurveControlPointPosition = CalcBaseControlPointPosition(
					objShape.BodyBox, 
					objShape.Direction,
					new PointF(x, y));

				ShapeDataItem shapeState = new ShapeDataItem(
					ShapePropertyType.ArrowHead2,
					baseCurveControlPointPosition
					);
				
				_editNotifier.FireEvent_AskToModifyShape(_shape, shapeState);
			}
		}

		#endregion
		
		#region Calculation
		
		private PointF ConstructBaseCurveControlPoint()
		{
			PointF result;
			ArrowDirection dir = (_shape as ShapeArrowHead2).Direction;
			// Right and any direction not listed share the Right placement.
			switch (dir)
			{
				case ArrowDirection.Left:
					result = ConstructBaseCurveControlPointLeft();
					break;
				case ArrowDirection.Up:
					result = ConstructBaseCurveControlPointUp();
					break;
				case ArrowDirection.Down:
					result = ConstructBaseCurveControlPointDown();
					break;
				case ArrowDirection.Right:
				default:
					result = ConstructBaseCurveControlPointRight();
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Left: the fraction is measured in from the right edge, with y at the box's vertical
		/// middle; a box spanning x 100..300 with position 0.25 gives x = 300 - 50 = 250.
		/// </summary>
		private PointF ConstructBaseCurveControlPointLeft()
		{
			ShapeArrowHead2 objShape = _shape as ShapeArrowHead2;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double position = objShape.BaseCurvePointPosition;
			double w = right - left;
			double x = right - w * position;
			double y = (top + bottom) / 2;
			
			return new PointF((float) x, (float) y);
		}

		/// <summary>
		/// Right: the fraction is measured from the left edge; a box spanning x 100..300 with
		/// position 0.25 gives x = 100 + 50 = 150.
		/// </summary>
		private PointF ConstructBaseCurveControlPointRight()
		{
			ShapeArrowHead2 objShape = _shape as ShapeArrowHead2;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double position = objShape.BaseCurvePointPosition;
			double w = right - left;
			double x = left + w * position;
			double y = (top + bottom) / 2;
			
			return new PointF((float) x, (float) y);
		}

		/// <summary>
		/// Up: the fraction is measured upward from the bottom edge, with x at the horizontal
		/// centre.
		/// </summary>
		private PointF ConstructBaseCurveControlPointUp()
		{
			ShapeArrowHead2 objShape = _shape as ShapeArrowHead2;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double position = objShape.BaseCurvePointPosition;
			double h = bottom - top;
			double x = (left + right) / 2;
			double y = bottom - h * position;
			
			return new PointF((float) x, (float) y);
		}
		
		/// <summary>
		/// Down: the fraction is measured downward from the top edge, with x at the horizontal
		/// centre.
		/// </summary>
		private PointF ConstructBaseCurveControlPointDown()
		{
			ShapeArrowHead2 objShape = _shape  as ShapeArrowHead2;
			RectangleF r = objShape.Box;
			double left = r.Left;
			double top = r.Top;
			double right = r.Right;
			double bottom = r.Bottom;
			double position = objShape.BaseCurvePointPosition;
			double h = bottom - top;
			double x = (left + right) / 2;
			double y = top + h * position;
			
			return new PointF((float) x, (float) y);
		}

		/// <summary>
		/// Calculate the position of the base control point according to the 
		/// coordinate of the dragging base control point. This method 
		/// is quite similar with "CalcArrowShoulder".
		/// </summary>
		/// <param name="r">The top rectangle of the arrow (the head part)</param>
		/// <param name="direction">The direction of the arrow</param>
		/// <param name="controlPoint">The coordinate of the dragging base control point.
		/// </param>
		/// <returns>The position of the control point.</returns>
		private double CalcBaseControlPointPosition(RectangleF r, 
			ArrowDirection direction,
			PointF controlPoint)
		{
			double position = 0.0;
			double result;
			// Dispatches on the direction passed in, with Right also covering any unlisted value,
			// mirroring the placement switch above.
			switch (direction)
			{
				case ArrowDirection.Left:
					result = CalcBaseControlPointPositionLeft(r, controlPoint);
					break;
				case ArrowDirection.Up:
					result = CalcBaseControlPointPositionUp(r, controlPoint);
					break;
				case ArrowDirection.Down:
					result = CalcBaseControlPointPositionDown(r, controlPoint);
                    break;
				case ArrowDirection.Right:
				default:
					result = CalcBaseControlPointPositionRight(r, controlPoint);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Inverts the Left placement: for a box spanning x 100..300, a drag to x = 250 gives (300
		/// - 250) / 200 = 0.25.
		/// </summary>
		private double CalcBaseControlPointPositionLeft(RectangleF r, PointF controlPoint)
		{
			double left = r.X;
			double top = r.Y;
			double right = r.Right;
			double bottom = r.Bottom;
			double w = right - left;
			double position = 0.0;

			// A zero or negative width skips the division and leaves the position at 0 before
			// clamping.
			if (w > 0) 
			{
				position = (right - controlPoint.X) / w;
			}
			// Drags beyond the box give values below 0 or above 1, so the result is always passed
			// through the Min and Max base control point constants.
			UtilValueRange.ClampDouble(
				ref position,
				Constants.MinArrowHeadBaseControlPointPosition,
				Constants.MaxArrowHeadBaseControlPointPosition);

			return position;
		}

		/// <summary>
		/// Inverts the Right placement: a drag to x = 150 over a box spanning x 100..300 gives 50 /
		/// 200 = 0.25.
		/// </summary>
		private double CalcBaseControlPointPositionRight(RectangleF r, PointF controlPoint)
		{
			double left = r.X;
			double top = r.Y;
			double right = r.Right;
			double bottom = r.Bottom;
			double w = right - left;
			double position = 0.0;
						
			if (w > 0) 
			{
				position = (controlPoint.X - left) / w;
			}
			UtilValueRange.ClampDouble(
				ref position,
				Constants.MinArrowHeadBaseControlPointPosition,
				Constants.MaxArrowHeadBaseControlPointPosition);

			return position;
		}

		/// <summary>
		/// Inverts the Up placement: distance above the bottom edge over the height; a zero height
		/// leaves 0.
		/// </summary>
		private double CalcBaseControlPointPositionUp(RectangleF r, PointF controlPoint)
		{
			double left = r.X;
			double top = r.Y;
			double right = r.Right;
			double bottom = r.Bottom;
			double h = bottom - top;
			double position = 0.0;
						
			if (h > 0) 
			{
				position = (bottom - controlPoint.Y) / h;
			}
			UtilValueRange.ClampDouble(
				ref position,
				Constants.MinArrowHeadBaseControlPointPosition,
				Constants.MaxArrowHeadBaseControlPointPosition);

			return position;
		}

		/// <summary>
		/// Inverts the Down placement: distance below the top edge over the height; a zero height
		/// leaves 0.
		/// </summary>
		private double CalcBaseControlPointPositionDown(RectangleF r, PointF controlPoint)
		{
			double left = r.X;
			double top = r.Y;
			double right = r.Right;
			double bottom = r.Bottom;
			double h = bottom - top;
			double position = 0.0;

			if (h > 0) 
			{
				position = (controlPoint.Y - top) / h;
			}
			UtilValueRange.ClampDouble(
				ref position,
				Constants.MinArrowHeadBaseControlPointPosition,
				Constants.MaxArrowHeadBaseControlPointPosition);

			return position;
		}

		#endregion
		}
}
