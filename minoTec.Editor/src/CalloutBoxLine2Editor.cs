/*
 * Edits a callout whose leader runs from a base point on the body box through a middle point to a
 * tip, for shapes of type ShapeCalloutBoxRectLine2. It adds tip, base and middle handles to the
 * inherited control point manager. It moves them either by writing to a given shape or by
 * requesting the change through _editNotifier. While dragging, frame corners can be constrained,
 * as can the middle point relative to the base point and the tip relative to the shape's stored
 * middle point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Editor
{
    class CalloutBoxLine2Editor : CalloutBoxLineEditor
    {
        #region Protected member functions

        protected override void SetCustomControlPoints()
        {
            PointF pt = ((ShapeCalloutBoxRectLine2)_shape).Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, pt);

            pt = ((ShapeCalloutBoxRectLine2)_shape).GetBasePointPhysicalPosition();
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, pt);

            pt = ((ShapeCalloutBoxRectLine2)_shape).MidPoint;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutMid, pt);
        }

        /// <summary>
        /// Writes straight into the given shape. The base point is recomputed with the inherited
        /// CalcBasePoint and copied into the existing BoxBasePoint. CalloutTipBaseWidth is accepted
        /// and does nothing.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxRectLine2 sh = shape as ShapeCalloutBoxRectLine2;

            // x and y are in physical picture-pos
            PointF pt = new PointF(x, y);

            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    sh.Tip = pt;
                    break;

                case ControlPointType.CalloutMid:
                    sh.MidPoint = pt;
                    break;

                case ControlPointType.CalloutTipBaseCenter:
                    BoxBasePoint basePoint = CalcBasePoint(sh, pt);
                    sh.BoxBasePoint.CopyFrom(basePoint);
                    break;

                case ControlPointType.CalloutTipBaseWidth:
                    break;
            }
        }

        /// <summary>
        /// Sends one request per handle type through _editNotifier instead of changing the shape.
        /// Each request carries a ShapeDataItem whose property type names the part to update.
        /// CalloutTipBaseWidth sends nothing.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxRectLine2 sh = _shape as ShapeCalloutBoxRectLine2;

            // x and y are in physical picture-pos
            PointF pt = new PointF(x, y);

            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    {
                        ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.TipPoint, pt);

                        _editNotifier.FireEvent_AskToModifyShape(sh, dataItem);
                        break;
                    }

                case ControlPointType.CalloutMid:
                    {
                        ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.TipMidPoint, pt);

                        _editNotifier.FireEvent_AskToModifyShape(sh, dataItem);
                        break;
                    }

                case ControlPointType.CalloutTipBaseCenter:
                    {
                        BoxBasePoint basePoint = CalcBasePoint(sh, pt);

                        ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.BoxBasePoint, basePoint);

                        _editNotifier.FireEvent_AskToModifyShape(sh, dataItem);
                        break;
                    }

                case ControlPointType.CalloutTipBaseWidth:
                    break;
            }
        }

        /// <summary>
        /// Returns the leader polyline in the order base, middle, tip, or null if any of the three
        /// handles is missing.
        /// </summary>
        protected override List<PointF> GetCustomControlPoints()
        {
            // tip point
            PointF ptTip;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTip, out ptTip))
            {
                return null;
            }

            // mid point
            PointF ptMid;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutMid, out ptMid))
            {
                return null;
            }

            // base point
            PointF ptBase;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTipBaseCenter, out ptBase))
            {
                return null;
            }

            List<PointF> points = new List<PointF>() { ptBase, ptMid, ptTip };

            return points;
        }

        /// <summary>
        /// Frame corners, the middle point and the tip can be constrained, while other handles stay
        /// free.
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

            // constrain the mid-point to be perpendicular to the belly line.
            if (_currentControlPoint.Type == ControlPointType.CalloutMid)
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
        /// point or a shape of another type passes through unchanged. The middle point is anchored
        /// on the base point and the tip on the middle point, so each leader segment is constrained
        /// relative to its inner end.
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            if (_currentControlPoint == null)
            {
                return;
            }

            ShapeCalloutBoxRectLine2 sh = _shape as ShapeCalloutBoxRectLine2;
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
                    // constrain the mid-point to be perpendicular to the belly line.
                case ControlPointType.CalloutMid:
                    {
                        PointF ptBase = sh.GetBasePointPhysicalPosition();

                        NormalizeTipLineVertex(ptBase, ref xImagePosNew, ref yImagePosNew);
                        break;
                    }

                // constrain the tip end to be perpendicular to the belly line.
                case ControlPointType.CalloutTip:
                    {
                        // Reads the middle point from the shape rather than from the control point
                        // manager, so the anchor is the position last applied to the shape.
                        PointF midPt = sh.MidPoint;

                        NormalizeTipLineVertex(midPt, ref xImagePosNew, ref yImagePosNew);
                        break;
                    }
            }
        }

        #endregion
    }
}
