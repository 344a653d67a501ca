using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutOvalCreator.
	/// </summary>
	internal class CalloutOvalCreator: RectangleCreator
	{
		#region Constructors

		public CalloutOvalCreator()
		{
		}
		#endregion

		#region Fields
		/// <summary>
		/// These fields hide any same-named fields of the base class; subclasses adjust these ones.
		/// </summary>
		protected double _tipLengthRate = 0.25;		//Tip y to Base Y
		protected double _tipXPosRate = 0.25;		//User specified tip x position
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			//User specified tip position
			float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
			// Example: box (0,0)-(80,40) gives tip (20,50).
			float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );
			   
			//Assign the properties

			//Callout box
			ShapeCalloutBoxOval callout = ( ShapeCalloutBoxOval )_shape;
			callout.SetBox( _left, _top, _right, _bottom );
			callout.SetTip( tipX, tipY );
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxOval();

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
