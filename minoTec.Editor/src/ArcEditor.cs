/*
 * Edits an arc shape through two handles for its start and end angles, in addition to the frame
 * handles it inherits from the oval editor. Each handle sits on the ellipse of the body box, at
 * the arc's start angle or at start plus sweep. Dragging a handle turns the pointer position into
 * an angle around the box center and rebuilds the start and sweep from it. One overload writes the
 * new angles straight into a given shape; the other packs them into an ArcAngleData and asks the
 * edit notifier to apply them to the current shape.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    internal class ArcEditor : OvalEditor
    {
        public override void DrawControlPoints(Graphics g)
		{
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ArcStart);
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ArcEnd);
		}

		public override void DrawControlPointsWithTransformation(Graphics g)
		{
			EditorHelper.DrawControlPointsWithTransformation(g,
				_controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				_shape.Center, ControlPointType.ArcStart);
			EditorHelper.DrawControlPointsWithTransformation(g,
				_controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				_shape.Center, ControlPointType.ArcEnd);
		}

		protected override void SetCustomControlPoints()
		{
			PointF ptStart, ptEnd;

			// Both helpers cast _shape to ShapeArc and use it without a check, so this must only
			// run while the current shape is an arc.
			ptStart = ConstructStartArcControlPoint();
			ptEnd = ConstructEndArcControlPoint();

			_controlPointManager.AddControlPoint(ControlPointType.ArcStart, ptStart);
			_controlPointManager.AddControlPoint(ControlPointType.ArcEnd, ptEnd);
		}

		protected override void MoveCustomControlPointTo(
			IShape shape, ControlPoint ptControl, float x, float y)
		{
			PointF ptNew = new PointF(x, y);

			ShapeArc arc = shape as ShapeArc;
			if (arc != null)
			{
				PointF ptCenter = UtilGraphic.CalcRectangleFCenter(arc.BodyBox);
				double clockAngleBase = arc.StartAngle;
				// The end angle is computed before the switch so that moving one handle keeps the
				// other handle's angle where it was.
				double clockAngleEnd = clockAngleBase + arc.SweepAngle;
				switch (ptControl.Type)
				{
					case ControlPointType.ArcStart:
						clockAngleBase = UtilGraphic.CalcLineAngleDegree(ptCenter, ptNew);
						// Example: start 30 and sweep 90 give an end of 120; dragging the start to
						// 60 gives a sweep of 120 - 60 = 60. The difference goes through
						// NormalizeRotation, so a start dragged past the end still yields a sweep
						// in that function's range.
						double swipeAngle = UtilValue.NormalizeRotation(clockAngleEnd - clockAngleBase);
						arc.StartAngle = clockAngleBase;
						arc.SweepAngle = swipeAngle;
						break;
					case ControlPointType.ArcEnd:
						// Only the sweep changes for the end handle; the start angle stays as it
						// was.
						clockAngleEnd = UtilGraphic.CalcLineAngleDegree(ptCenter, ptNew);
						swipeAngle = UtilValue.NormalizeRotation(clockAngleEnd - clockAngleBase);
						arc.SweepAngle = swipeAngle;
						break;
				}
			}
		}

		protected override void MoveCustomControlPointTo(
			ControlPoint ptControl, float x, float y)
		{
			// Uses the same angle math as the overload above but leaves _shape untouched and only
			// sends the result through the notifier. For any other handle type angleData stays
			// null, so no event is fired.
			PointF ptNew = new PointF(x, y);
			ShapeDataItem dataItem = null;
			ArcAngleData angleData = null;

			ShapeArc arc = _shape as ShapeArc;
			if (arc != null)
			{
				PointF ptCenter = UtilGraphic.CalcRectangleFCenter(arc.BodyBox);
				double clockAngleBase = arc.StartAngle;
				double clockAngleEnd = clockAngleBase + arc.SweepAngle;
				switch (ptControl.Type)
				{
					case ControlPointType.ArcStart:
						clockAngleBase = UtilGraphic.CalcLineAngleDegree(ptCenter, ptNew);
						double swipeAngle = UtilValue.NormalizeRotation(clockAngleEnd - clockAngleBase);
						angleData = new ArcAngleData(clockAngleBase, swipeAngle);
						break;
					case ControlPointType.ArcEnd:
						clockAngleEnd = UtilGraphic.CalcLineAngleDegree(ptCenter, ptNew);
						swipeAngle = UtilValue.NormalizeRotation(clockAngleEnd - clockAngleBase);
						angleData = new ArcAngleData(clockAngleBase, swipeAngle);
						break;
				}

				if (angleData != null)
				{
					// send message to notify shape modification
					dataItem = new ShapeDataItem(ShapePropertyType.ArcAngle, angleData);
					_editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
				}
			}
		}

		public override bool IsCurrentControlPointNormalizable()
		{
			if (_currentControlPoint == null)
			{
				return false;
			}

			// Frame corners and both angle handles can be snapped; every other handle, and no
			// current handle at all, returns false.
			if ((UtilEditShape.IsFrameCorner(_currentControlPoint))
				|| (_currentControlPoint.Type == ControlPointType.ArcStart)
				|| (_currentControlPoint.Type == ControlPointType.ArcEnd))
			{
				return true;
			}

			return false;
		}

		public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
		{
			// The output starts as the input, so when there is no handle, the shape is not an arc,
			// or the handle type is not handled below, the point passes through unchanged.
			xImagePosNew = xImagePos;
			yImagePosNew = yImagePos;

			ShapeArc shape;
			if ((_currentControlPoint == null)
				|| ((shape = _shape as ShapeArc) == null))
			{
				return;
			}

			if (UtilEditShape.IsFrameCorner(_currentControlPoint))
			{
				ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
				return;
			}

			switch (_currentControlPoint.Type)
			{
				case ControlPointType.ArcStart:
				case ControlPointType.ArcEnd:
					NormalizeAnglePoint(shape.Center, ref xImagePosNew, ref yImagePosNew);
					break;
			}
		}

		protected override void MoveFrameControlPointTo(
			IShape shape, ControlPointType type, float x, float y)
		{
			ShapeArc arc = shape as ShapeArc;
			// The box is read before the base call because the base may change it for left or top
			// handles. Comparing the old box with the new drag point tells
			// DetermineFlipForBoxResize whether the arc's data must be flipped.
			RectangleF bodyBox = arc.BodyBox;

			//  This will change bodyBox for left/top related control points
			base.MoveFrameControlPointTo(shape, type, x, y);

			// check if need to flip shape data
			FlipResult resultFlip = UtilEditShape.DetermineFlipForBoxResize(
				bodyBox, type, x, y);
			arc.FlipShape(resultFlip);
		}

		private PointF ConstructStartArcControlPoint()
		{
			ShapeArc arc = _shape as ShapeArc;
			RectangleF rectBox = arc.BodyBox;
			double startAngle = arc.StartAngle;
			// The same 90-degree offset is added to both the start and the end handle before each
			// is placed on the ellipse.
			return UtilGraphic.CalcPointOnEllipse(rectBox, startAngle + 90);
		}

		private PointF ConstructEndArcControlPoint()
		{
			ShapeArc arc = _shape as ShapeArc;
			RectangleF rectBox = arc.BodyBox;
			double endAngle = arc.StartAngle + arc.SweepAngle;
			return UtilGraphic.CalcPointOnEllipse(rectBox, endAngle + 90);
		}

		/// <summary>
		/// For a rotated shape the point is first rotated by the shape's rotation about its center,
		/// then snapped around the arc center, then rotated back by the negative rotation. This
		/// keeps the snapping in the shape's unrotated frame and returns the result in image
		/// coordinates.
		/// </summary>
		private void NormalizeAnglePoint(PointF ptCenter, ref float xImagePosNew, ref float yImagePosNew)
		{
			// rotate point if needed
			if (_shape.InRotation)
			{
				// this will change xImagePosNew and yImagePosNew
				RotatePointInImageCoord(_shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
			}

			RotationNormalizer.GetInstance().NormalizeRotation(ptCenter.X, ptCenter.Y, ref xImagePosNew, ref yImagePosNew);

			// restore point if needed
			if (_shape.InRotation)
			{
				RotatePointInImageCoord(-_shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
			}
		}
	}
}
