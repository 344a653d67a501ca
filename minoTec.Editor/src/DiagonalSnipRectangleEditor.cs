/*
 * Edits a rectangle with two snipped diagonal corners through two handles. The first handle is on
 * the top edge and the second on the row at Bottom - 1; each sits a physical radius to the right
 * of Left. Dragging a handle turns its distance from Left back into a radius. One overload writes
 * the radius to the shape; the other sends both radii through the edit notifier. Frame resizing
 * reuses the base class, then flips the shape from the old box and the drag point.
 */
using System;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	class DiagonalSnipRectangleEditor : RoundRectangleEditor
	{
		/// <summary>
		/// Only the two corner handles are drawn.
		/// </summary>
		public override void DrawControlPoints(Graphics g)
		{
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				ControlPointType.RoundCorner);
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				ControlPointType.RoundCorner2);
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
			ConstructSnipCornerControlPoint(out ptRoundCorner1, out ptRoundCorner2);

			_controlPointManager.AddControlPoint(ControlPointType.RoundCorner, ptRoundCorner1);
			_controlPointManager.AddControlPoint(ControlPointType.RoundCorner2, ptRoundCorner2);
		}

		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
			ShapeDiagonalSnipRectangle sliceRect = _shape as ShapeDiagonalSnipRectangle;
			if (sliceRect == null)
				return;

			RectangleF rect = sliceRect.GetData();
			float xLeft = rect.Left;
			switch (ptControl.Type)
			{
				case ControlPointType.RoundCorner:
					double xLeftEdge = x - xLeft;
					double roundRadiusLeft = ShapeHelper.CalculateCornerRadius(rect, xLeftEdge);
					sliceRect.RoundCornerRadius = roundRadiusLeft;
					break;

				case ControlPointType.RoundCorner2:
					// Both handles measure from Left, because the second handle is also placed at
					// Left plus its radius. For example, Left 50 and x 80 give a distance of 30.
					double xRightEdge = x - xLeft;
					double roundRadiusRight = ShapeHelper.CalculateCornerRadius(rect, xRightEdge);
					sliceRect.RoundCornerRadius2 = roundRadiusRight;
					break;

				default:
					break;
			}
		}

		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			ShapeDiagonalSnipRectangle rect = _shape as ShapeDiagonalSnipRectangle;
			if (rect == null)
				return;

			RectangleF rcPhysical = rect.GetData();
			ShapeDataItem item = null;
			float xLeft = rcPhysical.Left;
			switch (ptControl.Type)
			{
				case ControlPointType.RoundCorner:
					double xLeftEdge = x - xLeft;
					double roundRadiusLeft = ShapeHelper.CalculateCornerRadius(rcPhysical, xLeftEdge);
					// The untouched radius is copied from the shape, so the request changes only
					// the dragged corner.
					item = ShapeDataItemHelper.CreateRectangleCornerData(roundRadiusLeft, rect.RoundCornerRadius2);
					_editNotifier.FireEvent_AskToModifyShape(_shape, item);
					break;

				case ControlPointType.RoundCorner2:
					double xRightEdge = x - xLeft;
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
			ShapeDiagonalSnipRectangle chamferRect = shape as ShapeDiagonalSnipRectangle;
			// Captured before base.MoveFrameControlPointTo alters the box; the flip compares this
			// old box with the drag point.
			RectangleF oldBox = chamferRect.BodyBox;

			base.MoveFrameControlPointTo(shape, type, x, y);

			// 먼저 흘러왔는가를 판단해서 flip을 적용합니다.
			FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(oldBox, type, x, y);
			chamferRect.FlipShape(flip);
		}

		void ConstructSnipCornerControlPoint(out PointF pt1, out PointF pt2)
		{
			ShapeDiagonalSnipRectangle shape = _shape as ShapeDiagonalSnipRectangle;
			RectangleF rect = shape.GetData();
			float cornerRadiusLeft = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius);
			float cornerRadiusRight = shape.CalculatePhysicalCornerRadius(shape.RoundCornerRadius2);

			float x1 = rect.X;
			// Example: Y 10 and height 100 give Bottom 110, so the second handle sits at y 109.
			float y2 = rect.Bottom - 1;

			pt1 = new PointF(x1 + cornerRadiusLeft, rect.Y);
			pt2 = new PointF(x1 + cornerRadiusRight, y2);
		}
	}
}
