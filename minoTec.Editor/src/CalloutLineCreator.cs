using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutLineCreator.
	/// </summary>
	internal class CalloutLineCreator: RectangleCreator
	{
		#region Fields
		/// <summary>
		/// Rates are fractions of the box size; the tip is placed below the bottom edge by this
		/// fraction of the height.
		/// </summary>
		protected double _tipLengthRate = 0.5;		//Tip y to Base Y
		protected double _tipXPosRate = 0.25;		//User specified tip x position
		/// <summary>
		/// Fraction along the box side where the pointer leaves the box.
		/// </summary>
		protected double _basePosition = 0.75;
		protected bool _hasBorder = true;
		#endregion

		#region Constructors
		public CalloutLineCreator()
		{
			_hasBorder = true;
		}

		public CalloutLineCreator( bool hasBorder )
		{
			_hasBorder = hasBorder;
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			ShapeCalloutBoxRectLine callout = _shape as ShapeCalloutBoxRectLine;
			if( callout != null )
			{
				//Tip position: extend to the botton
				float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
				// Example: box (0,0)-(100,40) with default rates gives tip (25,60).
				float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );

				//Assign to the shape object

				//Callout box rect & tip
				callout.SetBox( _left, _top, _right, _bottom );
				callout.SetTip( tipX, tipY );
				
				//Callout box base position
				callout.BoxBasePoint.Position = _basePosition;
			}
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				// Created only once; the border flag in force at that moment decides whether a
				// fill is applied.
				_shape = new ShapeCalloutBoxRectLine( _hasBorder );

				//Default settings for shape
                SetDefaultSettingsForShape();

				//Default style settings for shape
				if( !_hasBorder )
				{
					_shape.StyleSettings.FillSettings.FillType = FillType.None;
				}
			}
		}
		#endregion
	}
}
