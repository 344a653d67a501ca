/*
 * Edits an oval callout whose pointer is a curve, replacing the inherited cone-angle handle with
 * three handles: the tip, a base point on the oval and a Bezier control point.
 * SetCustomControlPoints registers them, and GetCustomControlPoints reads them back for both draw
 * methods. A drag is either applied directly to a shape or sent as a modify request through
 * _editNotifier. A dragged base is turned into an angle around the BodyBox center rather than
 * stored as a point.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class CalloutBoxOvalCurveEditor : CalloutBoxOvalEditor
    {
        public override void DrawControlPoints(Graphics g)
        {
            // Draws the three points from GetCustomControlPoints instead of the inherited tip and
            // cone-angle pair.
            List<PointF> ptsCustomizedControl = GetCustomControlPoints();
            EditorHelper.DrawControlPoints(g, _imageSpaceConverter, _selectedShapeDrawer, ptsCustomizedControl);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            List<PointF> ptsCustomizedControl = GetCustomControlPoints();
            EditorHelper.DrawControlPointsWithTransformation(g, _imageSpaceConverter, _selectedShapeDrawer, _shape.Center, ptsCustomizedControl);
        }

        // 构造控制点控制移动
        protected override void SetCustomControlPoints()
        {
            // Because this override replaces the inherited one, no CalloutConeAngle handle is
            // registered for this shape.
            ShapeCalloutBoxOvalCurve shape = _shape as ShapeCalloutBoxOvalCurve;
            PointF ptTip = shape.Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);

            PointF ptBase = shape.GetBasePointPhysicalPosition();
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, ptBase);

            PointF ptBezier = shape.BezierControlPoint;
            _controlPointManager.AddControlPoint(ControlPointType.BezierControlPoint, ptBezier);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Applies the drop straight to the given shape; unlisted types fall through to default
            // and change nothing.
            ShapeCalloutBoxOvalCurve shapeCurve = shape as ShapeCalloutBoxOvalCurve;
            PointF ptDest = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    shapeCurve.SetTip(ptDest);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    {
                        //计算图形中心点
                        PointF ptCenter = UtilGraphic.CalcRectangleFCenter(shapeCurve.BodyBox);
                        // A drop exactly on the center has no direction, so BasePointAngle is left
                        // unchanged.
                        if (ptDest != ptCenter)
                        {
                            double dAngleForBasePoint = UtilGraphic.CalcLineAngleDegree(ptCenter, ptDest);

                            // The base angle is the center-to-drop line angle plus 90 degrees, so
                            // a line angle of 0 stores 90. The event overload uses the same
                            // offset, so both paths agree.
                            dAngleForBasePoint = dAngleForBasePoint + 90;

                            shapeCurve.BasePointAngle = dAngleForBasePoint;
                        }
                    }
                    break;
                case ControlPointType.BezierControlPoint:
                    shapeCurve.BezierControlPoint = ptDest;
                    break;

                default:
                    break;
            }
        }

        // MoveCustomControlPointTo
        //  1. MoveCursor阶段调用，空数据，开销小
        //  2. MoveControlPoint阶段调用，FireEvent更新形状
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            // data stays null for a drop on the center or for an unlisted handle type, and then no
            // modify request is sent.
            ShapeDataItem data = null;
            ShapeCalloutBoxOvalCurve shape = _shape as ShapeCalloutBoxOvalCurve;
            PointF ptDest = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    data = new ShapeDataItem(ShapePropertyType.TipPoint, ptDest);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    PointF ptCenter = UtilGraphic.CalcRectangleFCenter(shape.BodyBox);
                    if (ptDest != ptCenter)
                    {
                        double dAngleForBasePoint = UtilGraphic.CalcLineAngleDegree(ptCenter, ptDest);

                        dAngleForBasePoint = dAngleForBasePoint + 90;

                        data = new ShapeDataItem(ShapePropertyType.BasePointAngle, dAngleForBasePoint);
                    }
                    break;
                case ControlPointType.BezierControlPoint://自定义
                    data = new ShapeDataItem(ShapePropertyType.BezierControlPoint, ptDest);
                    break;
            }
            if (data != null)
            {
                _editNotifier.FireEvent_AskToModifyShape(shape, data);
            }

        }

        /////////////private///////////
        private List<PointF> GetCustomControlPoints()
        {
            // Returns base, tip and Bezier point in that order, or null if any of the three is
            // missing from _controlPointManager.
            PointF ptTip;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTip, out ptTip))
            {
                return null;
            }
            PointF ptBase;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTipBaseCenter, out ptBase))
            {
                return null;
            }
            PointF ptBezier;
            if (!_controlPointManager.GetControlPoint(ControlPointType.BezierControlPoint, out ptBezier))
            {
                return null;
            }
            return new List<PointF>() { ptBase, ptTip, ptBezier };
        }
    }
}
