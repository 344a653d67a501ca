/*
 * Creates arrow callout shapes, pointing right unless a direction is given, and builds the shape
 * once, with default settings, when none exists yet.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	internal class ArrowCalloutCreator : BlockArrowCreator
    {
		public ArrowCalloutCreator()
		{
			_direction = ArrowDirection.Right;
		}


		public ArrowCalloutCreator(ArrowDirection direction)
		{
			_direction = direction;
		}


		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapeArrowCallout(_direction);
				SetDefaultSettingsForShape();
			}
		}
	}
}
