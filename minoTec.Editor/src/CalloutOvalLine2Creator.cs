/*
 * Creates an oval callout whose pointer bends once: the tip is set below the box, then a mid point
 * is hung straight under the oval's base point.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutOvalLine2Creator.
	/// </summary>
	internal class CalloutOvalLine2Creator: CalloutOvalCreator
	{
		#region Fields
		protected double _midLengthRate;
		protected double _basePointAngle = 180;
		#endregion

		#region Constructors
		public CalloutOvalLine2Creator()
		{
			_tipLengthRate = 0.8;
			_tipXPosRate = 0.25;
			_midLengthRate = 0.5;
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			ShapeCalloutBoxOvalLine2 callout = _shape as ShapeCalloutBoxOvalLine2;
			if( callout != null )
			{
				//User specified tip position
				float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
				float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );
			
				//Callout box & tip
				callout.SetBox( _left, _top, _right, _bottom );
                
                // The angle is assigned before GetBasePointPhysicalPosition is read below, so the
                // mid point follows this angle rather than any earlier one.
                callout.BasePointAngle = _basePointAngle;
				callout.SetTip( tipX, tipY );
				
                //Calculate the mid point
                PointF basePt = callout.GetBasePointPhysicalPosition();

                float midX = basePt.X;
                // The mid point drops half the box height below the base point; with a box 60 high
                // it sits 30 below, while the tip at rate 0.8 sits 48 below the bottom.
                float midY = basePt.Y + (float)( ( _bottom - _top ) * _midLengthRate );
                callout.MidPoint = new PointF( midX, midY );
			}
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxOvalLine2();

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
