/*
 * Edits highlighter polygons so that moving a vertex also shifts its two neighbours along their
 * shared axis, with the position snapped to the grid guide and rounded to whole pixels. One
 * MoveVertex overload writes the three points straight into a given shape. The other works on the
 * current shape's points and asks for the change through the edit notifier. Drag previews are
 * drawn on a dummy shape that is disposed afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

using Graphics = System.Drawing.Graphics;
using PointF = System.Drawing.PointF;

namespace minoTec.Editor
{
	class PolygonHighlighterEditor : PolygonEditor
	{
		public override void DrawShapeDragged(Graphics g)
		{
			if (!_dragShape.IsMoved) { return; }

			using (IShape dummyShape = SpecialShapeHelper.CreateDummyShape(_shape))
			{
				if (_dragShape.DragOperation == DragOperation.MoveWhole)
				{
					MoveShape(dummyShape);
				}
				else
				{
					MoveControlPoint(dummyShape, _currentControlPoint);
				}

				dummyShape.Draw(g, _imageSpaceConverter);
			}
		}

		#region The operations related to polygon

		#region Special operation for polygon
		protected override void MoveVertex(ShapeLine shape, ControlPoint ptControl, float x, float y)
		{
			int index = _controlPointManager.SearchControlPointByType(ptControl);
			List<PointF> points = shape.Points;
			int count = points == null ? 0 : points.Count;

			if (index >= 0 && count >= 2)
			{
				_gridGuideController.GetSuggestedPosition(shape, ref x, ref y);
				// Neighbours wrap around the closed polygon: with 4 points and index 0, iHead is 3
				// and iTail is 1.
				int iHead = (index + count - 1) % count;
				int iTail = (index + 1) % count;

				PointF ptHead = points[iHead];
				PointF ptCurrent = points[index];
				PointF ptTail = points[iTail];

				int xNew = (int)(x + 0.5);
				int yNew = (int)(y + 0.5);

				this.MovePointTo(ref ptCurrent, ref ptHead, ref ptTail, xNew, yNew);

				shape.MovePointTo(iHead, ptHead.X, ptHead.Y);
				shape.MovePointTo(index, ptCurrent.X, ptCurrent.Y);
				shape.MovePointTo(iTail, ptTail.X, ptTail.Y);
			}
		}

		protected override void MoveVertex(ControlPoint ptControl, float x, float y)
		{
			ShapeLine shapeCurrent = _shape as ShapeLine;
			int shapeIndex = _controlPointManager.SearchControlPointByType(ptControl);
			List<PointF> points = UtilData.ClonePoints(shapeCurrent.GetData());
			int count = points == null ? 0 : points.Count;

			// The index comes from the control-point manager, so it is also checked against this
			// point list before use.
			if (points != null && shapeIndex >= 0 && shapeIndex < points.Count && count >= 2)
			{
				_gridGuideController.GetSuggestedPosition(_shape, ref x, ref y);
				int iHead = (shapeIndex + count - 1) % count;
				int iTail = (shapeIndex + 1) % count;

				PointF ptHead = points[iHead];
				PointF ptCurrent = points[shapeIndex];
				PointF ptTail = points[iTail];

				int xNew = (int)(x + 0.5);
				int yNew = (int)(y + 0.5);

				this.MovePointTo(ref ptCurrent, ref ptHead, ref ptTail, xNew, yNew);

				points[iHead] = ptHead;
				points[shapeIndex] = ptCurrent;
				points[iTail] = ptTail;

				// The edited points are sent as a Points property change through the notifier
				// instead of being set on _shape.
				var shapeData = new ShapeDataItem(ShapePropertyType.Points, points);
				_editNotifier.FireEvent_AskToModifyShape(_shape, shapeData);
			}
		}

		/// <summary>
		/// A neighbour that shares X with the current vertex takes the new X, otherwise the new Y,
		/// so both joining edges keep their direction. Neighbours are compared with the old current
		/// point, so the current point is assigned last. For example, prev (0,0), current (0,10)
		/// and next (10,10) moved to (3,12) give (3,0), (3,12) and (10,12).
		/// </summary>
		private void MovePointTo(ref PointF ptCurrent, ref PointF ptPrevious, ref PointF ptNext, int xNew, int yNew)
		{
			if (ptPrevious.X == ptCurrent.X)
			{
				ptPrevious.X = xNew;
			}
			else
			{
				ptPrevious.Y = yNew;
			}

			if (ptNext.X == ptCurrent.X)
			{
				ptNext.X = xNew;
			}
			else
			{
				ptNext.Y = yNew;
			}

			ptCurrent.X = xNew;
			ptCurrent.Y = yNew;
		}
		#endregion
		#endregion
	}
}
