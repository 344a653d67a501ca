#define EnableDoubleControlPoints

using System.Collections.Generic;
using System.Drawing;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape editor for bezier curve object.
	/// </summary>
	internal class BezierCurveEditor : PolylineEditor
	{
        public BezierCurveEditor()
		{
			_supportBoundary = false;
		}

		#region Overrides

		public override void DrawControlPoints(Graphics g)
		{
 
			// Draw normal points of polyline.
			List<PointF> normalPoints 
				= _controlPointManager.GetControlPoints(ControlPointType.Vertex);
			normalPoints = CoordConverterHelper.Image2View(_imageSpaceConverter, normalPoints);

			_selectedShapeDrawer.DrawCirclePoints(g, normalPoints);

			// Draw control points.
			List<PointF> controlPoints 
				= _controlPointManager.GetControlPoints(ControlPointType.BezierControlPoint);
#if EnableDoubleControlPoints

			controlPoints = CoordConverterHelper.Image2View(_imageSpaceConverter, controlPoints);
            _selectedShapeDrawer.DrawDiamondPoints(g, controlPoints);
						
#endif	// #if EnableDoubleControlPoints
		}

		protected override void SetCustomControlPoints()
		{
			ShapeBezierCurve objShape
				= _shape as ShapeBezierCurve;
			if(objShape == null)
			{
				return;
			}
			IList<PointF> vertices = objShape.Points;
			if (vertices != null)
			{
				foreach(PointF pt in vertices)
				{
					_controlPointManager.AddControlPoint(ControlPointType.Vertex, pt);
				}
			}
			IList<PointF> bezierControlPoints = objShape.BezierControlPoints;
			if (bezierControlPoints != null)
			{
				foreach(PointF pt in bezierControlPoints)
				{
					_controlPointManager.AddControlPoint(ControlPointType.BezierControlPoint, pt);
				}
			}
		}

		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl,
													float x, float y)
		{
			// Ready to move point coordinate. Get new point first.
			PointF pt = new PointF(x, y);
			ShapeBezierCurve objShape = shape as ShapeBezierCurve;
			if (objShape == null)
			{
				return;
			}
			// Search index of this control point
			int i = _controlPointManager.SearchControlPointByType(ptControl);
			if (i < 0) 
			{
				return;
			}

			switch (ptControl.Type)
			{
				case ControlPointType.BezierControlPoint:
					// Move the bezier control point to the new point.
					objShape.SetBezierControlPoint(i, pt);
					break;
				case ControlPointType.Vertex:
					objShape.SetVertex(i, pt);
					break;
			}
		}		

		protected override void MoveCustomControlPointTo(ControlPoint ptControl,
													float x, float y)
		{
			ShapeBezierCurve objShape
				= _shape as ShapeBezierCurve;
			int i =_controlPointManager.SearchControlPointByType(ptControl);
			
			switch (ptControl.Type)
			{
				case ControlPointType.Vertex:
				{
					List<PointF> points = UtilData.ClonePoints(objShape.Points);
					if (points != null && i >= 0 && i < points.Count)
					{
						points[i] = new PointF(x, y);
						ShapeDataItem shapeState = new ShapeDataItem(
							ShapePropertyType.Points,
							points);
				
						_editNotifier.FireEvent_AskToModifyShape(_shape, shapeState);
					}
					break;
				}
#if EnableDoubleControlPoints

				case ControlPointType.BezierControlPoint:
				{
					List<PointF> aAnchorB = UtilData.ClonePoints(objShape.BezierControlPoints);
					if (aAnchorB != null && i >= 0 && i < aAnchorB.Count)
					{
						aAnchorB[i] = new PointF(x, y);
						ShapeDataItem shapeState = new ShapeDataItem(
							ShapePropertyType.BezierControlPoints,
							aAnchorB);
					
						_editNotifier.FireEvent_AskToModifyShape(_shape, shapeState);
					}
					break;
				}

#endif	// #if EnableDoubleControlPoints
			}
		}
		#endregion
	}
}
