/*
 * Builds an L shape from a dragged rectangle: the shape is created on first use, then each update
 * copies the rectangle's edges and derives the thickness and the corner from them.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	internal class LShapeCreator : RectangleCreator
	{
		protected override void UpdateShapeData()
		{
			ShapeL shape = _shape as ShapeL;

			shape.SetData(_left, _top, _right, _bottom);

			double absw = Math.Abs(_right - _left);
			double absh = Math.Abs(_bottom - _top);
			// Thickness is a quarter of the shorter side, whatever the drag direction: a 40 by 100
			// drag gives 10, and a zero-width drag gives 0.
			shape.Thickness = Math.Min(absw, absh) * 0.25;
			shape.Corner = ShapeL.DetermineCornerPosition(_left, _top, _right, _bottom);
		}

#region Override RectangleCreator
		//Step 1: Initialize the creation of the shape object
		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapeL();

				SetDefaultSettingsForShape();
			}
		}
#endregion
	}
}
