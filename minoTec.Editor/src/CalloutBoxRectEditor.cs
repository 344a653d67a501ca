/*
 * Edits a rectangular callout, adding three control points to the rectangle handles: the tip, and
 * two on the tip's base. It also lets the body be dragged as a whole. SetCustomControlPoints
 * places these points from the shape's current tip and base points. A drag on one of them becomes
 * a new tip point, a base position fraction or a base size value, using CalcTipBasePosition and
 * CalcTipBaseSize. The same values are either written straight onto a given shape or sent as
 * property changes through the edit notifier, and the frame is drawn around the body box.
 */
using System;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CalloutBoxRectEditor : RectangleEditor
    {
        public CalloutBoxRectEditor()
        {
            // Callout can move itself, its main body can be dragged to move around.
            _canMoveMainBody = true;
        }

        #region Public Overriden Functions

        protected override void DrawFrame(Graphics g)
        {
            // The body box is in image coordinates, so it is converted to view space before
            // drawing.
            RectangleF rf = GetBodyBox();
            rf = CoordConverterHelper.Image2View(_imageSpaceConverter, rf);
            _selectedShapeDrawer.DrawFrame(g, rf);
        }

        protected override void DrawFrameWithTransformation(Graphics g)
        {
            // Nothing is drawn when _supportBoundary is false.
            if (_supportBoundary)
            {
                RectangleF rf = GetBodyBox();
                rf = CoordConverterHelper.Image2View(_imageSpaceConverter, rf);
                PointF ptShapeCenter = _shape.Center;
                ptShapeCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptShapeCenter);
                // The box and the center are both converted to view coordinates first, so they are
                // in the same space when RelateToPoint relates the box to the center.
                UtilGraphic.RelateToPoint(ref rf, ptShapeCenter);
                _selectedShapeDrawer.DrawFrame(g, rf);
            }
        }
        #endregion

        #region Internal Overriden Functions

        protected override RectangleF GetBodyBox()
        {
            // The edited shape must be a ShapeCalloutBoxRect for BodyBox to be read.
            ShapeCalloutBoxRect shape = _shape as ShapeCalloutBoxRect;
            return shape.BodyBox;
        }

        public override void DrawControlPoints(Graphics g)
        {
            // Only these three custom types are drawn from the manager; the round-corner subclass
            // repeats this call with one more type.
            EditorHelper.DrawControlPoints2(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer
                , ControlPointType.CalloutTip
                , ControlPointType.CalloutTipBaseCenter
                , ControlPointType.CalloutTipBaseWidth
                );
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation2(g, _controlPointManager, _imageSpaceConverter, 
                _selectedShapeDrawer, _shape.Center
                , ControlPointType.CalloutTip
                , ControlPointType.CalloutTipBaseCenter
                , ControlPointType.CalloutTipBaseWidth
                );
        }

        protected override void SetCustomControlPoints()
        {
            ShapeCalloutBoxRect calloutShape = _shape as ShapeCalloutBoxRect;

            PointF ptTip = calloutShape.Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);

            PointF ptBasePointInner, ptBasePointOuter;
            BoxSide side;
            // The first output is the base center and the second is the point that sets the base
            // width; CalcTipBaseSize reads them in the same order.
            calloutShape.CalcTipBasePoints(out ptBasePointInner, out ptBasePointOuter, out side);
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseWidth, ptBasePointOuter);
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, ptBasePointInner);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Applies the drag to the passed shape directly, using the same helpers as the
            // notifier path below, so both paths give equal values.
            ShapeCalloutBoxRect calloutShape = shape as ShapeCalloutBoxRect;
            PointF ptMove = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    calloutShape.SetTip(ptMove);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    // Converts the pointer into a clamped fraction of the body box; see
                    // CalcTipBasePosition.
                    double position = CalcTipBasePosition(calloutShape, ptMove);
                    calloutShape.TipBasePosition = position;
                    break;
                case ControlPointType.CalloutTipBaseWidth:
                    double size = CalcTipBaseSize(calloutShape, ptMove);
                    calloutShape.TipBaseSize = size;
                    break;
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxRect shape = _shape as ShapeCalloutBoxRect;
            // Remains null for unknown control point types, which then fire nothing.
            ShapeDataItem property = null;
            // Dynamically calculate related values
            PointF ptMove = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    property = new ShapeDataItem(ShapePropertyType.TipPoint, ptMove);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    double position = CalcTipBasePosition(shape, ptMove);
                    property = new ShapeDataItem(ShapePropertyType.TipBasePosition, position);
                    break;
                case ControlPointType.CalloutTipBaseWidth:
                    double size = CalcTipBaseSize(shape, ptMove);
                    property = new ShapeDataItem(ShapePropertyType.TipBaseSize, size);
                    break;
            }
            if (property != null)
            {
                // The shape itself is not changed here; the change is requested through the
                // notifier.
                _editNotifier.FireEvent_AskToModifyShape(_shape, property);
            }
        }
        #endregion

        #region Utility functions

        /// <summary>
        /// Turns a dragged point into the tip base position as a fraction of the body box, then
        /// clamps it so the whole base fits. Returns 0 for a null shape.
        /// </summary>
        private double CalcTipBasePosition(ShapeCalloutBoxRect shape, PointF pt)
        {
            double position = 0;

            // Check parameters
            if (shape == null)
                return position;

            RectangleF rf = shape.BodyBox;

            // Find out the expected physical size.
            BoxSide side;
            PointF ptBaseCenter, ptBaseOuter;
            // Only side is used from this call; the current TipBaseSize is turned into a physical
            // length for the clamp.
            shape.CalcTipBasePoints(out ptBaseOuter, out ptBaseCenter, out side);
            double physicalTipBaseSize = ShapeCalloutBoxRect.CalcPhysicalTipBaseSize(rf, side, shape.TipBaseSize);

            // Calculate tip base position
            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    // For Left and Right the fraction is measured along X over the width. For
                    // example, X 100, width 200 and pointer X 150 give 0.25. A zero or negative
                    // width gives 0.
                    position = (rf.Width > 0) ? (pt.X - rf.X) / rf.Width : 0;
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    // For Top and Bottom the fraction is measured along Y over the height in the
                    // same way.
                    position = (rf.Height > 0) ? (pt.Y - rf.Y) / rf.Height : 0;
                    break;
            }

            AdjustTipBasePositionValue(rf, physicalTipBaseSize, side, ref position);

            return position;
        }

        /// <summary>
        /// Turns a dragged point into a tip base size: twice the point's distance short of the base
        /// center, as a share of the box width or height. That value is limited by
        /// AdjustTipBaseSize and scaled by -100. Returns 0 for a null shape.
        /// </summary>
        private double CalcTipBaseSize(ShapeCalloutBoxRect shape, PointF pt)
        {
            double size = 0;

            // Check parameters
            if (shape == null)
                return size;

            RectangleF rf = shape.BodyBox;

            // Find out base center point.
            PointF ptBaseCenter;
            PointF ptBaseOuter;
            BoxSide side;
            shape.CalcTipBasePoints(out ptBaseCenter, out ptBaseOuter, out side);

            // Calculate tip base position
            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    // Only a point at smaller X than the base center gives a size; otherwise size
                    // stays 0. For width 200, center X 150 and pointer X 110, the size is 40 * 2 /
                    // 200 = 0.4.
                    if (rf.Width > 0 && ptBaseCenter.X > pt.X)
                    {
                        size = (ptBaseCenter.X - pt.X) * 2 / rf.Width;
                    }
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    if (rf.Height > 0 && ptBaseCenter.Y > pt.Y)
                    {
                        size = (ptBaseCenter.Y - pt.Y) * 2 / rf.Height;
                    }
                break;
            }

            // Adjust and normalize the value
            AdjustTipBaseSize(rf, ptBaseCenter, side, ref size);

            // The 0 to 1 fraction is returned multiplied by -100, so the result lies between -100
            // and 0; for example, 0.4 becomes -40.
            return (size * -100);
        }

        /// <summary>
        /// Clamps a position fraction into [hs, 1 - hs], where hs is half the physical base length
        /// over the box extent, capped at 0.5. For width 200 and base length 40, hs is 0.1, so a
        /// position of 0.05 becomes 0.1. At the cap every position becomes 0.5. A zero extent
        /// leaves hs at 0, so the range is 0 to 1.
        /// </summary>
        private void AdjustTipBasePositionValue(RectangleF rBox, double physicalTipBaseSize, BoxSide side, 
            ref double tipBasePosition)
        {
            double hs = 0;
            double he = 0;

            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    hs = (rBox.Width > 0) ? physicalTipBaseSize / rBox.Width / 2 : 0;
                    if (hs > 0.5)
                        hs = 0.5;
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    hs = (rBox.Height > 0) ? physicalTipBaseSize / rBox.Height / 2 : 0;
                    if (hs > 0.5)
                        hs = 0.5;
                    break;
            }

            he = 1 - hs;

            if (tipBasePosition < hs)
                tipBasePosition = hs;
            if (tipBasePosition > he)
                tipBasePosition = he;
        }

        /// <summary>
        /// Shrinks the size fraction so that the base, centered on ptBaseCenter, does not pass the
        /// right or bottom edge, then clamps it to 0 to 1. For Right 300, width 200, center X 250
        /// and size 0.8, the far end 330 passes 300, so the size becomes 50 * 2 / 200 = 0.5.
        /// </summary>
        private void AdjustTipBaseSize(RectangleF rBox, PointF ptBaseCenter, BoxSide side, ref double tipBaseSize)
        {
            double s = 0;

            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    double r = rBox.Right;
                    if (rBox.Width > 0 && ptBaseCenter.X + tipBaseSize * rBox.Width / 2 > r)
                    {
                        s = (r - ptBaseCenter.X) * 2 / rBox.Width;
                        tipBaseSize = s;
                    }
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    // r is the variable declared in the Left/Right case, since both cases share
                    // the switch scope.
                    r = rBox.Bottom;
                    if (rBox.Height > 0 && ptBaseCenter.Y + tipBaseSize * rBox.Height / 2 > r)
                    {
                        s = (r - ptBaseCenter.Y) * 2 / rBox.Height;
                        tipBaseSize = s;
                    }
                    break;
            }

            if (tipBaseSize < 0)
                tipBaseSize = 0;
            if (tipBaseSize > 1)
                tipBaseSize = 1;
        }

        #endregion
    }
}
