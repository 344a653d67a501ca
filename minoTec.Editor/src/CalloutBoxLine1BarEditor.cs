/*
 * Edits a callout whose leader runs from a base point on one side of the body box to a tip, for
 * shapes of type ShapeCalloutBoxRectLine1Bar. It adds tip and base handles to the inherited
 * control point manager. It moves them either by writing to a given shape directly or by sending a
 * modification request through _editNotifier for the edited shape. Dragging the base records both
 * its fractional position along the current box side and a clamped bar position along the bar
 * orientation. Frame corners and the tip can be constrained while dragging, the tip relative to
 * the base point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CalloutBoxLine1BarEditor : CalloutBoxLineEditor
    {
        #region Protected member functions

        protected override void SetCustomControlPoints()
        {
            // Both handles are read from the shape in physical picture coordinates.
            PointF pt = ((ShapeCalloutBoxRectLine1Bar)_shape).Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, pt);

            pt = ((ShapeCalloutBoxRectLine1Bar)_shape).GetBasePointPhysicalPosition();
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, pt);
        }

        /// <summary>
        /// Applies the drag directly to the given shape, whereas the other overload only requests
        /// the same change.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxRectLine1Bar sh = shape as ShapeCalloutBoxRectLine1Bar;

            double posBar = 0;

            // x and y are in physical picture-pos
            PointF pt = new PointF(x, y);

            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    sh.Tip = pt;
                    break;

                case ControlPointType.CalloutTipBaseCenter:
                    BoxBasePoint basePoint = CalcBasePoint(sh, pt);
                    posBar = CalcBaseBarPosition(sh, pt);

                    // The existing BoxBasePoint is updated in place through CopyFrom. The side is
                    // kept, and only the position changes.
                    sh.BoxBasePoint.CopyFrom(basePoint);
                    sh.BaseBarPosition = posBar;
                    break;
            }
        }

        /// <summary>
        /// This overload does not modify the shape. The new tip or base point is wrapped in a
        /// ShapeDataItem and passed to _editNotifier, so the change happens only if a listener
        /// applies it.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxRectLine1Bar sh = _shape as ShapeCalloutBoxRectLine1Bar;

            double posBar = 0;

            // x and y are in physical picture-pos
            PointF pt = new PointF(x, y);

            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    ShapeDataItem data = new ShapeDataItem(ShapePropertyType.TipPoint, pt);
                    _editNotifier.FireEvent_AskToModifyShape(sh, data);
                    break;

                case ControlPointType.CalloutTipBaseCenter:
                    {
                        BoxBasePoint basePoint = CalcBasePoint(sh, pt);
                        posBar = CalcBaseBarPosition(sh, pt);

                        // The side position and the bar position travel together in one
                        // BarBasePointData, so a single request updates both.
                        BarBasePointData barPoint = new BarBasePointData(basePoint, posBar);

                        ShapeDataItem data1 = new ShapeDataItem(ShapePropertyType.BarBasePoint, barPoint);

                        _editNotifier.FireEvent_AskToModifyShape(sh, data1);
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the leader polyline from base to tip, or null when either handle has not been
        /// added yet.
        /// </summary>
        protected override List<PointF> GetCustomControlPoints()
        {
            // tip point
            PointF ptTip;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTip, out ptTip))
            {
                return null;
            }

            // base point
            PointF ptBase;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTipBaseCenter, out ptBase))
            {
                return null;
            }

            List<PointF> points = new List<PointF>() { ptBase, ptTip };

            return points;
        }

        /// <summary>
        /// Only frame corners and the tip can be constrained. The base point and the edge handles
        /// are left free.
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            if (_currentControlPoint == null)
            {
                return false;
            }

            // constrain to the diagonal
            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                return true;
            }

            // constrain the tip end to be perpendicular to the belly line.
            if (_currentControlPoint.Type == ControlPointType.CalloutTip)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The outputs start as the inputs, so an unconstrained handle, a missing current control
        /// point or a shape of another type passes through unchanged. Corner handles go to
        /// ConstrainCornerControlPoint, and the tip is adjusted by NormalizeTipLineVertex using the
        /// current base point as anchor.
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            if (_currentControlPoint == null)
            {
                return;
            }

            ShapeCalloutBoxRectLine1Bar sh = _shape as ShapeCalloutBoxRectLine1Bar;
            if (sh == null)
            {
                return;
            }

            // constrain to the diagonal
            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
                return;
            }

            switch (_currentControlPoint.Type)
            {
                // constrain the tip end to be perpendicular to the belly bar line.
                case ControlPointType.CalloutTip:
                    {
                        PointF lineAnchor = sh.GetBasePointPhysicalPosition();

                        NormalizeTipLineVertex(lineAnchor, ref xImagePosNew, ref yImagePosNew);
                        break;
                    }
            }
        }

        #endregion

        #region Private member functions

        /// <summary>
        /// Converts pt into a fraction along the base point's current side, without changing the
        /// side itself. Left and right sides measure down the height, while top and bottom sides
        /// measure across the width. Example with a box at Y=100, Height=200 and pt.Y=150 on the
        /// left side: (150-100)/200 = 0.25. A zero size gives 0. The value is not clamped, so a
        /// point beyond the side gives a fraction outside 0..1.
        /// </summary>
        protected override BoxBasePoint CalcBasePoint(ShapeCalloutBoxRectLine shape, PointF pt)
        {
            RectangleF rBox = shape.BodyBox;

            double posInSide = 0;

            switch (shape.BoxBasePoint.Side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    if (rBox.Height > 0)
                    {
                        posInSide = (pt.Y - rBox.Y) / rBox.Height;
                    }
                    break;

                case BoxSide.Top:
                case BoxSide.Bottom:
                    if (rBox.Width > 0)
                    {
                        posInSide = (pt.X - rBox.X) / rBox.Width;
                    }
                    break;
            }

            BoxBasePoint basePoint = new BoxBasePoint()
            {
                Side = shape.BoxBasePoint.Side,
                Position = posInSide
            };

            return basePoint;
        }

        /// <summary>
        /// Measures pt along the bar orientation as a fraction of the body box and clamps the
        /// result to 0..1. Example with a horizontal bar, box X=20, Width=80 and pt.X=120:
        /// (120-20)/80 = 1.25, which is clamped to 1. A null shape, a zero box size or any other
        /// orientation yields 0.
        /// </summary>
        private double CalcBaseBarPosition(ShapeCalloutBoxRectLine1Bar shape, PointF pt)
        {
            if (shape == null)
            {
                return 0;
            }

            double wBox = shape.BodyBox.Width;
            double hBox = shape.BodyBox.Height;

            double posPos = 0;

            switch (shape.BarOrientation)
            {
                case LineOrientation.Vertical:
                    if (hBox > 0)
                    {
                        posPos = (pt.Y - shape.BodyBox.Y) / hBox;
                    }
                    break;

                case LineOrientation.Horizontal:
                    if (wBox > 0)
                    {
                        posPos = (pt.X - shape.BodyBox.X) / wBox;
                    }
                    break;
            }

            if (posPos < 0)
            {
                posPos = 0;
            }

            if (posPos > 1)
            {
                posPos = 1;
            }

            return posPos;
        }

        #endregion
    }
}
