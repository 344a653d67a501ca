/*
 * Builds a blur region from a polygon the user clicks out. The outline is drawn in highlight style
 * as a ShapePolygon, and a ShapePolygonBlur bound to the picture box is kept beside it. On
 * finishing, the outline's vertices are handed to the blur shape, which is committed in place of
 * the outline.
 */
using System.Collections.Generic;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	class PolygonBlurCreator : PolygonCreator
	{
		private ShapePolygonBlur _shapeReal;

		#region Override
		public override void ReleaseResource()
		{
			if (_shape != null) { _shape.Dispose(); _shape = null; }
			if (_shapeReal != null) { _shapeReal.Dispose(); _shapeReal = null; }
		}

		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapePolygon();
				EditorHelper.ConfigHighlightStyleForShape(_shape);
			}
			if (_shapeReal == null)
			{
				_shapeReal = new ShapePolygonBlur();
				_shapeReal.PicBox = this._picBox;
			}
		}

		public override void FinishOperation()
		{
			if (IsEditing)
			{
				RemoveRedundantVertices();
				// Pruning runs first, so the blur shape receives the points left after redundant
				// vertices are removed from the outline.
				List<System.Drawing.PointF> points = UtilData.ClonePoints(((ShapePolygon)_shape).GetData());
				_shapeReal.SetData(points);
				FinishCreatingGraphic(_shapeReal);
			}
		}
		#endregion
	}
}
