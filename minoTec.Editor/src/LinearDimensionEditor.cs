/*
 * Edits a linear dimension through two kinds of handles. Circles mark its start and end points,
 * and diamonds mark the four outer vertices of its two witness lines. The witness handles are
 * registered first, so their index within the type (0 and 1 on the start line, 2 and 3 on the end
 * line) decides which of StartLeft, StartRight, EndLeft and EndRight a drag changes. A drag either
 * writes onto a given shape or edits a LinearDimensionData copy that is sent through the edit
 * notifier. Both paths share the witness-line update. When KeepVertical is set, that update sets
 * only lengths from the perpendicular distance. Otherwise it sets an angle and a straight-line
 * length.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	internal class LinearDimensionEditor : ShapeEditor
	{
		public LinearDimensionEditor()
		{
			_supportBoundary = false;
		}

		public override void DrawControlPoints(Graphics g)			
		{
			// A shape that is not a ShapeLinearDimension draws nothing.
			ShapeLinearDimension dimension = _shape as ShapeLinearDimension;

			if (dimension != null)
			{
				List<PointF> ptVertices = new List<PointF>();
				PointF ptControl;

				if (_controlPointManager.GetControlPoint(ControlPointType.StartPoint, out ptControl))
				{
					ptVertices.Add(ptControl);
				}
				if (_controlPointManager.GetControlPoint(ControlPointType.EndPoint, out ptControl))
				{
					ptVertices.Add(ptControl);
				}

				ptVertices = CoordConverterHelper.Image2View(_imageSpaceConverter, ptVertices);
				_selectedShapeDrawer.DrawCirclePoints(g, ptVertices);

				// Witness vertices are always registered, but they are drawn only when the
				// dimension has witness lines. The move methods apply the same check.
				if (dimension.HasWitnessLine)
				{
					ptVertices = _controlPointManager.GetControlPoints(ControlPointType.WitnessLinePoint);
					ptVertices = CoordConverterHelper.Image2View(_imageSpaceConverter, ptVertices);

					_selectedShapeDrawer.DrawDiamondPoints(g, ptVertices,
																	Settings.GetInstance().ControlPointOutlineColor, 
																	Settings.GetInstance().ControlPointCustomColor);
				}
			}
		}

#region Override ShapeEditor
		//////////////////////////////////////////////////////////////////////////
		//get control points
		protected override void SetCustomControlPoints()	
		{
			ShapeLinearDimension dimension = _shape as ShapeLinearDimension;

			// Registration order matters. The four witness vertices come first, as start line then
			// end line, and MoveWitnessLineVertexTo relies on their per-type indices 0 to 3 in
			// that order.
			PointF ptStartVertex = PointF.Empty, ptEndVertex = PointF.Empty;

			if (dimension != null)
			{
				//vertex of witness lines
				dimension.GetStartWitnesslLine(out ptStartVertex, out ptEndVertex);
				_controlPointManager.AddControlPoint(ControlPointType.WitnessLinePoint, ptStartVertex);
				_controlPointManager.AddControlPoint(ControlPointType.WitnessLinePoint, ptEndVertex);

				dimension.GetEndWitnessLine(out ptStartVertex, out ptEndVertex);
				_controlPointManager.AddControlPoint(ControlPointType.WitnessLinePoint, ptStartVertex);
				_controlPointManager.AddControlPoint(ControlPointType.WitnessLinePoint, ptEndVertex);

				_controlPointManager.AddControlPoint(ControlPointType.StartPoint, dimension.StartAt);
				_controlPointManager.AddControlPoint(ControlPointType.EndPoint, dimension.EndAt);
			}
		}

		#region MoveCustomControlPointTo
		//////////////////////////////////////////////////////////////////////////
		//move control points
		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y) 		
		{
			ShapeLinearDimension dimension = shape as ShapeLinearDimension;

			PointF pt = new PointF(x, y);

			switch (ptControl.Type)
			{
				case ControlPointType.StartPoint:
					dimension.StartAt = pt;
					break;
				case ControlPointType.EndPoint:
					dimension.EndAt = pt;
					break;
				case ControlPointType.WitnessLinePoint:
					// Dragging a witness vertex is ignored when the dimension has no witness
					// lines, even though its handle exists.
					if (dimension.HasWitnessLine)
					{
						MoveWitnessLineVertexTo(dimension, ptControl, x, y);
					}
						break;
				case ControlPointType.MidPoint:
					//do nothing
					break;
			}
		}

		/// <summary>
		///  Move custom control point
		/// </summary>
		/// <param name="ptControl"></param>
		/// <param name="x"></param>
		/// <param name="y"></param>
		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			PointF pt = new PointF(x, y);

			ShapeLinearDimension dimension = _shape as ShapeLinearDimension;

			// This path edits a data snapshot, not the shape. If no snapshot is available, nothing
			// is sent.
			LinearDimensionData lddInit = ShapeDataUpdater.GetLinearDimension(dimension);
			if (lddInit == null)
				return;

			bool bHasWitnessLine = dimension == null ? false : dimension.HasWitnessLine;

			switch (ptControl.Type)
			{
				case ControlPointType.StartPoint:
					lddInit.StartPoint = pt;
					break;
				case ControlPointType.EndPoint:
					lddInit.EndPoint = pt;
					break;
				case ControlPointType.WitnessLinePoint:
					if (bHasWitnessLine)
					{
						//Move the witness line and records data
						MoveWitnessLineVertexTo(lddInit, ptControl, x, y);
					}
					break;
			}

			// The request is sent for any control point type, including types that left the
			// snapshot unchanged.
			ShapeDataItem sdi = new ShapeDataItem(ShapePropertyType.LinearDimension, lddInit);
			_editNotifier.FireEvent_AskToModifyShape(_shape, sdi);
		}
		#endregion

		#region IsCurrentControlPointNormalizable
		public override bool IsCurrentControlPointNormalizable()
		{
			bool bNormalizable = false;
			if (_currentControlPoint == null)
				return false;

			switch (_currentControlPoint.Type)
			{
				case ControlPointType.StartPoint:
				case ControlPointType.EndPoint:
				// Witness vertices count as normalizable but are not moved by
				// ConstrainCurrentControlPoint. Under normalization, UpdateWitnessLineAngle
				// instead copies the new angle to both witness lines.
				case ControlPointType.WitnessLinePoint:
					bNormalizable = true;
					break;
			}
			return bNormalizable;
		}
		#endregion

		#region ConstrainCurrentControlPoint
		public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
		{
			xImagePosNew = xImagePos;
			yImagePosNew = yImagePos;

			if (_currentControlPoint == null)
				return;

			switch (_currentControlPoint.Type)
			{
				// Each end snaps relative to the opposite end, which stays fixed. Witness vertices
				// keep the raw position.
				case ControlPointType.StartPoint:
					PointF ptEnd = (_shape as ShapeLinearDimension).EndAt;
					RotationNormalizer.GetInstance().NormalizeRotation(ptEnd.X, ptEnd.Y, 
																	ref xImagePosNew, ref yImagePosNew);
					break;
				case ControlPointType.EndPoint:
					PointF ptStart = (_shape as ShapeLinearDimension).StartAt;
					RotationNormalizer.GetInstance().NormalizeRotation(ptStart.X, ptStart.Y, 
																	ref xImagePosNew, ref yImagePosNew);
					break;
			}
		}
		#endregion
#endregion
		

#region Private Functions
		//////////////////////////////////////////////////////////////////////////
		//private methods
		private void MoveWitnessLineVertexTo(ShapeLinearDimension objShape, ControlPoint ptControl, float x, float y)
		{
			int iIndex = _controlPointManager.SearchControlPointByType(ptControl);

			// Indices outside 0 to 3 are ignored.
			if (iIndex >= 0 && iIndex < 4)
			{
				PointF pt = new PointF(x, y);
				UpdateWitnessLine(objShape.WitnessLine, objShape.StartAt, objShape.EndAt, iIndex, pt);
			}
		}

		private void MoveWitnessLineVertexTo(LinearDimensionData dataDimension, ControlPoint ptControl, float x, float y)
		{
			int iIndex = _controlPointManager.SearchControlPointByType(ptControl);

			if (iIndex >= 0 && iIndex < 4)
			{
				PointF pt = new PointF(x, y);
				UpdateWitnessLine(dataDimension.WitnessLine, dataDimension.StartPoint, dataDimension.EndPoint, iIndex, pt);
			}
		}

		//////////////////////////////////////////////////////
		//accepted linear dimension
		/// <summary>
		/// Update witness line
		/// </summary>
		/// <param name="ptStart">start point of linear dimension</param>
		/// <param name="ptEnd">end point of linear dimension</param>
		/// <param name="index">index of witness line point</param>
		/// <param name="pt">new position of witness line point</param>
		private void UpdateWitnessLine(DimensionWitnessLine witnessLine,
										PointF ptStart, 
										PointF ptEnd, 
										int index, 
										PointF pt)
		{
			//vertical, handle adjustment first
			if (witnessLine.KeepVertical)
				UpdateVerticalWitnessLine(witnessLine, ptStart, ptEnd, index, pt);
			else
				UpdateNonverticalWitnessLine(witnessLine, ptStart, ptEnd, index, pt);
		}

		/// <summary>
		/// Only the length changes here. The vertex's distance from the line through start and end
		/// becomes the length, provided the vertex is on the side its index expects.
		/// </summary>
		private void UpdateVerticalWitnessLine(DimensionWitnessLine witnessLine,
												PointF ptStart, PointF ptEnd, int index, PointF pt)
		{
			double dist = UtilVector2D.DistToLine(ptStart, ptEnd, pt);
			PointLinePosition position = UtilGraphic.DeterminePointOnLineSide(pt, ptStart, ptEnd);

			SetWitnessLineLength(witnessLine, index, dist, position);
		}

		/// <summary>
		/// The length is measured directly from the vertex to the end it hangs from. With ptStart
		/// at (0,0) and index 0 dragged to (3,4), the length is 5.
		/// </summary>
		private void UpdateNonverticalWitnessLine(DimensionWitnessLine witnessLine,
													PointF ptStart, PointF ptEnd, 
													int index, PointF pt)
		{
			double angle = 0;

			angle = CalcWitnessLineAngle(ptStart, ptEnd, index, pt);

			//length is easy, straight line
			double length = (index == 0 || index == 1) ? 
							UtilGraphic.CalcDistForPoints(pt, ptStart) : 
							UtilGraphic.CalcDistForPoints(pt, ptEnd);

			UpdateWitnessLineWithAngleAndLength(witnessLine, angle, length, index);
		}

		private void UpdateWitnessLineWithAngleAndLength(DimensionWitnessLine witnessLine, 
														  double angle, 
														  double length,
														  int index)
		{
			UpdateWitnessLineAngle(witnessLine, angle, index);

			// With KeepSame, one drag sets all four lengths, so both witness lines stay symmetric.
			if (witnessLine.KeepSame)
			{
				witnessLine.StartLeft = length;
				witnessLine.StartRight = length;
				witnessLine.EndLeft = length;
				witnessLine.EndRight = length;
			}
			else
			{
				switch (index)
				{
					case 0:
						witnessLine.StartLeft = length;
						break;
					case 1:
						witnessLine.StartRight = length;
						break;
					case 2:
						witnessLine.EndLeft = length;
						break;
					case 3:
						witnessLine.EndRight = length;
						break;
				}
			}
		}

		private void UpdateWitnessLineAngle(DimensionWitnessLine witnessLine, double angle, int index)
		{
			// Indices 0 and 1 own Angle and indices 2 and 3 own Angle2. Under normalization, both
			// angles get the same value, so the two witness lines stay parallel.
			if (index == 0 || index == 1)
			{
				witnessLine.Angle = angle;

				if (_isInNormalization)
				{
					witnessLine.Angle2 = angle;
				}
			}
			else
			{
				witnessLine.Angle2 = angle;

				if (_isInNormalization)
				{
					witnessLine.Angle = angle;
				}
			}
		}

		private double CalcWitnessLineAngle(PointF ptStart, PointF ptEnd, int index, PointF pt)
		{
			double angle = 0;

			float xDisplace = ptEnd.X - ptStart.X;
			float yDisplace = ptEnd.Y - ptStart.Y;

			switch (index)
			{
				case 0:
					angle = UtilGraphic.CalcDegreeAngleFor2Lines(ptStart, pt, ptEnd);
					break;
				case 1:
					angle = UtilGraphic.CalcDegreeAngleFor2Lines(ptStart, ptEnd, pt);
					// The right-hand vertices use the supplementary angle, so a measured 30
					// becomes 150.
					angle = 180 - angle;
					break;
				case 2:
					// For the end line, the point is shifted back by the end-minus-start offset.
					// The angle can then be measured at ptStart, the same way as for the start
					// line.
					UtilGraphic.TranslatePoint(ref pt, -xDisplace, -yDisplace);
					angle = UtilGraphic.CalcDegreeAngleFor2Lines(ptStart, pt, ptEnd);
					break;
				case 3:
					UtilGraphic.TranslatePoint(ref pt, -xDisplace, -yDisplace);
					angle = UtilGraphic.CalcDegreeAngleFor2Lines(ptStart, ptEnd, pt);
					angle = 180 - angle;
					break;
			}

			//normalize angle to (0,180)
			if (angle < -180.0f)
			{
				// Values below -180 are wrapped once. For example, -200 becomes 160.
				angle += 360.0f;
			}

			// Anything still out of range is clamped. So -30 becomes 0 and 190 becomes 180.
			if (angle < 0)
			{
				angle = 0;
			}
			else if (angle > 180)
			{
				angle = 180;
			}
			return angle;
		}

		private void SetWitnessLineLength(DimensionWitnessLine witnessLine, int indexVertex, double length, PointLinePosition position)
		{
			// Vertices 0 and 2 accept only the Left side and 1 and 3 only the Right side. On the
			// wrong side, the length is set to 0. For example, vertex 0 dragged 12 units to the
			// Left gives StartLeft 12, and 12 units to the Right gives 0.
			switch (indexVertex)
			{
				case 0:
					if (position == PointLinePosition.Left)
					{
						witnessLine.StartLeft = length;
					}
					else
					{
						//falls on other side, reset
						witnessLine.StartLeft = 0;
					}
					break;
				case 1:
					if (position == PointLinePosition.Right)
					{
						witnessLine.StartRight = length;
					}
					else
					{
						witnessLine.StartRight = 0;
					}
					break;
				case 2:
					if (position == PointLinePosition.Left)
					{
						witnessLine.EndLeft = length;
					}
					else
					{
						witnessLine.EndLeft = 0;
					}
					break;
				case 3:
					if (position == PointLinePosition.Right)
					{
						witnessLine.EndRight = length;
					}
					else
					{
						witnessLine.EndRight = 0;
					}
					break;
			}
		}

#endregion
	}
}
