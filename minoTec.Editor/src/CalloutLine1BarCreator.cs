using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutLine1BarCreator.
	/// </summary>
	internal class CalloutLine1BarCreator: CalloutLineCreator
	{
		#region Fields
		/// <summary>
		/// Chooses whether the tip hangs below the box or sticks out to its left.
		/// </summary>
		private LineOrientation _orientation;
		#endregion

		#region Constructors
		public CalloutLine1BarCreator()
		{
			// The bar callout is created without a border.
			_hasBorder = false;
		}

		public CalloutLine1BarCreator( LineOrientation orientation )
		{
			_hasBorder = false;
			_orientation = orientation;
		}
		#endregion

		#region Overrides
		protected override void UpdateShapeData()
		{
			// Stays silent when the shape is of another type, so nothing is set.
			ShapeCalloutBoxRectLine1Bar shape = _shape as ShapeCalloutBoxRectLine1Bar;
			if( shape != null )
			{
				//Callout box rect & tip
				shape.SetBox( _left, _top, _right, _bottom );

				switch( _orientation )
				{
					case LineOrientation.Horizontal:
					{
						//Tip extension to bottom
						float tipX = _left + (float)( ( _right - _left ) * _tipXPosRate ); 
						// With the default rates, a box from (0,0) to (100,50) puts the tip at
						// (25,75).
						float tipY = _bottom + (float)( ( _bottom - _top ) * _tipLengthRate );
						shape.SetTip( tipX, tipY );
						break;
					}
					case LineOrientation.Vertical:
					{
						//Tip extension to left
						float tipX = _left - (float)( ( _right - _left ) * _tipLengthRate ); 
						float tipY = _top + (float)( ( _bottom - _top ) * _tipXPosRate );
						shape.SetTip( tipX, tipY );
						break;
					}
				}


				//Callout box base position
				shape.BoxBasePoint.Position = _basePosition;
			}
		}

		/// <summary>
		/// Creates the shape only once; later calls keep the existing object and its settings.
		/// </summary>
		protected override void CheckShapeObject()
		{
			if( _shape == null ) 
			{
				_shape = new ShapeCalloutBoxRectLine1Bar();

				//Default settings for shape
                SetDefaultSettingsForShape();

				//Default style settings for shape
				_shape.StyleSettings.FillSettings.FillType = FillType.None;

				//The other special settings
				( ( ShapeCalloutBoxRectLine1Bar )_shape ).BarOrientation = _orientation;

				// The base side must match the edge the bar is put on: the right edge for a
				// horizontal orientation, the top edge for a vertical one.
				ShapeCalloutBoxRectLine1Bar childShape = ( ShapeCalloutBoxRectLine1Bar )_shape;
				switch( _orientation )
				{
					case LineOrientation.Horizontal:
						childShape.BoxBasePoint.Side = BoxSide.Right;
						childShape.BaseBarPosition = 1;
						break;
					case LineOrientation.Vertical:
						childShape.BoxBasePoint.Side = BoxSide.Top;
						childShape.BaseBarPosition = 0;
						break;
				}
			}
		}
		#endregion
	}
}
