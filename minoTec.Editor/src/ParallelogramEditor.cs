/*
 * Edits a parallelogram through one extra control point on the top edge of its box, whose
 * horizontal position stands for the secondary base offset. Dragging that point either writes the
 * shear direction and new offset straight into a given shape, or packs them into a
 * ParallelogramData item and asks the edit notifier to modify the current shape. Resizing by a
 * frame point also flips the shape to match the resize.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
	/// <summary>
	/// 例子编辑器：用于编辑一个ShapeParallelogram类型的例子
	/// </summary>
	internal class ParallelogramEditor: ShapeEditor
	{
        public ParallelogramEditor()
        {
            _supportBoundary = true;
        }
        // 重写以下方法：
        // 绘制控制点 与 移动控制点

		protected override RectangleF GetBodyBox()
		{
			ShapeParallelogram shape = _shape as ShapeParallelogram;
			return shape.Box;
		}

		public override void DrawControlPoints(Graphics g)
		{
			EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ParallelogramBasePoint);
		}

		public override void DrawControlPointsWithTransformation(Graphics g)
		{
			EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, 
                _shape.Center, ControlPointType.ParallelogramBasePoint);
		}
		/// <summary>
		/// Adds one ParallelogramBasePoint at the position ConstructBaseOffsetControlPoint derives
		/// from the current offset and shear direction.
		/// </summary>
		protected override void SetCustomControlPoints()
		{
			PointF ptOffset = ConstructBaseOffsetControlPoint();
			_controlPointManager.AddControlPoint(ControlPointType.ParallelogramBasePoint, ptOffset);
		}

		/// <summary>
		/// Applies a drag of the base point directly to the given shape: the shear direction is
		/// kept and only the offset is read back from x by GetData.
		/// </summary>
		protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
		{
			ShapeParallelogram thisShape = shape as ShapeParallelogram;
			{
				if(ptControl.Type == ControlPointType.ParallelogramBasePoint)
				{
					ShearDirection sd = ShearDirection.Left2Right;
					double secondaryBaseOffset = 0.0;

					GetData(thisShape, x,y, out sd, out secondaryBaseOffset);
					thisShape.ShearDirection = sd;
					thisShape.SecondaryBaseOffset = secondaryBaseOffset;
				}
			}
		}

		/// <summary>
		/// Works out the same values as the overload above but, rather than setting them, sends
		/// them as a ParallelogramData item in a modify request through the edit notifier.
		/// </summary>
		protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
		{
			ShapeParallelogram shape = _shape as ShapeParallelogram;
			ShearDirection sd = ShearDirection.Left2Right;
			double secondaryBaseOffset = 0.0;

			if(ptControl.Type == ControlPointType.ParallelogramBasePoint)
			{
				GetData(shape, x,y, out sd, out secondaryBaseOffset);
                ParallelogramData data = new ParallelogramData(sd, secondaryBaseOffset);
                ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.Parallelogram, data);
                _editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
            }

		}
        /// <summary>
        /// The point sits on the box top, the offset in from the left edge for Right2Left and in
        /// from the right edge otherwise; e.g. box left 10, right 110, offset 30 gives x 40 for
        /// Right2Left or x 80 for Left2Right.
        /// </summary>
        protected virtual PointF ConstructBaseOffsetControlPoint()
        {
            ShapeParallelogram shape = _shape as ShapeParallelogram;
            RectangleF r = shape.Box;

            double y = r.Top;
            double x;
            if (ShearDirection.Right2Left == shape.ShearDirection)
            {
                x = r.Left + shape.SecondaryBaseOffset;
            }
            else
            {
                x = r.Right - shape.SecondaryBaseOffset;
            }

            return new PointF((float)x, (float)y);
        }
        /// <summary>
        /// Only frame corners count as normalizable, and ConstrainCurrentControlPoint accordingly
        /// applies the corner constraint.
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }
		public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
		{
			ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
		}

		protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
		{
			ShapeParallelogram spg = shape as ShapeParallelogram;
            // The box is read before the base resize so the flip is judged against the box as it
            // was before the move.
            RectangleF r = spg.Box;
			base.MoveFrameControlPointTo(shape, type, x, y);

			// Update ShapeParallelogram for flip
			FlipResult fr = UtilEditShape.DetermineFlipForBoxResize(r, type, x, y);
			spg.FlipShape(fr);
		}

		/// <summary>
		/// Inverse of ConstructBaseOffsetControlPoint, clamped to 0..width; e.g. box left 10, width
		/// 100, Left2Right and x 130 gives 110 - 130 = -20, clamped to 0. A null shape yields
		/// Right2Left and 0.
		/// </summary>
		private void GetData(ShapeParallelogram shape, float x, float y, out ShearDirection shearDirection, 
                             out double secondaryBaseOffset)
		{
			shearDirection = ShearDirection.Right2Left;
			secondaryBaseOffset = 0;

			if(shape == null)
				return;

			shearDirection = shape.ShearDirection;

			RectangleF r = shape.Box;
			// With zero width the shape's direction is kept and the offset stays 0.
			if (r.Width > 0)
			{
				if (shearDirection == ShearDirection.Left2Right)
				{
					secondaryBaseOffset = r.Right - x;
				}
				else
				{
					secondaryBaseOffset = x - r.X;
				}
				UtilValueRange.ClampDouble(ref secondaryBaseOffset, 0, r.Width);
			}
		}
	}
}
