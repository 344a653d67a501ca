/*
 * Lets the user resize a chevron's head by dragging a shoulder handle. The handle is placed from
 * the shape's Box and HeadWidth according to the arrow's Direction. A drag turns the handle
 * position back into a HeadWidth fraction through the matching direction-specific calculation, and
 * each Construct and Calc pair is an exact inverse before ConstrainValue is applied. The result is
 * either written straight onto a given shape or sent as an ArrowHead change request through the
 * edit notifier.
 */
using System;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;
using System.Drawing;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for ChevronEditor.
	/// </summary>
	internal class ChevronEditor : BlockArrowEditor
	{
		public ChevronEditor() : base()
		{
			_supportBoundary = true;
		}

		#region Protected Methods

		protected override PointF ConstructShoulderControlPoint()
		{
			PointF arrowShoulderPt;
			ArrowDirection dir = ( ( _shape as ShapeChevron ) as ShapeBlockArrow ).Direction;

			switch( dir )
			{
				case ArrowDirection.Left:
					arrowShoulderPt = ConstructShoulderControlPointLeft();
					break;
				case ArrowDirection.Up:
					arrowShoulderPt = ConstructShoulderControlPointUp();
					break;
				case ArrowDirection.Down:
					arrowShoulderPt = ConstructShoulderControlPointDown();
					break;
				// Any direction other than Left, Up or Down, Right included, uses the
				// right-pointing layout.
				default:
					arrowShoulderPt = ConstructShoulderControlPointRight();
					break;
			}
			return arrowShoulderPt;
		}

		protected virtual void CalcArrowShoulder( RectangleF r, PointF ptShoulder, out float headWidth )
		{
			ArrowDirection dir = ( ( _shape as ShapeChevron ) as ShapeBlockArrow ).Direction;

			switch( dir )
			{
				case ArrowDirection.Left:
					CalcArrowShoulderLeft( r, ptShoulder, out headWidth );
					break;
				case ArrowDirection.Up:
					CalcArrowShoulderUp( r, ptShoulder, out headWidth );
					break;
				case ArrowDirection.Down:
					CalcArrowShoulderDown( r, ptShoulder, out headWidth );
					break;
				default:
					CalcArrowShoulderRight( r, ptShoulder, out headWidth );
					break;
			}
		}
		#endregion
		#region Overrides
		protected override void MoveCustomControlPointTo( IShape shape, ControlPoint ptControl, float x, float y )
		{
			ShapeChevron objShape = shape as ShapeChevron;
			if( ptControl.Type == ControlPointType.ArrowShoulder )
			{
				float headWidth;

				//Calc the head length
				GetHeadWidth( objShape, ptControl, x, y, 
					out headWidth ); 

				// Writes the new fraction directly on the shape passed in, not on _shape.
				objShape.HeadWidth = headWidth;
			}
		}

		protected override void MoveCustomControlPointTo( ControlPoint ptControl, float x, float y )
		{
			ShapeChevron objShape = _shape as ShapeChevron;
			if( ptControl.Type == ControlPointType.ArrowShoulder )
			{
				float headWidth;

				//Calc the head length
				GetHeadWidth( objShape, ptControl, x, y,
					out headWidth );

				//Indirectly affect the shape
				double headWidthD = ( double )headWidth;			
				// The value is widened to double and sent as a request; _shape itself is not
				// changed here.
				ShapeDataItem data = new ShapeDataItem( ShapePropertyType.ArrowHead, headWidthD );
				_editNotifier.FireEvent_AskToModifyShape( _shape, data );
			}
		}
		#endregion

		private PointF ConstructShoulderControlPointRight()
		{
			ShapeChevron objShape = _shape as ShapeChevron;
			RectangleF r = objShape.Box;

			// The head occupies the right part of the box; with left 0, width 100 and HeadWidth
			// 0.3, the handle sits at x = 70 on the top edge.
			float x = ( float )( r.Left + r.Width * ( 1 - objShape.HeadWidth ) );
			float y = r.Top;
			return new PointF( x, y );
		}

		private PointF ConstructShoulderControlPointLeft()
		{
			ShapeChevron objShape = _shape as ShapeChevron;
			RectangleF r = objShape.Box;

			// This mirrors the right case and equals left + width * HeadWidth, measured from the
			// left edge.
			float x = ( float )( r.Right - r.Width * ( 1 - objShape.HeadWidth ) );
			float y = r.Top;
			return new PointF( x, y );
		}

		private PointF ConstructShoulderControlPointUp()
		{
			ShapeChevron objShape = _shape as ShapeChevron;
			RectangleF r = objShape.Box;

			// Up and Down keep the handle on the left edge and measure HeadWidth along the height,
			// from the top and bottom edges respectively.
			double dmid = r.Height * objShape.HeadWidth;

			float x = r.Left;
			float y = ( float )( r.Top + dmid );
			return new PointF( x, y );
		}

		private PointF ConstructShoulderControlPointDown()
		{
			ShapeChevron objShape = _shape as ShapeChevron;
			RectangleF r = objShape.Box;

			double dmid = r.Height * objShape.HeadWidth;

			float x = r.Left;
			float y = ( float )( r.Bottom - dmid );
			return new PointF( x, y );
		}

		private void CalcArrowShoulderRight( RectangleF r, PointF ptShoulder, out float headWidth )
		{
			headWidth = 0;
			if( r.Width > 0 )
			{
				// This inverts ConstructShoulderControlPointRight: dragging that handle from x =
				// 70 to x = 60 in a box of width 100 gives 1 - 60/100 = 0.4.
				headWidth = 1 - ( ptShoulder.X - r.Left ) / r.Width;
			}
			else
			{
				// A zero or negative width skips the division and falls back to 1.
				headWidth = 1;
			}
			ConstrainValue( ref headWidth );
		}

		private void CalcArrowShoulderLeft( RectangleF r, PointF ptShoulder, out float headWidth )
		{
			headWidth = 0;
			if( r.Width > 0 )
			{
				headWidth = ( ptShoulder.X - r.Left ) / r.Width;
			}
			else
			{
				headWidth = 1;
			}
			ConstrainValue( ref headWidth );
		}

		private void CalcArrowShoulderUp( RectangleF r, PointF ptShoulder, out float headWidth )
		{
			headWidth = 0;
			if( r.Height > 0 )
			{
				headWidth = ( ptShoulder.Y - r.Top ) / r.Height;
			}
			else
			{
				headWidth = 1;
			}
			ConstrainValue( ref headWidth );
		}

		private void CalcArrowShoulderDown( RectangleF r, PointF ptShoulder, out float headWidth )
		{
			if( r.Height > 0 )
			{
				headWidth = ( r.Bottom - ptShoulder.Y ) / r.Height;
			}
			else
			{
				headWidth = 1;
			}
			ConstrainValue( ref headWidth );
		}

		#region Common acts
		private void GetHeadWidth( ShapeBlockArrow objShape, ControlPoint ptControl, float x, float y,
			out float headWidth )
		{
			RectangleF r = objShape.Box;
			PointF ptShoulder = new PointF( x, y );
			// Only the drag position and the shape's Box matter; ptControl is not used in the
			// calculation.
			CalcArrowShoulder( r, ptShoulder,
				out headWidth ); 
		}
		#endregion
	}
}
