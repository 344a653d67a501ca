/*
 * Edits the oval callout variant whose tip is a single point, adding the tip as an extra control
 * point that is registered, drawn, moved and constrained during a drag. SetCustomControlPoints
 * puts the tip into the control point manager, and both drawing methods read it back from there. A
 * drag is applied in one of two ways: written straight onto a given shape, or sent as a TipPoint
 * property change through the edit notifier. Constraining snaps a frame corner through the base
 * class, and snaps the tip so that its line to the shape center runs level or upright.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Render;
using minoTec.Interface;

namespace minoTec.Editor
{
    class CalloutBoxOvalLineEditor : CalloutBoxOvalEditor
    {

        public override void DrawControlPoints(Graphics g)
        {
            // The list comes back null until SetCustomControlPoints has registered the tip, and it
            // is then handed to EditorHelper as is.
            List<PointF> lstCustom = GetCustomControlPoints();
            EditorHelper.DrawControlPoints(g, _imageSpaceConverter, _selectedShapeDrawer, lstCustom);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            List<PointF> lstCustom = GetCustomControlPoints();
            // Same tip list as DrawControlPoints, plus the shape center in image coordinates.
            EditorHelper.DrawControlPointsWithTransformation(g, _imageSpaceConverter, 
                _selectedShapeDrawer, _shape.Center, lstCustom);
        }

        protected override void SetCustomControlPoints()
        {
            // Insert control points to Control Point Manager.
            PointF ptTip = (_shape as ShapeCalloutBoxOvalLine).Tip;
            // PointF is a value type, so the manager receives the tip position as it is now; later
            // changes to the shape's Tip do not move this entry.
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Writes the tip straight onto the shape passed in, with no notification; other
            // control point types fall through the switch and change nothing.
            ShapeCalloutBoxOvalLine theShape = shape as ShapeCalloutBoxOvalLine;
            PointF ptMove = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    theShape.Tip = ptMove;
                    break;
            }
        }

        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            // Stays null for every control point type other than the tip, so no modify request is
            // fired for them.
            ShapeDataItem property = null;
            // Dynamically calculate related values
            ShapeCalloutBoxOvalLine shape = _shape as ShapeCalloutBoxOvalLine;
            PointF ptMove = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    property = new ShapeDataItem(ShapePropertyType.TipPoint, ptMove);
                    break;
            }
            if (property != null)
            {
                // The shape is not changed here; the new TipPoint goes out as a request through
                // the notifier.
                _editNotifier.FireEvent_AskToModifyShape(shape, property);
            }            
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // With no control point being dragged there is nothing to snap.
            if (_currentControlPoint == null)
                return false;

            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
                // 周框控制点可标准化，使之吸附到水平或垂直的方向上。
                return true;

            if (_currentControlPoint.Type == ControlPointType.CalloutTip)
                // 注解尖端控制点可标准化，使注解尖端和注解椭圆中心点的连线吸附到水平或垂直的方向上。
                return true;

            return false;
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos,
            out float xImagePosNew, out float yImagePosNew)
        {
            // The outputs start as the raw position, so each early return and any unhandled
            // control point type leave the point unchanged.
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            // 测试是否满足约束有效性的条件。
            if (_currentControlPoint == null)
                return;

            // Returns without snapping if the edited shape is not this callout type.
            ShapeCalloutBoxOvalLine shape = _shape as ShapeCalloutBoxOvalLine;
            if (shape == null)
                return;

            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                // Callout的外形框控制点移动时，需要根据情况将方向吸附到水平或垂直的方向上。
                ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
            }
            else
            {
                switch (_currentControlPoint.Type)
                {
                    case ControlPointType.CalloutTip:
                        PointF ptCenter = shape.Center;
                        // The tip is snapped relative to the shape center, so the center-to-tip
                        // line ends up horizontal or vertical.
                        NormalizeTipLineVertex(ptCenter, ref xImagePosNew, ref yImagePosNew);
                        break;
                }
            }
        }


        #region Utility functions

        /// <summary>
        /// Packs the registered tip into a one-item list for EditorHelper, or returns null when the
        /// manager holds no tip.
        /// </summary>
        protected List<PointF> GetCustomControlPoints()
        {
            PointF ptTip;
            if (!_controlPointManager.GetControlPoint(ControlPointType.CalloutTip,
                out ptTip))
                return null;

            List<PointF> lst = new List<PointF> { ptTip, };

            return lst;
        }

        protected void NormalizeTipLineVertex(PointF pt, ref float xImagePosNew, ref float yImagePosNew)
        {
            // Rotating by Rotation here and by -Rotation afterwards makes the snap happen in the
            // shape's own frame; pt is the center when called from ConstrainCurrentControlPoint,
            // and a rotation about the center leaves it in place.
            if (_shape.InRotation)
            {
                // 如果图形有脚手架（如旋转）效应，则将鼠标坐标姿态，消除旋转影响。
                RotatePointInImageCoord(_shape.Rotation, _shape.Center, 
                    ref xImagePosNew, ref yImagePosNew);
            }

            // 图形无旋转效应时，将方向约束到水平或垂直方向。
            RotationNormalizer.GetInstance().NormalizeRotation(pt.X, pt.Y, ref xImagePosNew, ref yImagePosNew);

            // This inverse step puts the snapped point back into the rotated image frame; both
            // InRotation checks read the same flag, so the two rotations always come as a pair.
            if (_shape.InRotation)
            {
                // 如果图形有脚手架（如旋转）效应，则将约束后的坐标姿态，添加上旋转影响。
                RotatePointInImageCoord(-_shape.Rotation, _shape.Center, ref xImagePosNew, ref yImagePosNew);
            }
        }

        #endregion

    }
}
