/*
 * Creates block arcs using the oval creator's drag flow, but overrides how the dragged box is
 * applied so that the arc's start angle follows any flip of the box. CheckShapeObject creates the
 * ShapeBlockArc and applies its default settings.
 */
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Editor
{
	/// <summary>
	/// Shape creator for block arc objects.
	/// </summary>
    internal class BlockArcCreator : OvalCreator
    {
	    #region Overridden from OvalCreator

		protected override void UpdateShapeData()
		{
			ShapeBlockArc objShape = _shape as ShapeBlockArc;
            objShape.SetData(_left, _top, _right, _bottom);
            
            // Update the start arc angle of the shape.
            // If the creating rectangle is flipped, update also Arc angle.
			double initialStartArcAngle = Constants.DefaultBlockArcStartAngle;
			double initialEndArcAngle 
				= initialStartArcAngle + Constants.DefaultBlockArcSweepAngle;
            // A single-axis flip reverses the arc's direction, so the mirrored end angle becomes
            // the new start. Flipping both axes keeps the direction, so the start angle itself is
            // flipped.
            switch (UtilFlip.DetermineFlipResultForBox((double)_left, (double)_top, 
             	(double)_right, (double)_bottom))
            {
             	case FlipResult.FlipX:
             		objShape.StartAngle = UtilFlip.HorizontalFlipAngle(initialEndArcAngle);
             		break;
             	case FlipResult.FlipY:
             		objShape.StartAngle = UtilFlip.VerticalFlipAngle(initialEndArcAngle);
             		break;
             	case FlipResult.FlipXY:
             		objShape.StartAngle = UtilFlip.XYFlipAngle(initialStartArcAngle);
					break;
             	default:
             		objShape.StartAngle = initialStartArcAngle;
					break;
            }
		}

		protected override void CheckShapeObject()
		{
			// The shape is created only once; later calls keep the existing one and its settings.
			if (_shape == null)
			{
				_shape = new ShapeBlockArc();
				SetDefaultSettingsForShape();
			}
		}
		
		#endregion
	}
}
