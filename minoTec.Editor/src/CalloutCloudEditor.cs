/*
 * Gives a cloud callout one extra handle at its tip. The handle is placed from the shape's Tip and
 * drawn alone by both EditorHelper drawing paths. Moving it either sets the tip straight on a
 * given shape or sends a TipPoint change request through the edit notifier.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	/// <summary>
	/// Summary description for CalloutCloudEditor.
	/// </summary>
	internal class CalloutCloudEditor: CalloutBoxRectEditor
	{
		#region Overrides
		protected override void SetCustomControlPoints()
		{
			PointF pt = ((ShapeCalloutCloud)_shape).Tip;
			_controlPointManager.AddControlPoint( ControlPointType.CalloutTip, pt );
		}

		public override void DrawControlPoints( Graphics g )
		{
			EditorHelper.DrawControlPoints2( g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, 
				new ControlPointType[] { ControlPointType.CalloutTip } );
		}

		public override void DrawControlPointsWithTransformation( Graphics g )
		{
			// The same single tip handle, drawn with the shape's transformation applied around its
			// Center.
			EditorHelper.DrawControlPointsWithTransformation2( g, 
				_controlPointManager, 
				_imageSpaceConverter, 
				_selectedShapeDrawer, 
				_shape.Center,
                new ControlPointType[] { ControlPointType.CalloutTip } );
		}

		protected override void MoveCustomControlPointTo( IShape shape, ControlPoint ptControl, float x, float y )
		{
			// Only the tip type is handled; any other control point type leaves the shape
			// unchanged.
			ShapeCalloutCloud pennant = shape as ShapeCalloutCloud;
			
			ControlPointType ptType = ptControl.Type;
			switch( ptType )
			{
				case ControlPointType.CalloutTip:
					PointF pt = new PointF( x, y );
					pennant.SetTip( pt );
					break;
			}
		}

		protected override void MoveCustomControlPointTo( ControlPoint ptControl, float x, float y )
		{
			ControlPointType ptType = ptControl.Type;
			switch( ptType )
			{
				case ControlPointType.CalloutTip:
					PointF pt = new PointF( x, y );
					// This overload does not touch the shape; the new tip goes out as a request
					// carried by the notifier event.
					ShapeDataItem data = new ShapeDataItem( ShapePropertyType.TipPoint, pt );
					_editNotifier.FireEvent_AskToModifyShape( _shape, data );
					break;
			}
		}
		#endregion
	}
}
