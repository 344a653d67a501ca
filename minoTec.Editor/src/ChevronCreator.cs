/*
 * Creates chevron shapes pointing in a chosen direction, Right when none is given; the direction
 * is fixed into the ShapeChevron when CheckShapeObject first builds it.
 */
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for ChevronCreator.
	/// </summary>
	internal class ChevronCreator: BlockArrowCreator
	{
		#region Constructors
		public ChevronCreator()
		{
			_direction = ArrowDirection.Right;
		}

		public ChevronCreator( ArrowDirection direction )
		{
			_direction = direction;
			
		}
		#endregion

		#region Overrides
		protected override void CheckShapeObject()
		{
			if( _shape == null )
			{
				_shape = new ShapeChevron( _direction );

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
