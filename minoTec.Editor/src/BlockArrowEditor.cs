/*
 * Edits single block arrows through one shoulder handle that sets two fractions of the box: head
 * width along the arrow's axis and base width across it. Construct functions place the handle from
 * the shape's values. The matching Calc functions turn a dragged position back into clamped
 * values, chosen by direction, with Right as the fallback. Subclasses override the virtual
 * construct and calc steps while reusing the drawing, move and request logic. As in the arc
 * editor, one move overload changes a shape directly and the other sends a BlockArrowData
 * modification request.
 */
using System;
using System.Drawing;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Diagnostics.CodeAnalysis;

namespace minoTec.Editor
{
    internal class BlockArrowEditor : ShapeEditor
    {
        public BlockArrowEditor()
        {
            // Marks this editor as supporting a boundary, a flag the derived double-arrow editor
            // also sets.
            _supportBoundary = true;
        }

        protected override RectangleF GetBodyBox()
        {
            return ((ShapeBlockArrow)_shape).Box;
        }

        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter,
                                    _selectedShapeDrawer, ControlPointType.ArrowShoulder);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                                    _selectedShapeDrawer, _shape.Center, ControlPointType.ArrowShoulder);
        }

        protected override void SetCustomControlPoints()
        {
            PointF ptCtrl = ConstructShoulderControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.ArrowShoulder, ptCtrl);
        }

        /// <summary>
        /// Writes the recomputed widths directly into the passed shape; other handle types are
        /// ignored.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeBlockArrow objShape = shape as ShapeBlockArrow;
            if (ptControl.Type == ControlPointType.ArrowShoulder)
            {
                float baseWidth, headWidth;
                GetBaseAndHeadWidth(objShape, ptControl, x, y, out baseWidth, out headWidth);

                objShape.BaseWidth = baseWidth;
                objShape.HeadWidth = headWidth;
            }
        }

        /// <summary>
        /// Sends the widths as a modification request through the notifier instead of changing
        /// _shape.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeBlockArrow objShape = _shape as ShapeBlockArrow;
            if (ptControl.Type == ControlPointType.ArrowShoulder)
            {
                float baseWidth, headWidth;
                GetBaseAndHeadWidth(objShape, ptControl, x, y, out baseWidth, out headWidth);

                BlockArrowData objCustomizePropertyData = new BlockArrowData();
                objCustomizePropertyData.BaseWidth = baseWidth;
                objCustomizePropertyData.HeadWidth = headWidth;
                
                ShapeDataItem objSdi = new ShapeDataItem(ShapePropertyType.BlockArrow, objCustomizePropertyData);
                _editNotifier.FireEvent_AskToModifyShape(_shape, objSdi);
            }
        }
        
        protected virtual PointF ConstructShoulderControlPoint()
        {
            ArrowDirection direction = (_shape as ShapeBlockArrow).Direction;
            PointF ptShoulder;

            // Any direction other than Left, Up or Down, including Right, uses the right-pointing
            // layout.
            switch (direction)
            {
                case ArrowDirection.Left:
                    ptShoulder = ConstructShoulderControlPointLeft();
                    break;
                case ArrowDirection.Up:
                    ptShoulder = ConstructShoulderControlPointUp();
                    break;
                case ArrowDirection.Down:
                    ptShoulder = ConstructShoulderControlPointDown();
                    break;
                default:
                    ptShoulder = ConstructShoulderControlPointRight();
                    break;
            }

            return ptShoulder;
        }

        protected virtual void CalcArrowShoulder(RectangleF r,
                    PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            ArrowDirection direction = (_shape as ShapeBlockArrow).Direction;
            switch (direction)
            {
                case ArrowDirection.Left:
                    CalcArrowShoulderLeft(r, ptShoulder, out baseWidth, out headWidth);
                    break;
                case ArrowDirection.Up:
                    CalcArrowShoulderUp(r, ptShoulder, out baseWidth, out headWidth);
                    break;
                case ArrowDirection.Down:
                    CalcArrowShoulderDown(r, ptShoulder, out baseWidth, out headWidth);
                    break;
                default:
                    CalcArrowShoulderRight(r, ptShoulder, out baseWidth, out headWidth);
                    break;
            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // Only frame corners snap; the shoulder handle is never normalizable.
            return UtilEditShape.IsFrameCorner(_currentControlPoint);
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            // Always uses the corner constraint, whichever handle is current.
            ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            ShapeBlockArrow objShape = shape as ShapeBlockArrow;
            // Copied before the base resize so the flip can compare the pre-resize box with the
            // target point.
            RectangleF r = objShape.BodyBox;

            base.MoveFrameControlPointTo(shape, type, x, y);

            FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(r, type, x, y);
            objShape.FlipShape(flip);
        }

        /// <summary>
        /// Fixed 0..1 range used by the single-arrow calculations.
        /// </summary>
        protected void ConstrainValue(ref float value)
        {
            UtilValueRange.ClampFloat(ref value, 0, 1);
        }

        /// <summary>
        /// Explicit range for subclasses, such as the 0..0.5 head limit of double arrows.
        /// </summary>
        protected void ConstrainValue(ref float value, float min, float max)
        {
            if (value < min)
            {
                value = min;
            }

            if (value > max)
            {
                value = max;
            }
        }

        #region BlockArrow ControlPoint Calculation

        /// <summary>
        /// Builds the shoulder point and hands it to the virtual CalcArrowShoulder, so an
        /// overriding editor controls the mapping; ptControl itself is not read.
        /// </summary>
        protected void GetBaseAndHeadWidth(ShapeBlockArrow objShape, ControlPoint ptControl,
            float x, float y, out float baseWidth, out float headWidth)
        {
            RectangleF r = objShape.Box;
            PointF ptShoulder = new PointF(x, y);

            CalcArrowShoulder(r, ptShoulder, out baseWidth, out headWidth);
        }

        private PointF ConstructShoulderControlPointRight()
        {
            ShapeBlockArrow objShape = _shape as ShapeBlockArrow;

            RectangleF r = objShape.Box;

            // Half of the non-base height lies above the shaft. Example: height 100 and BaseWidth
            // 0.6 put the shoulder 20 below the top.
            double h = r.Height * (1 - objShape.BaseWidth) / 2;
            float xShoulder = (float)(r.Left + (r.Width) * (1 - objShape.HeadWidth));
            float yShoulder = (float)(r.Top + h);
            PointF ptCtrl = new PointF(xShoulder, yShoulder);

            return ptCtrl;
        }

        private PointF ConstructShoulderControlPointLeft()
        {
            ShapeBlockArrow objShape = _shape as ShapeBlockArrow;

            RectangleF r = objShape.Box;

            // Mirrors the right-pointing layout: this equals Left + Width * HeadWidth, because the
            // head lies on the left.
            float xShoulder = (float)(r.Right - r.Width * (1 - objShape.HeadWidth));
            float yShoulder = (float)(r.Top + r.Height * (1 - objShape.BaseWidth) / 2);
            PointF ptCtrl = new PointF(xShoulder, yShoulder);

            return ptCtrl;
        }

        private PointF ConstructShoulderControlPointUp()
        {
            ShapeBlockArrow objShape = _shape as ShapeBlockArrow;

            RectangleF r = objShape.Box;

            double w = r.Width * (1 - objShape.BaseWidth) / 2;
            double h = r.Height * objShape.HeadWidth;
            float xShoulder = (float)(r.Left + w);
            float yShoulder = (float)(r.Top + h);
            PointF ptCtrl = new PointF(xShoulder, yShoulder);

            return ptCtrl;
        }

        private PointF ConstructShoulderControlPointDown()
        {
            ShapeBlockArrow objShape = _shape as ShapeBlockArrow;

            RectangleF r = objShape.Box;

            double w = r.Width * (1 - objShape.BaseWidth) / 2;
            double h = r.Height * objShape.HeadWidth;
            float xShoulder = (float)(r.Left + w);
            // Measured up from the bottom because the head of a down arrow lies at the bottom
            // edge.
            float yShoulder = (float)(r.Bottom - h);
            PointF ptCtrl = new PointF(xShoulder, yShoulder);

            return ptCtrl;
        }

        private void CalcArrowShoulderRight(RectangleF r,
            PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            baseWidth = 0;
            headWidth = 0;
            
            if (r.Width > 0)
            {
                // Example: width 200, with the shoulder 150 from the left, gives head 0.25; a
                // shoulder left of the box gives more than 1 and is clamped.
                headWidth = 1 - (ptShoulder.X - r.Left) / r.Width;
            }
            else
            {
                // A degenerate box falls back to the full extent for both fractions.
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);

            if (r.Height > 0)
            {
                // The shaft is centered, so the shoulder's distance from the top is doubled before
                // it is subtracted from 1: 20 into a 100-high box gives base 0.6.
                baseWidth = 1 - (ptShoulder.Y - r.Top) / r.Height * 2;
            }
            else
            {
                baseWidth = 1;
            }
            ConstrainValue(ref baseWidth);
        }

        private void CalcArrowShoulderLeft(RectangleF r,
            PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            baseWidth = 0;
            headWidth = 0;

            if (r.Width > 0)
            {
                // For a left arrow the head lies at the left, so its width is the distance from
                // the left edge.
                headWidth = (ptShoulder.X - r.Left) / r.Width;
            }
            else
            {
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);

            if (r.Height > 0)
            {
                baseWidth = 1 - (ptShoulder.Y - r.Top) / r.Height * 2;
            }
            else
            {
                baseWidth = 1;
            }
            ConstrainValue(ref baseWidth);
        }

        private void CalcArrowShoulderUp(RectangleF r,
            PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            baseWidth = 0;
            headWidth = 0;

            if (r.Height > 0)
            {
                headWidth = (ptShoulder.Y - r.Top) / r.Height;
            }
            else
            {
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);

            if (r.Width > 0)
            {
                baseWidth = 1 - (ptShoulder.X - r.Left) / r.Width * 2;
            }
            else
            {
                baseWidth = 1;
            }
            ConstrainValue(ref baseWidth);
        }

        private void CalcArrowShoulderDown(RectangleF r,
            PointF ptShoulder, out float baseWidth, out float headWidth)
        {
            baseWidth = 0;
            headWidth = 0;

            if (r.Height > 0)
            {
                // Measured from the bottom edge, matching how the down shoulder is placed.
                headWidth = (r.Bottom - ptShoulder.Y) / r.Height;
            }
            else
            {
                headWidth = 1;
            }
            ConstrainValue(ref headWidth);

            if (r.Width > 0)
            {
                baseWidth = 1 - (ptShoulder.X - r.Left) / r.Width * 2;
            }
            else
            {
                baseWidth = 1;
            }
            ConstrainValue(ref baseWidth);
        }

        #endregion BlockArrow ControlPoint Calculation
    }
}
