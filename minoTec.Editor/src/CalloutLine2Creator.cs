using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	internal class CalloutLine2Creator: CalloutLineCreator
	{
		/// <summary>
		/// These initial values are replaced in both constructors, where the mid length becomes
		/// 0.25.
		/// </summary>
		protected double _midLengthRate = 0.3;	//Middle point y coord. to Base Y coord
		protected double _midXPosRate = 0.75;   //Halfway between base position and tip position

		#region Constructors
		public CalloutLine2Creator()
		{
			//Default setting is the same with the underlying ShapeCalloutBoxRectLine object
			_tipLengthRate = 0.8;
			_tipXPosRate = 0.25;
			_midLengthRate = 0.25;
			_basePosition = 0.75;
			_hasBorder = true;
		}

		public CalloutLine2Creator( bool hasBorder )
		{
			//Default setting is the same with the underlying ShapeCalloutBoxRectLine object
			_tipLengthRate = 0.8;
			_tipXPosRate = 0.25;
			_midLengthRate = 0.25;
			_basePosition = 0.75;
			_hasBorder = hasBorder;
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			ShapeCalloutBoxRectLine2 callout = _shape as ShapeCalloutBoxRectLine2;
			if( callout != null )
			{
				//Tip position: to the botton, sticking out
				float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
				// Example: box (0,0)-(100,50) gives tip (25,90) and mid point (75,62.5), so the
				// pointer bends toward the tip.
				float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );				

				//Mid point position: to the botton, on the box
				float midX = _left + (float)( ( _right - _left ) * _midXPosRate ); 
				float midY = _bottom + (float)( ( _bottom - _top ) * _midLengthRate );	
				
				//Assign the properties

				//Callout box rect & tip
				callout.SetBox( _left, _top, _right, _bottom );
				callout.SetTip( tipX, tipY );
				
				//Mid point
				callout.MidPoint = new PointF( midX, midY );
				
				//Callout box base position
				callout.BoxBasePoint.Position = _basePosition;
			}
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				// The border flag is passed to the shape constructor, so it is fixed when the
				// shape is created.
				_shape = new ShapeCalloutBoxRectLine2( _hasBorder );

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
