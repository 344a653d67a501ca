using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
	/// <summary>
	/// Creates a linear dimension in three clicks: the first sets the start, the second fixes the
	/// end, and the third places the dimension line and opens the text dialog.
	/// </summary>
	internal class LinearDimensionCreator : ShapeCreator
	{
		//////////////////////////////////////////////////////////////////////////
		//attributes
		//status
		private bool		_endPointCreated;
		//data
		private PointF		_ptStart;
		private PointF		_ptEnd;
		private ISpecialCharSymbolSettings	_specialCharSettings;
		private EditSettings _editSettings;
		private ImageLengthScaleInfo	_scaleInfo;
		private LengthUnitSettings _lengthUnitSettings;

		/// <summary>
		/// This is true only when the auto-text edit setting is on and the spatial scale is
		/// enabled. Without an enabled scale there is no unit to convert pixels into.
		/// </summary>
		private bool ShouldAutoUpdateLinearDimensionText
		{
			get
			{
				if (_editSettings.AutoLinearDimensionWithSpatialDistance)
				{
					return _scaleInfo.Enabled;
				}
				return false;
			}
		}

		/// <summary>
		/// This is the witness line length in image units past the dimension line. It is also the
		/// length used on the side away from the mouse.
		/// </summary>
		private double DefaultWitnessLineLength = 8;

		public LinearDimensionCreator(ISpecialCharSymbolSettings specialCharSettings,
									  EditSettings editSettings,
										LengthUnitSettings lengthUnitSettings,
									  ImageLengthScaleInfo scaleInfo)
		{
			_specialCharSettings = specialCharSettings;
			_editSettings = editSettings;
			_scaleInfo = scaleInfo;
			_lengthUnitSettings = lengthUnitSettings;
		}

		private void InitDefaultSettings()
		{
		}

#region Override Mouse Events
		//////////////////////////////////////////////////////////////////////////
		//Process mouse events

		#region OnMouseMove
		/// <summary>
		///  Called by editor when mouse move
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseMove(object sender, MouseEventArgs e)			
		{
			// The cursor is set on every move, even when not editing, so the cross shows before
			// the first click.
			Cursor cursor = CursorFactory.GetInstance().GetCursor(EditCursorType.Cross);
			SetCursor(cursor);

			if (!IsEditing) 
				return;

			// Once the end point is fixed, moving the mouse offsets the dimension line. Before
			// that, moving the mouse drags the end point and keeps the auto text current.
			if (_endPointCreated)
			{
				AdjustDimensionLine(e.X, e.Y);
			}
			else
			{
				SetEndPoint(e.X, e.Y);

				if (ShouldAutoUpdateLinearDimensionText) 
				{
					AutoSetDimensionText();
				}
			}
			Refresh();
		}
		#endregion

		#region OnMouseDown
		/// <summary>
		///  Called by editor when mouse down
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseDown(object sender, MouseEventArgs e)			
		{
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			int x = e.X;
			int y = e.Y;
			// Double-clicks are ignored, so the second click of a double-click cannot fix the end
			// point and open the dialog straight away.
			int iClickCount = e.Clicks;
			if (iClickCount != 1)
				return;
				
			if (!IsEditing)
			{
				//start drawing
				StartEdit(x, y);
			}
			else
			{
				if (_endPointCreated)
				{
					//ask for dimension text
					bool bContinue = AskForDimensionText();
					// If the dialog is cancelled, the whole shape is discarded, not just the text.
					if (bContinue)
					{
						//move onto then next 
						FinishCreatingGraphic(_shape, null);
					}
					else
					{
						//cancel drawing
						this.Cancel();
					}
				}
				else
				{
					//update end point
					this.SetEndPoint(x, y);
					// The flag is set only after the end point is stored. From here on, mouse
					// moves offset the line instead of moving the end.
					_endPointCreated = true;
				}
			}
		}
		#endregion
#endregion

#region Override ShapeEditor
		//////////////////////////////////////////////////////////////////////////
		//override ShapeCreator
		//Step 1: Initialize the creation of the shape object
		protected override void CheckShapeObject()
		{
			if (_shape == null)
			{
				_shape = new ShapeLinearDimension();

				SetDefaultSettingsForShape();

				(_shape as ShapeLinearDimension).WitnessLine.KeepSame = false;
			}
		}

		//Step 2: Normalize the shape to the nearest horizontal,vertical and 45 degree line

		#region IsInNormalization
		//decide if current in normalizing op
		protected override bool IsInNormalization()
		{
			if (UtilKeyboard.IsShiftKeyPressed())
			{
				// The Shift snap applies only while the end point is being dragged. Once the end
				// is fixed, snapping would distort the offset step.
				return !_endPointCreated;
			}

			return false;
		}
		#endregion

		#region NormalizeMove
		//normalize the movement of 2nd point
		protected override void NormalizeMove(ref float xImage, ref float yImage)
		{
			if (!_endPointCreated)
			{
				// The end is snapped relative to the start point, for example to the nearest
				// horizontal, vertical or 45 degree direction.
				PointF ptStartAt = (_shape as ShapeLinearDimension).StartAt;
				RotationNormalizer.GetInstance().NormalizeRotation(ptStartAt.X, ptStartAt.Y, ref xImage, ref yImage);
			}
		}
		#endregion
#endregion

#region Implementation
		#region StartEditing
		/// <summary>
		///  Init editing status
		/// </summary>
		/// <param name="xView"></param>
		/// <param name="yView"></param>
		private void StartEdit(int xView, int yView)
		{
			IsEditing = true;
			_endPointCreated = false;

			// The shape must exist before SetStartPoint, because SetStartPoint writes into it.
			CheckShapeObject();

			SetStartPoint(xView, yView);
		}
		#endregion

		#region SetStartPoint
		/// <summary>
		/// Set start point
		/// </summary>
		/// <param name="xView"></param>
		/// <param name="yView"></param>
		private void SetStartPoint(float xView, float yView)
		{
			//point origin is image space
			float xImage;
			float yImage;
			FromViewToImage(xView, yView, out xImage, out yImage);

			ConstrainMovement(ref xImage, ref yImage);

			//update pt
			PointF pt = new PointF(xImage, yImage);
			(_shape as ShapeLinearDimension).StartAt = pt;

			// The unoffset start is kept separately. AdjustDimensionLine always offsets from these
			// base points, not from the shape's already shifted ones, so the offsets do not build
			// up.
			_ptStart = pt;
		}
		#endregion

		#region SetEndPoint
		/// <summary>
		/// Set end point
		/// </summary>
		/// <param name="xView"></param>
		/// <param name="yView"></param>
		private void SetEndPoint(float xView, float yView)
		{
			//point origin is image space
			float xImage;
			float yImage;
			FromViewToImage(xView, yView, out xImage, out yImage);

			ConstrainMovement(ref xImage, ref yImage);

			PointF pt = new PointF(xImage, yImage);
			(_shape as ShapeLinearDimension).EndAt = pt;

			// This is the unoffset base end point used by AdjustDimensionLine.
			_ptEnd = pt;
		}
		#endregion

		//////////////////////////////////////////////////////////////////////////
		//creation
		#region AskForDimensionText
		/// <summary>
		///  Ask for dimension text
		/// </summary>
		private bool AskForDimensionText()
		{
			bool bContinue = false;

			ShapeLinearDimension shape = _shape as ShapeLinearDimension;

			// The text is refreshed from the final offset points just before the dialog opens, so
			// the dialog starts with the measured length.
			if (ShouldAutoUpdateLinearDimensionText)
			{
				//update text
				AutoSetDimensionText();
			}
			using (FormDimensionText form = new FormDimensionText())
			{
				form.Init(_specialCharSettings);
				form.DimensionText = shape.LineLabel.Text;

				if (form.ShowDialog() == DialogResult.OK)
				{
					shape.LineLabel.Text = form.DimensionText;
					shape.LineLabel.RightToLeft = form.TextRightToLeft;

					bContinue = true;
				}
			}
			return bContinue;
		}
		#endregion

		#region AdjustDimensionLine
		//Explanation:
		//We need to adjust start point and end point to make witness lines
		//always shows at the visible direction
		//such as
		//						A
		//					  /  \
		//					 /  |/
		//					/____/
		//
		//  We need to figure out which one of B and C is visible, and which one is invisible
		//  If B is visible, we need to adjust _ptStart and _ptEnd to keep A and B the coordinates
		//  in a parallel line. Then witness line of A and B is good.
		//  Where as if C is visible, we need to adjust _ptStart and _ptEnd to keep A and C the coordinates
		//  in a parallel line. Then witness line of A and C is good and witness line of A,B is too large.
		private void AdjustDimensionLine(int xMouse, int yMouse)
		{
			// Each call rebuilds the offset from the fixed base points _ptStart and _ptEnd. Only
			// the perpendicular distance from the mouse matters.
			ShapeLinearDimension shape = _shape as ShapeLinearDimension;

			float xImage;
			float yImage;
			FromViewToImage(xMouse, yMouse, out xImage, out yImage);

			double dDist = UtilVector2D.DistToLine(_ptStart,
												   _ptEnd,
												   new PointF(xImage, yImage));

			PointF ptStart = _ptStart;
			PointF ptEnd = _ptEnd;

			// The witness line on the mouse side spans the offset plus the default overshoot. For
			// example, with an offset of 20, the line is 20 + 8 = 28.
			double dWitnessLineLength = dDist + DefaultWitnessLineLength;

			// All four witness lengths are reset first, so a side used by a previous move falls
			// back to the default.
			shape.WitnessLine.StartLeft = DefaultWitnessLineLength;
			shape.WitnessLine.StartRight = DefaultWitnessLineLength;
			shape.WitnessLine.EndLeft = DefaultWitnessLineLength;
			shape.WitnessLine.EndRight = DefaultWitnessLineLength;

			// If the point is on neither side, no case matches and the line stays on the base
			// points.
			switch (UtilGraphic.DeterminePointOnLineSide(_ptStart, _ptEnd, new PointF(xImage, yImage)))
			{
				case PointLinePosition.Left:
					UtilGraphic.TransferLineInParallel(_ptStart, _ptEnd, dDist, true, out ptStart, out ptEnd);

					shape.WitnessLine.StartRight = dWitnessLineLength;
					shape.WitnessLine.EndRight = dWitnessLineLength;			
					break;

				case PointLinePosition.Right:
					UtilGraphic.TransferLineInParallel(_ptStart, _ptEnd, dDist, false, out ptStart, out ptEnd);

					shape.WitnessLine.StartLeft = dWitnessLineLength;
					shape.WitnessLine.EndLeft = dWitnessLineLength;
					break;
			}

			shape.StartAt = ptStart;
			shape.EndAt = ptEnd;
		}
		#endregion

		#region AutoSetDimensionText
		/// <summary>
		///  Automatically set dimension text
		/// </summary>
		private void AutoSetDimensionText()
		{
			ShapeLinearDimension shape = _shape as ShapeLinearDimension;

			PointF ptStart = shape.StartAt;
			PointF ptEnd = shape.EndAt;

			double dDist = UtilGraphic.CalcDistance(ptStart.X, ptStart.Y, ptEnd.X, ptEnd.Y);
			// Pixels are converted to scale units. For example, 150 px at 0.2 units per pixel
			// gives 30.
			dDist *= _scaleInfo.UnitsPerPixel;

			shape.LineLabel.Text = UnitValueDisplayer.ConstructDistanceText(dDist, _lengthUnitSettings, 
				_scaleInfo.UnitID);
		}
		#endregion
#endregion
	}
}
