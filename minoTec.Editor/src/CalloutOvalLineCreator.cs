/*
 * Creates a straight-pointer oval callout, with the tip at a quarter of the box width and 0.8 box
 * heights below its bottom.
 */
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutOvalLineCreator.
	/// </summary>
	internal class CalloutOvalLineCreator: CalloutOvalCreator
	{
		#region Constructors
		public CalloutOvalLineCreator()
		{
			_tipLengthRate = 0.8;
			_tipXPosRate = 0.25;
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			ShapeCalloutBoxOvalLine callout = _shape as ShapeCalloutBoxOvalLine;
			// A shape of another type makes the update do nothing.
			if( callout != null )
			{
				//User specified tip position
				float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
				// For a box from (0,0) to (100,50): tipX = 0 + 100 * 0.25 = 25, tipY = 50 + 50 *
				// 0.8 = 90.
				float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );

				//Callout box & tip
				callout.SetBox( _left, _top, _right, _bottom );
				callout.SetTip( tipX, tipY );
			}
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxOvalLine();

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
