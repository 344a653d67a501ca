/*
 * Creates a plaque like a rectangle, making the shape with default settings on first need.
 */
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    //
    // PlaqueCreator
	//
	internal class PlaqueCreator: RectangleCreator
	{
		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapePlaque();
				SetDefaultSettingsForShape();
			}
		}
	}
}
