/*
 * Edits a rectangle with two rounded diagonal corners through two handles on its top edge, one per
 * radius. Each handle sits a physical radius in from its edge: the first from Left, the second
 * from Right - 1. Dragging a handle turns its distance to that edge back into a radius. One
 * overload writes the radius to the shape; the other sends both radii through the edit notifier.
 * Frame resizing reuses the base class, then flips the shape from the old box and the drag point.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	class DiagonalRoundRectangleEditor : RoundRectangleEditor
	{
		/// <summary>
		/// Only the two corner handles are drawn.
		/// </summary>
		public override void DrawControlPoints(Graphics g)
		{
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.RoundCorner);
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.RoundCorner2);
		}


		public override void DrawControlPointsWithTransformation(Graphics g)
		{
			EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
				_selectedShapeDrawer, _shape.Center, ControlPointType.RoundCorner);
			EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
				_selectedShapeDrawer, _shape.Center, ControlPointType.RoundCorner2);
		}

		protected override void SetCustomControlPoints()
		{
			PointF ptRoundCorner1, ptRoundCorner2;
			ConstructRoundCornerControlPoint(out ptRoundCorner1, out ptRoundCorner2);

			_controlPointManager.AddControlPoint(ControlPointType.RoundCorner, ptRoundCorner1);
			_controlPointManager.AddControlPoint(ControlPointType.RoundCorner2, ptRoundCorner2);
		}

		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
			ShapeDiagonalRoundRectangle chamferRect = _shape as ShapeDiagonalRoundRectangle;
			if (chamferRect == null)
				return;

			RectangleF rect = chamferRect.GetData();
			float xLeft = rect.Left;
			// Right - 1 matches where ConstructRoundCornerControlPoint places the second handle,
			// so the distance is measured from the same edge.
			float xRight = rect.Right - 1;
			switch (ptControl.Type)
			{
				case ControlPointType.RoundCorner:
					// Example: with rect.Left at 100 and the handle dragged to x 130, a distance
					// of 30 goes to CalculateCornerRadius.
					double xLeftEdge = x - xLeft;
					double roundRadiusLeft = ShapeHelper.CalculateCornerRadius(rect, xLeftEdge);
					chamferRect.RoundCornerRadius = roundRadiusLeft;
					break;

				case ControlPointType.RoundCorner2:
					double xRightEdge = xRight - x;
					double roundRadiusRight = ShapeHelper.CalculateCornerRadius(rect, xRightEdge);
					chamferRect.RoundCornerRadius2 = roundRadiusRight;
					break;

				default:
					break;
			}
		}

		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			ShapeDiagonalRoundRectangle rect = _shape as ShapeDiagonalRoundRectangle;
			if (rect == null)
				return;

			RectangleF rcPhysical = rect.GetData();
			ShapeDataItem item = null;
			float xLeft = rcPhysical.Left;
			float xRight = rcPhysical.Right - 1;
			switch (ptControl.Type)
			{
				case ControlPointType.RoundCorner:
					double xLeftEdge = x - xLeft;
					double roundRadiusLeft = ShapeHelper.CalculateCornerRadius(rcPhysical, xLeftEdge);
					// The request carries both radii and keeps the other corner's current value,
					// so only the dragged corner changes.
					item = ShapeDataItemHelper.CreateRectangleCornerData(roundRadiusLeft, rect.RoundCornerRadius2);
					_editNotifier.FireEvent_AskToModifyShape(_shape, item);
					break;

				case ControlPointType.RoundCorner2:
					double xRightEdge = xRight - x;
					double roundRadiusRight = ShapeHelper.CalculateCornerRadius(rcPhysical, xRightEdge);
					item = ShapeDataItemHelper.CreateRectangleCornerData(rect.RoundCornerRadius, roundRadiusRight);
					_editNotifier.FireEvent_AskToModifyShape(_shape, item);
					break;

				default:
					break;
			}
		}

		protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
		{
			ShapeDiagonalRoundRectangle chamferRect = shape as ShapeDiagonalRoundRectangle;
			// The box is read before the base resize changes it, because the flip compares this
			// old box with the drag point.
			RectangleF oldBox = chamferRect.BodyBox;

			base.MoveFrameControlPointTo(shape, type, x, y);

			// 먼저 흘러왔는가를 판단해서 flip을 적용합니다.
			FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(oldBox, type, x, y);
			chamferRect.FlipShape(flip);
		}

		void ConstructRoundCornerControlPoint(out PointF pt1, out PointF pt2)
		{
			ShapeDiagonalRoundRectangle shape = _shape as ShapeDiagonalRoundRectangle;
			RectangleF rect = shape.GetData();
			float cornerRadiusLeft = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius);
			float cornerRadiusRight = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius2);

			float x1 = rect.X;
			float x2 = rect.Right - 1;

			// Example: X 0, Right 200 and physical radii 20 and 30 place the handles at (20, Y)
			// and (169, Y).
			pt1 = new PointF(x1 + cornerRadiusLeft, rect.Y);
			pt2 = new PointF(x2 - cornerRadiusRight, rect.Y);
		}
	}
}
