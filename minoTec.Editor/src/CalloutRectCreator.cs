using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutRectCreator.
	/// </summary>
	internal class CalloutRectCreator: RectangleCreator
	{
		#region Fields
		/// <summary>
		/// Rates are fractions of the box size measured from the left and bottom edges.
		/// </summary>
		protected double _tipLengthRate = 0.25;		//Tip y to Base Y
		protected double _tipXPosRate = 0.25;		//User specified tip x position
		#endregion

		#region Constructors
		public CalloutRectCreator()
		{
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			//User specified tip position
			float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
			// Example: box (0,0)-(100,40) gives tip (25,50).
			float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );
			
			//Assign the properties
			( ( ShapeCalloutBoxRect )_shape ).SetBox( _left, _top, _right, _bottom );
			( ( ShapeCalloutBoxRect )_shape ).SetTip( tipX, tipY );
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxRect();

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
