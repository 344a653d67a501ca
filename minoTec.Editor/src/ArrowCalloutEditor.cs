/*
 * Edits an arrow callout through three handles: the arrow's base, its width and its tip position.
 * Handle positions are derived from the physical sizes that
 * ShapeArrowCallout.CalcArrowPhysicalSize computes for each direction. Dragging a handle reverses
 * that mapping and turns the pointer position into ratios of the box. One overload writes these
 * ratios into a given shape directly. The other copies the current values into an
 * ArrowCalloutData, changes only the dragged fields, and hands the item to the edit notifier.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	internal class ArrowCalloutEditor : BlockArrowEditor
    {
		public ArrowCalloutEditor()
		{
			_supportBoundary = true;
		}


		public override void DrawControlPoints(Graphics g)
		{
			// The handles are drawn base first, then width, then position, which is the reverse of
			// the order in which they are added.
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ArrowBase);
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ArrowWidth);
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ArrowPosition);
		}


		public override void DrawControlPointsWithTransformation(Graphics g)
		{
			EditorHelper.DrawControlPointsWithTransformation(g,
				_controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				_shape.Center, ControlPointType.ArrowBase);
			EditorHelper.DrawControlPointsWithTransformation(g,
				_controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				_shape.Center, ControlPointType.ArrowWidth);
			EditorHelper.DrawControlPointsWithTransformation(g,
				_controlPointManager, _imageSpaceConverter, _selectedShapeDrawer,
				_shape.Center, ControlPointType.ArrowPosition);
		}

		protected override void SetCustomControlPoints()
		{
			PointF ptBase, ptWidth, ptPosition;

			// The construction depends on the arrow's direction, so the three points must be
			// rebuilt whenever the direction, the box or any ratio changes.
			ConstructArrowControlPoints(out ptBase, out ptWidth, out ptPosition);

			_controlPointManager.AddControlPoint(ControlPointType.ArrowPosition, ptPosition);
			_controlPointManager.AddControlPoint(ControlPointType.ArrowWidth, ptWidth);
			_controlPointManager.AddControlPoint(ControlPointType.ArrowBase, ptBase);
		}

		protected override void MoveCustomControlPointTo(
			IShape shape, ControlPoint ptControl, float x, float y)
		{
			// The cast is not checked, so this overload expects a ShapeArrowCallout. A handle type
			// outside these three cases leaves the shape as it was.
			ShapeArrowCallout arrow = shape as ShapeArrowCallout;
			PointF ptNew = new PointF(x, y);

			switch (ptControl.Type)
			{
				case ControlPointType.ArrowBase:
					double arrowLength;
					double baseRatio;
					GetDataForBasePoint(arrow, ptNew,
						out arrowLength, out baseRatio);
					arrow.ArrowLength = arrowLength;
					arrow.BaseWidth = baseRatio;
					break;
				case ControlPointType.ArrowWidth:
					double arrowWidth;
					double headWidth;
					GetDataForArrowWidth(arrow, ptNew,
						out arrowWidth, out headWidth);
					arrow.ArrowWidth = arrowWidth;
					arrow.HeadWidth = headWidth;
					break;
				case ControlPointType.ArrowPosition:
					double tipPosition;
					GetDataForTipPosition(arrow, ptNew,
						out tipPosition);
					arrow.TipPosition = tipPosition;
					break;
			}
		}

		protected override void MoveCustomControlPointTo(
			ControlPoint ptControl, float x, float y)
		{
			ShapeArrowCallout arrow = _shape as ShapeArrowCallout;
			PointF ptNew = new PointF(x, y);
			// The item starts as a snapshot of every current value, so the fields not touched by
			// the dragged handle keep their present values when the notifier applies it. If Data
			// is not an ArrowCalloutData, nothing is sent.
			ShapeDataItem dataItem = ShapeDataUpdater.GetArrowCalloutData(arrow);
			ArrowCalloutData data = dataItem.Data as ArrowCalloutData;

			if (data != null)
			{
				switch (ptControl.Type)
				{
					case ControlPointType.ArrowBase:
						double arrowLength;
						double baseRatio;
						GetDataForBasePoint(arrow, ptNew,
							out arrowLength, out baseRatio);
						data.ArrowLength = arrowLength;
						data.BaseWidth = baseRatio;
						break;
					case ControlPointType.ArrowWidth:
						double arrowWidth;
						double headWidth;
						GetDataForArrowWidth(arrow, ptNew,
							out arrowWidth, out headWidth);
						data.ArrowWidth = arrowWidth;
						data.HeadWidth = headWidth;
						break;
					case ControlPointType.ArrowPosition:
						double tipPosition;
						GetDataForTipPosition(arrow, ptNew,
							out tipPosition);
						data.TipPosition = tipPosition;
						break;
				}
				// The event fires even for a handle type outside the three cases, and then carries
				// the unchanged values.
				_editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
			}
		}

		private void ConstructArrowControlPoints(out PointF ptBase, out PointF ptWidth,
			out PointF ptPosition)
		{
			ShapeArrowCallout arrow = _shape as ShapeArrowCallout;

			switch (arrow.Direction)
			{
				case ArrowDirection.Left:
					ConstructArrowControlPointsLeft(arrow, out ptBase,
						out ptWidth, out ptPosition);
					break;
				case ArrowDirection.Up:
					ConstructArrowControlPointsUp(arrow, out ptBase,
						out ptWidth, out ptPosition);
					break;
				case ArrowDirection.Down:
					ConstructArrowControlPointsDown(arrow, out ptBase,
						out ptWidth, out ptPosition);
					break;
				// Right and any other direction not listed above use the right-pointing layout.
				default:
					ConstructArrowControlPointsRight(arrow, out ptBase,
						out ptWidth, out ptPosition);
					break;
			}
		}


		/// <summary>
		/// The sizes come from BodyBox while the points are placed in Box. The tip lies on the
		/// right edge at tipX below the top. The width handle sits half of tipWidth above the tip
		/// line, arrowHeadX in from the right edge. The base handle sits tipHeight above the tip
		/// line, arrowBaseX in from the right edge.
		/// </summary>
		private void ConstructArrowControlPointsRight(ShapeArrowCallout shape,
			out PointF ptBase, out PointF ptWidth,
			out PointF ptPosition)
		{
			double tipX, tipWidth, tipHeight;
			double arrowHeadX;
			double arrowBaseX;
			ShapeArrowCallout.CalcArrowPhysicalSize(shape.BodyBox, shape.Direction,
				shape.TipPosition, shape.ArrowWidth, shape.ArrowLength, shape.HeadWidth, shape.BaseWidth,
				out tipX, out tipWidth, out arrowBaseX, out arrowHeadX, out tipHeight);

			double verticalLineX = tipWidth / 2;
			RectangleF rect = shape.Box;
			double rectLeft = rect.Left;
			double rectTop = rect.Top;
			double rectRight = rect.Right;
			double rectBottom = rect.Bottom;

			// control point at the end position of arrow-base
			float x = (float)(rectRight - arrowBaseX);
			float y = (float)(rectTop + tipX - tipHeight);
			ptBase = new PointF(x, y);

			// control point at the end position of arrow-width
			x = (float)(rectRight - arrowHeadX);
			y = (float)(rectTop + tipX - verticalLineX);
			ptWidth = new PointF(x, y);

			// control point at the head position of arrow
			x = (float)rectRight;
			y = (float)(rectTop + tipX);
			ptPosition = new PointF(x, y);
		}


		/// <summary>
		/// Mirrors the right-pointing layout: the tip is on the left edge and the handle distances
		/// are measured inward from rect.Left.
		/// </summary>
		private void ConstructArrowControlPointsLeft(ShapeArrowCallout shape,
			out PointF ptBase, out PointF ptWidth,
			out PointF ptPosition)
		{
			double tipX, tipWidth, tipHeight;
			double arrowHeadX;
			double arrowBaseX;
			ShapeArrowCallout.CalcArrowPhysicalSize(shape.BodyBox, shape.Direction,
				shape.TipPosition, shape.ArrowWidth, shape.ArrowLength, shape.HeadWidth, shape.BaseWidth,
				out tipX, out tipWidth, out arrowBaseX, out arrowHeadX, out tipHeight);

			double verticalLineX = tipWidth / 2;
			RectangleF rect = shape.Box;
			double rectLeft = rect.Left;
			double rectTop = rect.Top;
			double rectRight = rect.Right;
			double rectBottom = rect.Bottom;

			// control point at the end position of arrow-base
			float x = (float)(rect.Left + arrowBaseX);
			float y = (float)(rectTop + tipX - tipHeight);
			ptBase = new PointF(x, y);

			// control point at the end position of arrow-width
			x = (float)(rectLeft + arrowHeadX);
			y = (float)(rectTop + tipX - verticalLineX);
			ptWidth = new PointF(x, y);

			// control point at the head position of arrow
			x = (float)rectLeft;
			y = (float)(rectTop + tipX);
			ptPosition = new PointF(x, y);
		}

		/// <summary>
		/// Same as the right-pointing layout with the axes swapped: tipX runs along the top edge
		/// from the left, and the handle distances are measured down from the top.
		/// </summary>
		private void ConstructArrowControlPointsUp(ShapeArrowCallout shape,
			out PointF ptBase, out PointF ptWidth,
			out PointF ptPosition)
		{
			double tipX, tipWidth, tipHeight;
			double arrowHeadX;
			double arrowBaseX;
			ShapeArrowCallout.CalcArrowPhysicalSize(shape.BodyBox, shape.Direction,
				shape.TipPosition, shape.ArrowWidth, shape.ArrowLength, shape.HeadWidth, shape.BaseWidth,
				out tipX, out tipWidth, out arrowBaseX, out arrowHeadX, out tipHeight);

			double verticalLineX = tipWidth / 2;
			RectangleF rect = shape.Box;
			double rectLeft = rect.Left;
			double rectTop = rect.Top;
			double rectRight = rect.Right;
			double rectBottom = rect.Bottom;

			// control point at the end position of arrow-base
			double y = rectTop + arrowBaseX;
			float x = (float)(rectLeft + tipX - tipHeight);
			ptBase = new PointF(x, (float)y);

			// control point at the end position of arrow-width
			x = (float)(rectLeft + tipX - verticalLineX);
			y = (float)(rectTop + arrowHeadX);
			ptWidth = new PointF(x, (float)y);

			// control point at the head position of arrow
			x = (float)(rectLeft + tipX);
			y = (float)rectTop;
			ptPosition = new PointF(x, (float)y);
		}


		/// <summary>
		/// Like the upward layout, but the tip is on the bottom edge and the handle distances are
		/// measured up from the bottom.
		/// </summary>
		private void ConstructArrowControlPointsDown(ShapeArrowCallout shape,
			out PointF ptBase, out PointF ptWidth,
			out PointF ptPosition)
		{
			double tipX, tipWidth, tipHeight;
			double arrowHeadX;
			double arrowBaseX;
			ShapeArrowCallout.CalcArrowPhysicalSize(shape.BodyBox, shape.Direction,
				shape.TipPosition, shape.ArrowWidth, shape.ArrowLength, shape.HeadWidth, shape.BaseWidth,
				out tipX, out tipWidth, out arrowBaseX, out arrowHeadX, out tipHeight);

			double verticalLineX = tipWidth / 2;
			RectangleF rect = shape.Box;
			double rectLeft = rect.Left;
			double rectTop = rect.Top;
			double rectRight = rect.Right;
			double rectBottom = rect.Bottom;

			// control point at the end position of arrow-base
			double y = rectBottom - arrowBaseX;
			float x = (float)(rectLeft + tipX - tipHeight);
			ptBase = new PointF(x, (float)y);

			// control point at the end position of arrow-width
			x = (float)(rectLeft + tipX - verticalLineX);
			y = (float)(rectBottom - arrowHeadX);
			ptWidth = new PointF(x, (float)y);

			// control point at the head position of arrow
			x = (float)(rectLeft + tipX);
			y = (float)rectBottom;
			ptPosition = new PointF(x, (float)y);
		}

		/// <summary>
		/// Reverses the base handle's placement. The arrow length becomes the handle's distance
		/// from the tip edge divided by the box extent along the arrow. The base width becomes
		/// twice the handle's offset from the tip line, divided by tipWidth.
		/// </summary>
		private void GetDataForBasePoint(ShapeArrowCallout shape, PointF pt,
			out double arrowLength, out double baseWidth)
		{
			double tipX, tipWidth;
			double arrowHeadX;
			double arrowBaseX, arrowBaseWidth;
			ShapeArrowCallout.CalcArrowPhysicalSize(shape.BodyBox, shape.Direction,
				shape.TipPosition, shape.ArrowWidth, shape.ArrowLength, shape.HeadWidth, shape.BaseWidth,
				out tipX, out tipWidth, out arrowHeadX, out arrowBaseX, out arrowBaseWidth);

			RectangleF rect = shape.Box;
			double rectLeft = rect.Left;
			double rectTop = rect.Top;
			double rectRight = rect.Right;
			double rectBottom = rect.Bottom;

			// The current values are the fallback, so a zero-sized box or a zero tipWidth leaves
			// them unchanged instead of dividing by zero.
			arrowLength = shape.ArrowLength;
			baseWidth = shape.BaseWidth;

			switch (shape.Direction)
			{
				case ArrowDirection.Left:
					if (rect.Width > 0)
					{
						arrowLength = (pt.X - rectLeft) / rect.Width;
					}

					if ((rect.Height > 0) && (tipWidth > 0))
					{
						// Example: tipX 100, handle 80 below the top and tipWidth 60 give (100 -
						// 80) * 2 / 60 ≈ 0.667.
						baseWidth = (tipX - (pt.Y - rectTop)) * 2 / tipWidth;
					}
					break;
				case ArrowDirection.Up:
					if (rect.Height > 0)
					{
						arrowLength = (pt.Y - rectTop) / rect.Height;
					}

					if ((rect.Width > 0) && (tipWidth > 0))
					{
						baseWidth = (tipX - (pt.X - rectLeft)) * 2 / tipWidth;
					}
					break;
				case ArrowDirection.Down:
					if (rect.Height > 0)
					{
						arrowLength = (rectBottom - pt.Y) / rect.Height;
					}

					if ((rect.Width > 0) && (tipWidth > 0))
					{
						baseWidth = (tipX - (pt.X - rectLeft)) * 2 / tipWidth;
					}
					break;
				default:
					if (rect.Width > 0)
					{
						// Example: right edge 300, handle at x 240 and width 200 give an arrow
						// length of 60 / 200 = 0.3.
						arrowLength = (rectRight - pt.X) / rect.Width;
					}

					if ((rect.Height > 0) && (tipWidth > 0))
					{
						baseWidth = (tipX - (pt.Y - rectTop)) * 2 / tipWidth;
					}
					break;
			}
		}

		/// <summary>
		/// Reverses the width handle's placement. The arrow width is twice the handle's offset from
		/// the tip line, divided by the box extent across the arrow. The head width is the handle's
		/// distance from the tip edge divided by arrowBaseX.
		/// </summary>
		private void GetDataForArrowWidth(ShapeArrowCallout shape, PointF pt,
			out double arrowWidth, out double headWidth)
		{
			double tipX, tipWidth, tipHeight;
			double arrowHeadX;
			double arrowBaseX;
			ShapeArrowCallout.CalcArrowPhysicalSize(shape.BodyBox, shape.Direction,
				shape.TipPosition, shape.ArrowWidth, shape.ArrowLength, shape.HeadWidth, shape.BaseWidth,
				out tipX, out tipWidth, out arrowBaseX, out arrowHeadX, out tipHeight);

			RectangleF rect = shape.Box;
			double rectLeft = rect.Left;
			double rectTop = rect.Top;
			double rectRight = rect.Right;
			double rectBottom = rect.Bottom;

			// These fallbacks are kept when the box extent or arrowBaseX is zero.
			arrowWidth = shape.ArrowWidth;
			headWidth = shape.HeadWidth;

			switch (shape.Direction)
			{
				case ArrowDirection.Left:
					if (rect.Height > 0)
					{
						arrowWidth = (tipX - (pt.Y - rectTop)) * 2 / rect.Height;
					}

					if ((rect.Width > 0) && (arrowBaseX > 0))
					{
						headWidth = (pt.X - rectLeft) / arrowBaseX;
					}
					break;
				case ArrowDirection.Up:
					if (rect.Width > 0)
					{
						arrowWidth = (tipX - (pt.X - rectLeft)) * 2 / rect.Width;
					}

					if ((rect.Height > 0) && (arrowBaseX > 0))
					{
						headWidth = (pt.Y - rectTop) / arrowBaseX;
					}
					break;
				case ArrowDirection.Down:
					if (rect.Width > 0)
					{
						arrowWidth = (tipX - (pt.X - rectLeft)) * 2 / rect.Width;
					}

					if ((rect.Height > 0) && (arrowBaseX > 0))
					{
						headWidth = (rectBottom - pt.Y) / arrowBaseX;
					}
					break;
				default:
					if (rect.Height > 0)
					{
						// Example: tipX 100, handle 70 below the top and height 200 give (100 -
						// 70) * 2 / 200 = 0.3.
						arrowWidth = (tipX - (pt.Y - rectTop)) * 2 / rect.Height;
					}

					if ((rect.Width > 0) && (arrowBaseX > 0))
					{
						headWidth = (rectRight - pt.X) / arrowBaseX;
					}
					break;
			}
		}

		/// <summary>
		/// The tip position is the pointer's fraction along the box edge that carries the tip:
		/// horizontal for up and down arrows, vertical for the others.
		/// </summary>
		private void GetDataForTipPosition(ShapeArrowCallout shape, PointF pt,
			out double tipPosition)
		{
			RectangleF rect = shape.Box;
			tipPosition = shape.TipPosition;
			switch (shape.Direction)
			{
				case ArrowDirection.Up:
				case ArrowDirection.Down:
					if (rect.Width > 0)
					{
						tipPosition = (pt.X - rect.X) / rect.Width;
					}
					break;
				default:
					if (rect.Height > 0)
					{
						// Example: box Y 100, height 200 and pointer Y 150 give (150 - 100) / 200
						// = 0.25.
						tipPosition = (pt.Y - rect.Y) / rect.Height;
					}
					break;
			}

			// The raw fraction is passed through GetResonableTipPosition together with the current
			// arrow width and base width, and the returned value is used, on both the zero-size
			// path and the normal path.
			tipPosition = ShapeArrowCallout.GetResonableTipPosition(tipPosition, shape.ArrowWidth, shape.BaseWidth);
		}
	}
}
