/*
 * Edits a rounded-rectangle callout by extending the rectangular callout editor with a fourth
 * handle that sets the corner radius. It also recomputes the tip base limits so the base stays on
 * the straight part of a side, between the rounded corners. SetCustomControlPoints registers all
 * four handles, and the drawing methods draw the same four types from the manager. As in the base
 * editor, each drag either changes a given shape directly or becomes a property change sent
 * through the edit notifier. Its own private CalcTipBasePosition and CalcTipBaseSize take the
 * corner radius into account.
 */
using System;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CalloutBoxRoundRectEditor : CalloutBoxRectEditor
    {

        public override void DrawControlPoints(Graphics g)
        {
            // Draws the rectangular callout handles plus RoundCorner from the manager.
            EditorHelper.DrawControlPoints2(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer
                , ControlPointType.CalloutTip
                , ControlPointType.CalloutTipBaseCenter
                , ControlPointType.CalloutTipBaseWidth
                , ControlPointType.RoundCorner
                );
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation2(g, _controlPointManager, _imageSpaceConverter, 
                _selectedShapeDrawer, _shape.Center
                , ControlPointType.CalloutTip
                , ControlPointType.CalloutTipBaseCenter
                , ControlPointType.CalloutTipBaseWidth
                , ControlPointType.RoundCorner
                );
        }

        /// <summary>
        /// Repeats the base class registrations instead of calling base, then adds the corner
        /// handle, so any change to the base handle setup has to be copied here.
        /// </summary>
        protected override void SetCustomControlPoints()
        {
            ShapeCalloutBoxRect calloutShape = _shape as ShapeCalloutBoxRect;

            PointF ptTip = calloutShape.Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);

            PointF ptBasePointInner, ptBasePointOuter;
            BoxSide side;
            calloutShape.CalcTipBasePoints(out ptBasePointInner, out ptBasePointOuter, out side);
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseWidth, ptBasePointOuter);
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, ptBasePointInner);

            // Create the round corner control point.
            PointF ptCorner = ConstructRoundCornerControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.RoundCorner, ptCorner);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Requires a ShapeCalloutBoxRoundRect; the CalcTipBasePosition and CalcTipBaseSize
            // overloads of this class take that type, so the corner radius is used.
            ShapeCalloutBoxRoundRect calloutShape = shape as ShapeCalloutBoxRoundRect;
            PointF ptMove = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    calloutShape.SetTip(ptMove);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    double position = CalcTipBasePosition(calloutShape, ptMove);
                    calloutShape.TipBasePosition = position;
                    break;
                case ControlPointType.CalloutTipBaseWidth:
                    double size = CalcTipBaseSize(calloutShape, ptMove);
                    calloutShape.TipBaseSize = size;
                    break;
                case ControlPointType.RoundCorner:
                    RectangleF rf = calloutShape.BodyBox;
                    // Only x counts: the radius is the distance from the body box's left edge, so
                    // a pointer at X 130 on a box starting at 100 gives radius 30, whatever its y.
                    float newRadius = x - rf.Left;
                    calloutShape.SetPhysicalCornerRadius(newRadius);
                    break;
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxRoundRect shape = _shape as ShapeCalloutBoxRoundRect;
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
                    property = new ShapeDataItem(ShapePropertyType.TipBasePosition , position);
                    break;
                case ControlPointType.CalloutTipBaseWidth:
                    double size = CalcTipBaseSize(shape, ptMove);
                    property = new ShapeDataItem(ShapePropertyType.TipBaseSize, size);
                    break;
                case ControlPointType.RoundCorner:
                    RectangleF rf = shape.BodyBox;
                    // Same physical radius as the direct path, but converted by
                    // CalculateCornerRadius against the box before being sent as corner data.
                    double newRadius = x - rf.Left;
                    property = ShapeDataItemHelper.CreateRectangleCornerData(ShapeHelper.CalculateCornerRadius(rf, newRadius));
                    break;
            }
            if (property != null)
            {
                _editNotifier.FireEvent_AskToModifyShape(_shape, property);
            }
        }



        #region Utility functions

        /// <summary>
        /// Works like the base version, except that the clamp keeps both ends of the base inside
        /// the straight part of the side. The result is again scaled by -100.
        /// </summary>
        private double CalcTipBaseSize(ShapeCalloutBoxRoundRect shape, PointF pt)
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
            // The stored RoundCornerRadius is turned into a length in box units for the clamp.
            double physicalCornerRadius = ShapeHelper.CalcPhysicalRectangleCornerRadius(
                rf, shape.RoundCornerRadius);

            // Calculate tip base position
            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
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
            AdjustTipBaseSize(rf, physicalCornerRadius, ptBaseCenter, side, ref size);

            return (size * -100);
        }

        /// <summary>
        /// Computes the position fraction as in the base editor, with the clamp margin widened by
        /// the corner radius.
        /// </summary>
        private double CalcTipBasePosition(ShapeCalloutBoxRoundRect shape, PointF pt)
        {
            double position = 0;

            // Check parameters
            if (shape == null)
                return position;

            RectangleF rf = shape.BodyBox;

            // Find out the expected physical size.
            BoxSide side;
            PointF ptBaseCenter, ptBaseOuter;
            // Only side is used from this call; the base size and the corner radius both become
            // physical lengths for the clamp.
            shape.CalcTipBasePoints(out ptBaseOuter, out ptBaseCenter, out side);
            double physicalTipBaseSize = ShapeCalloutBoxRect.CalcPhysicalTipBaseSize(rf, side, shape.TipBaseSize);
            double physicalCornerRadius = ShapeHelper.CalcPhysicalRectangleCornerRadius(
                rf, shape.RoundCornerRadius);

            // Calculate tip base position
            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    position = (rf.Width > 0) ? (pt.X - rf.X) / rf.Width : 0;
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    position = (rf.Height > 0) ? (pt.Y - rf.Y) / rf.Height : 0;
                    break;
            }

            AdjustTipBasePositionValue(rf, physicalCornerRadius, physicalTipBaseSize, side, ref position);

            return position;
        }

        /// <summary>
        /// Places the corner handle on the top edge of the shape data rectangle, one physical
        /// radius right of its left edge, so dragging it sideways changes the radius.
        /// </summary>
        private PointF ConstructRoundCornerControlPoint()
        {
            ShapeCalloutBoxRoundRect shape = _shape as ShapeCalloutBoxRoundRect;

            RectangleF rf = shape.GetData();
            float r = shape.CalculatePhysicalCornerRadius();
            return new PointF(rf.X + r, rf.Y);
        }

        /// <summary>
        /// Clamps the position into [hs, 1 - hs], with hs = (half the base length + corner radius)
        /// / extent, capped at 0.5. For width 200, base 40 and radius 20, hs = 40 / 200 = 0.2, so
        /// positions are kept between 0.2 and 0.8.
        /// </summary>
        private void AdjustTipBasePositionValue(RectangleF rBox, double physicalCornerRadius,
            double physicalTipBaseSize, BoxSide side, ref double tipBasePosition)
        {
            double hs = 0;
            double he = 0;

            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    hs = (rBox.Width > 0) ? 
                        (physicalTipBaseSize / 2 + physicalCornerRadius) / rBox.Width : 0;
                    if (hs > 0.5)
                        hs = 0.5;
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    hs = (rBox.Height > 0) ?
                        (physicalTipBaseSize / 2 + physicalCornerRadius) / rBox.Height : 0;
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
        /// Limits the base, centered on ptBaseCenter, to the span between the two corner arcs:
        /// first against the far end, then against the near end, then clamps the result to 0 to 1.
        /// </summary>
        private void AdjustTipBaseSize(RectangleF rBox, double physicalCornerRadius, PointF ptBaseCenter, 
            BoxSide side, ref double tipBaseSize)
        {
            // Round corner cause trouble for the tipBaseSize adjusting, we bypass it by
            // ignoring the rounding rectangles.
            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    // lMain and rMain bound the straight part of the side. With X 100, width 200
                    // and radius 20 they are 120 and 280. A center of 140 with size 0.5 gives a
                    // base of 100 whose near end, 90, is below 120, so the base becomes 40 and the
                    // size 0.2.
                    double lMain = rBox.X + physicalCornerRadius;
                    double rMain = rBox.Right - physicalCornerRadius;
                    double fullBaseSize = tipBaseSize * rBox.Width;
                    if (rBox.Width > 0)
                    {
                        if (ptBaseCenter.X + fullBaseSize / 2 > rMain)
                        {
                            fullBaseSize = (rMain - ptBaseCenter.X) * 2;
                            tipBaseSize = fullBaseSize / rBox.Width;                            
                        }
                        // Runs after the far-end check and uses the possibly shortened base, so
                        // the result fits at both ends. A center already outside the span gives a
                        // negative base, which the final clamp turns into 0.
                        if (ptBaseCenter.X - fullBaseSize / 2 < lMain)
                        {
                            fullBaseSize = (ptBaseCenter.X - lMain) * 2;
                            tipBaseSize = fullBaseSize / rBox.Width;
                        }
                    }
                    break;

                case BoxSide.Top:
                case BoxSide.Bottom:
                    double tMain = rBox.Y + physicalCornerRadius;
                    double bMain = rBox.Bottom - physicalCornerRadius;
                    // fullBaseSize is the variable declared in the Left/Right case, shared across
                    // the switch.
                    fullBaseSize = tipBaseSize * rBox.Height;
                    if (rBox.Height > 0)
                    {
                        if (ptBaseCenter.Y + fullBaseSize / 2 > bMain)
                        {
                            fullBaseSize = (bMain - ptBaseCenter.Y) * 2;
                            tipBaseSize = fullBaseSize / rBox.Height;
                        }
                        if (ptBaseCenter.Y - fullBaseSize / 2 < tMain)
                        {
                            fullBaseSize = (ptBaseCenter.Y - tMain) * 2;
                            tipBaseSize = fullBaseSize / rBox.Height;
                        }
                    }
                    break;
            }

            // A zero width or height skips the edge checks, leaving only this 0 to 1 clamp.
            if (tipBaseSize < 0)
                tipBaseSize = 0;
            if (tipBaseSize > 1)
                tipBaseSize = 1;
        }

        #endregion
    }
}
