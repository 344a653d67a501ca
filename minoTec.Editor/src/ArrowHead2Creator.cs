/*
 * Creates ShapeArrowHead2 shapes, pointing up unless a direction is given. A click made without
 * dragging gets a fixed 90 by 120 box anchored at the press point.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	internal class ArrowHead2Creator : BlockArrowCreator
    {
		private const double DefaultHeadWidth = 0.7;
		private const float DefaultWidth_InCreation = 90f;
		private const float DefaultHeight_InCreation = 120f;

		public ArrowHead2Creator()
		{
			_direction = ArrowDirection.Up;
		}


		public ArrowHead2Creator(ArrowDirection direction)
		{
			_direction = direction;
		}


		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapeArrowHead2(_direction);
				SetDefaultSettingsForShape();
			}
		}

		protected override void CheckShapeSize()
		{
			if (_shape != null)
			{
				// Only a click with no mouse movement gets the default size; a drag keeps the box
				// it produced.
				if (!_mouseMoved)
				{
					_left = _xImageOrg;
					_top = _yImageOrg;
					_right = _left + DefaultWidth_InCreation;
					_bottom = _top + DefaultHeight_InCreation;
					UpdateShapeData();
				}
			}
		}
	}
}
