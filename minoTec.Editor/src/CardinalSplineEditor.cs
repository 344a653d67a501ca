/*
 * Gives a cardinal spline one Vertex handle per point and moves the matching point when a handle
 * is dragged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CardinalSplineEditor.
	/// </summary>
	internal class CardinalSplineEditor : PolylineEditor
	{
		public CardinalSplineEditor()
		{
			_supportBoundary = true;
		}
		protected override void SetCustomControlPoints()
		{
			ShapeCardinalSpline objShape = _shape as ShapeCardinalSpline;
            
            List<PointF> vertices;
            if( objShape == null || 
				null == ( vertices = objShape.Points ) )
			{
				return;
			}
			// Handles are added in point order, which lets the handle index double as the point
			// index when moving.
			foreach( PointF pt in vertices )
			{
				_controlPointManager.AddControlPoint( ControlPointType.Vertex, pt );
			}			
		}

		protected override void MoveCustomControlPointTo( IShape shape, ControlPoint ptControl, float x, float y )
		{
			ShapeCardinalSpline objShape = shape as ShapeCardinalSpline;
			if( ptControl.Type == ControlPointType.Vertex )
			{
				int iIndex = _controlPointManager.SearchControlPointByType( ptControl );
				// A negative index means the handle was not found, and nothing moves.
				if( iIndex >= 0 )
				{
					objShape.MovePointTo( iIndex, x, y );
				}
			}
		}
	}
}
