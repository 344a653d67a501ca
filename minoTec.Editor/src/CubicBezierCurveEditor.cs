/*
 * Builds and moves the editing handles of a cubic Bézier curve. Vertices are registered with the
 * control-point manager first, then the Bézier control points. There are two ways to move a
 * handle. One writes the new position straight into the given shape through SetVertex or
 * SetBezierControlPoint. The other edits a point list and asks the edit notifier to change the
 * shape. In both, the index from SearchControlPointByType is used as a position within the list
 * that matches the handle's type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	class CubicBezierCurveEditor : BezierCurveEditor
	{
		/// <summary>
		/// A shape of another type adds nothing, and a null Points list is skipped without stopping
		/// the Bézier points from being added.
		/// </summary>
		protected override void SetCustomControlPoints()
		{
			ShapeCubicBezierCurve shapeCurve = _shape as ShapeCubicBezierCurve;
			if (shapeCurve == null)
				return;

			List<PointF> lstVertex = shapeCurve.Points;
			if (lstVertex != null)
			{
				foreach (PointF pt in lstVertex)
				{
					_controlPointManager.AddControlPoint(ControlPointType.Vertex, pt);
				}
			}

			List<PointF> lstBeziers = shapeCurve.BezierControlPoints;
			if (lstBeziers == null)
				return;

			foreach (PointF pt in lstBeziers)
			{
				_controlPointManager.AddControlPoint(ControlPointType.BezierControlPoint, pt);
			}
		}

		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
			PointF ptClient = new PointF(x, y);

			ShapeCubicBezierCurve shapeCurve = shape as ShapeCubicBezierCurve;
			if (shapeCurve == null)
				return;

			// A negative index means the handle is not known to the manager, so nothing moves.
			int index = _controlPointManager.SearchControlPointByType(ptControl);
			if (index < 0)
				return;

			switch (ptControl.Type)
			{
				case ControlPointType.BezierControlPoint:
					shapeCurve.SetBezierControlPoint(index, ptClient);
					break;

				case ControlPointType.Vertex:
					shapeCurve.SetVertex(index, ptClient);
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The current shape is not written here. One entry of the list from ClonePoints is
		/// replaced, and that list goes out as a Points or BezierControlPoints change request. A
		/// null list, or an index outside 0..Count-1, sends nothing.
		/// </summary>
		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			ShapeCubicBezierCurve shapeCurve = _shape as ShapeCubicBezierCurve;
			int index = _controlPointManager.SearchControlPointByType(ptControl);

			switch (ptControl.Type)
			{
                case ControlPointType.Vertex:
                    {
                        List<PointF> lstPoints = UtilData.ClonePoints(shapeCurve.Points);

                        if ((lstPoints != null) && (index >= 0) && (index < lstPoints.Count))
                        {
                            lstPoints[index] = new PointF(x, y);
                            ShapeDataItem item = new ShapeDataItem(ShapePropertyType.Points, lstPoints);
                            _editNotifier.FireEvent_AskToModifyShape(_shape, item);
                        }
                    }
					break;

                case ControlPointType.BezierControlPoint:
                    {
                        List<PointF> lstPoints = UtilData.ClonePoints(shapeCurve.BezierControlPoints);

                        if ((lstPoints != null) && (index >= 0) && (index < lstPoints.Count))
                        {
                            lstPoints[index] = new PointF(x, y);
                            ShapeDataItem item = new ShapeDataItem(ShapePropertyType.BezierControlPoints, lstPoints);
                            _editNotifier.FireEvent_AskToModifyShape(_shape, item);
                        }
                    }
					break;

				default:
					break;
			}
		}
	}
}
