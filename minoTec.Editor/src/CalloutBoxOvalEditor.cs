/*
 * Edits an oval callout with two handles beyond those of the rectangular editor it extends: the
 * tip and a cone-angle handle placed on the ellipse. The cone-angle handle's position is derived
 * from the shape. Dragging that handle converts the drop point back into an angle, measured at the
 * BodyBox center against the tip direction. Drags are either applied to a shape directly or sent
 * through _editNotifier as modify requests.
 */
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class CalloutBoxOvalEditor : CalloutBoxRectEditor
    {
        protected override void SetCustomControlPoints()
        {
            ShapeCalloutBoxOval shape = (ShapeCalloutBoxOval)_shape;
            PointF ptTip = shape.Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);

            PointF ptAngle = CalcConeAnglePoint(shape);
            _controlPointManager.AddControlPoint(ControlPointType.CalloutConeAngle, ptAngle);
        }


        public override void DrawControlPoints(Graphics g)
        {
            // Draws by looking up the listed handle types in _controlPointManager rather than from
            // a point list; subclasses that register other handles override both draw methods.
            EditorHelper.DrawControlPoints2(g, _controlPointManager,
                _imageSpaceConverter, _selectedShapeDrawer,
                new ControlPointType[]
                    {
                        ControlPointType.CalloutTip,
                        ControlPointType.CalloutConeAngle,
                    }
                );

        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation2(g, _controlPointManager,
                _imageSpaceConverter, _selectedShapeDrawer, _shape.Center,
                new ControlPointType[]
                    {
                        ControlPointType.CalloutTip,
                        ControlPointType.CalloutConeAngle,
                    }
               );
        }



        //应用控制点
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeCalloutBoxOval shapeEllipse = shape as ShapeCalloutBoxOval;

            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    {
                        PointF ptDest = new PointF(x, y);
                        shapeEllipse.SetTip(ptDest);
                    }
                    break;
                case ControlPointType.CalloutConeAngle:
                    {
                        PointF ptDest = new PointF(x, y);
                        // The drop becomes ConeAngleForTipBase through CalcConeAngle, measured
                        // against this shape's current tip.
                        double dAngle = CalcConeAngle(shapeEllipse, ptDest);
                        shapeEllipse.ConeAngleForTipBase = dAngle;
                    }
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
            ShapeCalloutBoxOval shapeEllipse = _shape as ShapeCalloutBoxOval;

            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    {
                        PointF ptDest = new PointF(x, y);
                        ShapeDataItem dataTip = new ShapeDataItem(ShapePropertyType.TipPoint, ptDest);
                        _editNotifier.FireEvent_AskToModifyShape(_shape, dataTip);
                    }
                    break;
                case ControlPointType.CalloutConeAngle:
                    {
                        PointF ptDest = new PointF(x, y);
                        // Same conversion as the direct path, but it is based on _shape rather
                        // than on a passed shape.
                        double dAngle = CalcConeAngle(shapeEllipse, ptDest);
                        ShapeDataItem dataAngle = new ShapeDataItem(ShapePropertyType.ConeAngleForTipBase, dAngle);
                        _editNotifier.FireEvent_AskToModifyShape(_shape, dataAngle);
                    }
                    break;
            }
        }

        private PointF CalcConeAnglePoint(ShapeCalloutBoxOval shape)
        {
            double dAnglePoint;
            double dTipAngle;
            ShapeCalloutBoxOval.CalcOvalBasePoints(shape, out dAnglePoint, out dTipAngle);
            // The handle sits on the BodyBox ellipse at the angle CalcOvalBasePoints reports for
            // it plus 90 degrees.
            return UtilGraphic.CalcPointOnEllipse(shape.BodyBox, dAnglePoint + 90);
        }

        private double CalcConeAngle(ShapeCalloutBoxOval shape, PointF pt)
        {
            RectangleF r = shape.BodyBox;

            //计算图形中心点
            PointF ptCenter = new PointF();
            ptCenter.X = (r.Left + r.Right) / 2;
            ptCenter.Y = (r.Top + r.Bottom) / 2;

            double dLine = UtilGraphic.CalcLineAngleDegree(ptCenter, pt);
            double dTip = UtilGraphic.CalcLineAngleDegree(ptCenter, shape.Tip);
            // The angle between the center-to-drop line and the center-to-tip line is doubled,
            // treating the handle's offset from the tip direction as half the cone. Example: line
            // angles of 30 and 10 give (30 - 10) * 2 = 40 before ClampAngle. Any value still above
            // 180 after clamping becomes 0, so the stored angle is never above 180.
            double dAngle = (dLine - dTip) * 2;
            UtilValueRange.ClampAngle(ref dAngle);
            if (dAngle > 180)
            {
                dAngle = 0;
            }

            return dAngle;
        }
    }
}
