/*
 * Edits an L shape by adding one thickness handle to the frame handles that the base editor
 * manages. The handle is placed inset from the shape's corner by the current thickness. Dragging
 * it is turned back into a thickness by GetData, which measures from the same corner. One move
 * path writes that thickness straight onto a given shape. The other wraps it in LShapeData and
 * sends a modify request through the edit notifier. Frame resizes go through the base class first,
 * and are then followed by a flip worked out from the box as it was before the resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	internal class LShapeEditor : ShapeEditor
	{
		public LShapeEditor()
		{
			_supportBoundary = true;
		}

		#region Override ShapeEditor
		//////////////////////////////////////////////////////////////////////////
		//extends ShapeEditor
		protected override RectangleF GetBodyBox()
		{
			return ((ShapeL)_shape).BodyBox;
		}

		public override void DrawControlPoints(Graphics g)					
		{
			EditorHelper.DrawControlPoints(g, _controlPointManager, 
											_imageSpaceConverter, 
											_selectedShapeDrawer, 
											ControlPointType.LShapeThicknessPoint);
		}

		public override void DrawControlPointsWithTransformation(Graphics g)	
		{
			EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, 
																_imageSpaceConverter, 
																_selectedShapeDrawer,
																_shape.Center,
																ControlPointType.LShapeThicknessPoint);
		}

		/////////////////////////////////////////////////////////////
		/////Get custom control points
		protected override void SetCustomControlPoints()	
		{
			// The handle position depends on the current corner and thickness, so it has to be
			// rebuilt whenever either of them changes.
			PointF pt = ConstructThicknessControlPoint();

			//register
			_controlPointManager.AddControlPoint(ControlPointType.LShapeThicknessPoint, pt);
		}

		/////////////////////////////////////////////////////////////
		/////Move control points
		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y) 			
		{
			// Changes the passed shape directly. The overload below never touches _shape and only
			// issues a modification request.
			ShapeL objLShape = shape as ShapeL;

			if (ptControl.Type == ControlPointType.LShapeThicknessPoint)
			{
				double dThickness;

				GetData(objLShape, x, y, out dThickness);

				objLShape.Thickness = dThickness;
			}
		}

		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			// _shape is not modified here. The thickness from GetData is wrapped in a
			// ShapeDataItem and handed to FireEvent_AskToModifyShape.
			ShapeL objShape = _shape as ShapeL;

			if (ptControl.Type == ControlPointType.LShapeThicknessPoint)
			{
				double thickness;
				GetData(objShape, x, y, out thickness);

				LShapeData lShapeData = new LShapeData(thickness);

				ShapeDataItem sdi = new ShapeDataItem(ShapePropertyType.LShape, lShapeData);
				_editNotifier.FireEvent_AskToModifyShape(_shape, sdi);
			}
		}
		/////////////////////////////////////////////////////////////
		/////Normalize control points
		public override bool IsCurrentControlPointNormalizable()
		{
			// Only the frame corners are normalized. The thickness handle passes through
			// unconstrained.
			return UtilEditShape.IsFrameCorner(_currentControlPoint);
		}

		public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
		{
			ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
		}

		/////////////////////////////////////////////////////////////
		/////Wrap the shape
		protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
		{
			ShapeL objShape = shape as ShapeL;

			// The box is captured before the base resize because the flip decision compares the
			// old box with the dragged frame point. Reading it after the base call would give the
			// box that has already been resized.
			RectangleF rcOld = objShape.Box;

			base.MoveFrameControlPointTo(shape, type, x, y);

			//flip shape if need
			FlipResult flipResult = UtilEditShape.DetermineFlipForBoxResize( rcOld, 
																type,
																x, y);
			objShape.FlipShape(flipResult);
		}

#endregion

#region Private methods
		//////////////////////////////////////////////////////////////////////////
		//private methods
		private void GetData(ShapeL shape, float x, float y, out double thickness)
		{
			// Zero is the result for a null shape and for a box whose width is not positive. The
			// height is not checked.
			thickness = 0;

			if (shape == null)
				return;

			RectangleF rc = shape.Box;

			//focus on the corner that related to thickness
			UtilValueRange.ClampFloat(ref x, rc.Left, rc.Right);
			UtilValueRange.ClampFloat(ref y, rc.Top, rc.Bottom);

			if (rc.Width <= 0)
				return;

			double w;
			double h;

			// The distances are taken from the two edges that meet at the L's corner. For example,
			// take a box from (0,0) to (100,60) with the corner at LeftTop and the point at
			// (30,20). That gives w=30 and h=20, so the thickness is 20.
			switch (shape.Corner)
			{
				case RectCorner.LeftTop:
					w = x - rc.Left;
					h = y - rc.Top;
					break;
				case RectCorner.RightTop:
					w = rc.Right - x;
					h = y - rc.Top;
					break;
				case RectCorner.RightBottom:
					w = rc.Right - x;
					h = rc.Bottom - y;
					break;
				default:
					//LowerLeft
					w = x - rc.Left;
					h = rc.Bottom - y;
					break;
			}
			thickness = Math.Min(w, h);

			//constrain to the shorter side
			double dMin = Math.Min(rc.Width, rc.Height);

			// The result is capped by the shorter side. In the 100 by 60 box, a point at (90,80)
			// is first clamped to (90,60), which gives w=90 and h=60 and so a thickness of 60.
			thickness = Math.Min(thickness, dMin);
		}

		/// <summary>
		///  Construct control point for thickness
		/// </summary>
		/// <returns></returns>
		private PointF ConstructThicknessControlPoint()
		{
			ShapeL shape = _shape as ShapeL;

			RectangleF rc = shape.Box;

			// The handle is inset diagonally from the corner by the thickness, which makes it the
			// inverse of GetData. With the corner at LeftTop, a box at (0,0) and a thickness of
			// 15, the handle sits at (15,15), and dragging it there gives 15 back.
			double dThickness = shape.ActualThickness;

			//center
			double xCenter = rc.X + dThickness;
			double yCenter;

			switch (shape.Corner)
			{
				case RectCorner.LeftTop:
					xCenter = rc.Left + dThickness;
					yCenter = rc.Top + dThickness;
					break;
				case RectCorner.RightTop:
					xCenter = rc.Right - dThickness;
					yCenter = rc.Top + dThickness;
					break;
				case RectCorner.RightBottom:
					xCenter = rc.Right - dThickness;
					yCenter = rc.Bottom - dThickness;
					break;
				default:
					//LowerLeft
					xCenter = rc.Left + dThickness;
					yCenter = rc.Bottom - dThickness;
					break;
			}

			return new PointF((float)xCenter, (float)yCenter);
		}

#endregion
	}
}
