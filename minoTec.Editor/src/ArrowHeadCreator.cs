using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape creator for arrow head objects.
	/// </summary>
	internal class ArrowHeadCreator : BlockArrowCreator
	{
		/// <summary>
		/// The default head width of the arrow head.
		/// </summary>
		private const double DefaultHeadWidth = 0.7;
		/// <summary>
		/// The default width of the arrow head when creating it.
		/// </summary>
		private const float DefaultWidth_InCreation = 90; 
		/// <summary>
		/// The default height of the arrow head when creating it.
		/// </summary>
		private const float DefaultHeight_InCreation = 120;
		
		public ArrowHeadCreator()
		{
			// The parameterless creator makes arrow heads that point up.
			_direction = ArrowDirection.Up;
		}
	
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="direction">The up direction of the arrow head.</param>
		public ArrowHeadCreator(ArrowDirection direction)
		{
			_direction = direction;
		}

		#region Override

		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				// The head width is set before the default style settings are applied.
				_shape = new ShapeArrowHead(_direction);
				(_shape as ShapeArrowHead).HeadWidth = DefaultHeadWidth;
				SetDefaultSettingsForShape();
			}
		}

        protected override void CheckShapeSize()
		{
			// A click without a drag still makes a shape of usable size, 90 by 120 image units
			// from the click point.
			if ((_shape != null)
				&& !_mouseMoved)
			{
				// Make the shape a default visual size when mouse click 
				// at a point.
				_left = _xImageOrg;
				_top = _yImageOrg;
				_right = _left + DefaultWidth_InCreation;
				_bottom = _top + DefaultHeight_InCreation;
				UpdateShapeData();
			}
		}

		#endregion
	}
}
