/*
 * Edits an oval callout whose pointer runs from a base point on the oval through a middle point to
 * the tip. It swaps the inherited cone-angle handle for three handles, which
 * SetCustomControlPoints registers and which are read back in base, mid, tip order for drawing. A
 * drag is either applied directly to a shape or sent as a modify request through _editNotifier,
 * and the base handle is turned into an angle around the BodyBox center. During a drag, the tip is
 * constrained relative to the middle point and the middle point relative to the base.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class CalloutBoxOvalLine2Editor : CalloutBoxOvalEditor
    {
        public override void DrawControlPoints(Graphics g)
        {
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
            // Each line casts _shape directly, so any other shape type throws
            // InvalidCastException.
            PointF ptTip = ((ShapeCalloutBoxOvalLine2)_shape).Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);

            PointF ptBase = ((ShapeCalloutBoxOvalLine2)_shape).GetBasePointPhysicalPosition();
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, ptBase);

            PointF ptMid = ((ShapeCalloutBoxOvalLine2)_shape).MidPoint;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutMid, ptMid);
        }

        protected List<PointF> GetCustomControlPoints()
        {
            // Looks up tip, mid and base but returns them as base, mid, tip; returns null if any
            // of them is missing.
            PointF ptTip;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTip, out ptTip))
            {
                return null;
            }
            PointF ptMid;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutMid, out ptMid))
            {
                return null;
            }
            PointF ptBase;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTipBaseCenter, out ptBase))
            {
                return null;
            }

            return new List<PointF>() { ptBase, ptMid, ptTip };
        }

        //应用控制点
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Writes to the passed shape directly; other handle types change nothing.
            ShapeCalloutBoxOvalLine2 shape2 = shape as ShapeCalloutBoxOvalLine2;
            PointF ptDest = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    shape2.Tip = ptDest;
                    break;
                case ControlPointType.CalloutMid:
                    shape2.MidPoint = ptDest;
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    {
                        //计算图形中心点
                        PointF ptCenter = UtilGraphic.CalcRectangleFCenter(shape2.BodyBox);
                        // A drop on the center has no direction, so the angle is left as it was.
                        // Otherwise the stored value is the center-to-drop line angle plus 90
                        // degrees; for example, 0 becomes 90.
                        if (ptDest != ptCenter)
                        {
                            double dAngleForBasePoint = UtilGraphic.CalcLineAngleDegree(ptCenter, ptDest);

                            dAngleForBasePoint = dAngleForBasePoint + 90;

                            shape2.BasePointAngle = dAngleForBasePoint;
                        }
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
            // data stays null for a drop on the center or for any other handle type, and in that
            // case no modify request is fired.
            ShapeDataItem data = null;
            ShapeCalloutBoxOvalLine2 shape2 = _shape as ShapeCalloutBoxOvalLine2;
            PointF ptDest = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    data = new ShapeDataItem(ShapePropertyType.TipPoint, ptDest);

                    break;
                case ControlPointType.CalloutMid:
                    data = new ShapeDataItem(ShapePropertyType.TipMidPoint, ptDest);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    {
                        //计算图形中心点
                        PointF ptCenter = UtilGraphic.CalcRectangleFCenter(shape2.BodyBox);
                        if (ptDest != ptCenter)
                        {
                            double dAngleForBasePoint = UtilGraphic.CalcLineAngleDegree(ptCenter, ptDest);

                            dAngleForBasePoint = dAngleForBasePoint + 90;

                            data = new ShapeDataItem(ShapePropertyType.BasePointAngle, dAngleForBasePoint);
                        }
                    }
                    break;
                default:
                    break;
            }
            if (data != null)
            {
                _editNotifier.FireEvent_AskToModifyShape(shape2, data);
            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // Matches ConstrainCurrentControlPoint: frame corners, the middle point and the tip
            // are adjusted, and the base handle never is.
            if (_currentControlPoint == null)
            {
                return false;
            }
            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                return true;
            }
            if (_currentControlPoint.Type == ControlPointType.CalloutMid)
            {
                return true;
            }
            if (_currentControlPoint.Type == ControlPointType.CalloutTip)
            {
                return true;
            }
            return false;
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            // The raw position is the default, so early returns and the base handle leave the drag
            // unchanged.
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            ShapeCalloutBoxOvalLine2 shape2 = null;
            if (_currentControlPoint == null
                || (shape2 = _shape as ShapeCalloutBoxOvalLine2) == null)
            {
                return;
            }

            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
                return;
            }

            switch (_currentControlPoint.Type)
            {
                // The tip is normalized against the middle point and the middle point against the
                // base. Each adjustment therefore concerns one segment, and only the dragged
                // handle's position is changed here.
                case ControlPointType.CalloutTip:
                    {
                        PointF ptMid = shape2.MidPoint;
                        NormalizeTipLineVertex(ptMid, ref xImagePosNew, ref yImagePosNew);
                    }
                    break;
                case ControlPointType.CalloutMid:
                    {
                        PointF ptBase = shape2.GetBasePointPhysicalPosition();
                        NormalizeTipLineVertex(ptBase, ref xImagePosNew, ref yImagePosNew);
                    }
                    break;
            }
        }

        protected void NormalizeTipLineVertex(PointF pt, ref float xImagePosNew, ref float yImagePosNew)
        {
            // Same steps as in CalloutBoxLineEditor. The dragged position is rotated about the
            // center by the shape's Rotation and normalized relative to pt with the shared
            // RotationNormalizer. The rotation is then undone, so the result comes back in the
            // frame it arrived in.
            if (_shape.InRotation)
            {
                RotatePointInImageCoord(_shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
            }
            RotationNormalizer rot = RotationNormalizer.GetInstance();
            rot.NormalizeRotation(pt.X, pt.Y, ref xImagePosNew, ref yImagePosNew);

            if (_shape.InRotation)
            {
                RotatePointInImageCoord(0 - _shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
            }
        }
    }
}
