/*
 * Polygon editing reuses polyline editing but turns on boundary support.
 */
namespace minoTec.Editor
{
	class PolygonEditor : PolylineEditor
	{
		public PolygonEditor()
		{
			_supportBoundary = true;
		}
	}
}
