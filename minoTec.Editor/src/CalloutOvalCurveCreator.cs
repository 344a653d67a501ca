/*
 * Builds an oval callout with a curved pointer while a box is dragged out. The tip hangs below the
 * box, and a Bezier control point is taken from the ellipse and set level with the tip.
 */
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutOvalCurveCreator.
	/// </summary>
	internal class CalloutOvalCurveCreator: CalloutOvalCreator
	{
		#region Fields
		protected double _basePointAngle = 150;
		#endregion

		#region Constructors
		public CalloutOvalCurveCreator()
		{
			// The tip sits one full box height below the bottom edge; for a box from (0,0) to
			// (100,50) the tip is (25,100).
			_tipLengthRate = 1;
			_tipXPosRate = 0.25;
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			//User specified tip position
			float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
			float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );

            ShapeCalloutBoxOvalCurve callout = _shape as ShapeCalloutBoxOvalCurve;

            //Assign the properties
            //Callout box rect & tip
		    callout.SetBox( _left, _top, _right, _bottom );
		    callout.SetTip( tipX, tipY );

            //Control point
            PointF pt = UtilGraphic.CalcPointOnEllipse( new RectangleF( _left, _top, _right-_left, _bottom-_top ), _basePointAngle );
			// Only the X comes from the ellipse point at _basePointAngle; the Y is the tip's, so
			// the control point lies level with the tip.
			callout.BezierControlPoint = new PointF( pt.X, tipY );
		}

		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxOvalCurve();

				//Default settings for shape
                SetDefaultSettingsForShape();
			}
		}
		#endregion
	}
}
