/*
 * Specializes polyline creation to closed polygons. The shape is a ShapePolygon, and finishing
 * needs at least three vertices left after redundant ones are pruned. Point adding, trailing-point
 * moving and pruning are redirected to the polygon type.
 */
using System.Drawing;

using minoTec.Document;
using minoTec.Render;

namespace minoTec.Editor
{
	internal class PolygonCreator : PolylineCreator
	{
		public PolygonCreator()
		{
			_minRequiredVertices = 3; // can be constructed as polygon
		}

		#region Override: ShapeCreator
		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapePolygon();
				SetDefaultSettingsForShape();
			}
		}
		#endregion

		#region Override
		protected override void MoveLastPointTo(float xImage, float yImage)
		{
			int pointCount = ((ShapePolygon)_shape).PointCount;
			((ShapePolygon)_shape).MovePointTo(pointCount - 1, xImage, yImage);
		}

		/// <summary>
		/// Each click adds the point twice: the first copy stays as the placed vertex, and the
		/// second becomes the last point that MoveLastPointTo drags with the mouse.
		/// </summary>
		protected override void AddPointToShape(PointF pt)
		{
			((ShapePolygon)_shape).AddPoint(pt);
			((ShapePolygon)_shape).AddPoint(pt);
		}

		protected override void RemoveRedundantVertices()
		{
			((ShapePolygon)_shape).RemoveRedundantVertices();
		}
		#endregion
	}
}
