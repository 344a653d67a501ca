/*
 * Edits an existing angular dimension through four control points. Two are the start and end arm
 * points. The other two are an arc-size handle and an arc-origin handle, placed along the
 * center-to-start arm by the shape's stored factors. One move overload changes a given shape
 * directly. The other computes new data and asks the edit notifier to modify the shape, with a
 * flag saying whether the new data needs recalculation. Arc handles map back to a 0 to 1 ratio by
 * projecting the pointer onto the center-to-start line. Start and end snap around the center.
 */
using System;
using System.Collections.Generic;
using System.Drawing; //PointF Graphics

using minoTec.Interface; //ControlPoint
using minoTec.Render; //ShapeAngularDimension
using minoTec.Utility; //UtilGraphic

namespace minoTec.Editor
{
    /// <summary>
    /// We have some common control points for shapes.
    /// Every shape needs to be moved. Every shape may have such control points for its styles.
    /// We use an inherited class from this BasicEditor to add customized control points.
    /// </summary>
    internal class AngularDimensionEditor : ShapeEditor
    {
        /// <summary>
        /// Kept from the constructor; the methods shown never read it.
        /// </summary>
        private EditSettings _editSettings;

        public AngularDimensionEditor(EditSettings editSettings)
        {
            // Boundary handles are turned off for this shape, so only the custom points below are
            // offered.
            this._supportBoundary = false;
            this._editSettings = editSettings;
        }

        /// <summary>
        /// Control points are rebuilt from the new shape at once, so dragging never uses points
        /// from a previous shape.
        /// </summary>
        public override void SetShape(IShape shape)
        {
            this._shape = shape;
            this.UpdateControlPoints();
        }

        /// <summary>
        /// Nothing is drawn unless the shape is an angular dimension. The arm endpoints are drawn
        /// as circles and the arc handles as diamonds, each converted from image space to view
        /// space first.
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            if (this._shape is ShapeAngularDimension)
            {
                List<PointF> ptLst = new List<PointF>();
                PointF pt;
                if (this._controlPointManager.GetControlPoint(ControlPointType.StartPoint, out pt) == true)
                {
                    ptLst.Add(pt);
                }
                if (this._controlPointManager.GetControlPoint(ControlPointType.EndPoint, out pt) == true)
                {
                    ptLst.Add(pt);
                }
                ptLst = CoordConverterHelper.Image2View(this._imageSpaceConverter, ptLst);
                this._selectedShapeDrawer.DrawCirclePoints(g, ptLst);
                if (this._controlPointManager.GetControlPoint(ControlPointType.AngularDimensionArcSize, out pt) == true)
                {
                    pt = CoordConverterHelper.Image2View(this._imageSpaceConverter, pt);
                    this._selectedShapeDrawer.DrawDiamondPoint(g, pt);
                }
                if (this._controlPointManager.GetControlPoint(ControlPointType.AngularDimensionArcOrigin, out pt) == true)
                {
                    pt = CoordConverterHelper.Image2View(this._imageSpaceConverter, pt);
                    this._selectedShapeDrawer.DrawDiamondPoint(g, pt);
                }
            }
        }

        protected override void SetCustomControlPoints()
        {
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            if (shape != null)
            {
                PointF ptCenter = shape.Data.Center;
                PointF ptStart = shape.Data.StartPoint;
                PointF ptEnd = shape.Data.EndPoint;
                this._controlPointManager.AddControlPoint(ControlPointType.StartPoint, ptStart);
                this._controlPointManager.AddControlPoint(ControlPointType.EndPoint, ptEnd);
                double arcSizeFactor = shape.Data.ArcSizeFactor;
                // Both arc handles lie on the line from the center to the start point, at the
                // distance factor stored in the shape, so moving the start arm moves them too.
                PointF ptArcSize = UtilGraphic.CalcPointOnLineByDistanceFactor(ptCenter, ptStart, arcSizeFactor);
                this._controlPointManager.AddControlPoint(ControlPointType.AngularDimensionArcSize, ptArcSize);
                double arcOriginFactor = shape.Data.ArcOrigin;
                PointF ptArcOrigin = UtilGraphic.CalcPointOnLineByDistanceFactor(ptCenter, ptStart, arcOriginFactor);
                this._controlPointManager.AddControlPoint(ControlPointType.AngularDimensionArcOrigin, ptArcOrigin);
            }
        }

        /// <summary>
        /// Changes the given shape in place. Start and end are set with false passed through, and
        /// the arc handles become ratios along the center-to-start arm.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeAngularDimension angDim = shape as ShapeAngularDimension;
            PointF pt = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.StartPoint:
                    angDim.SetStartPoint(pt, false);
                    break;
                case ControlPointType.EndPoint:
                    angDim.SetEndPoint(pt, false);
                    break;
                case ControlPointType.AngularDimensionArcSize:
                    {
                        double lenRatio = this.CalcRelativeLengthForPoint(angDim.Data.Center, angDim.Data.StartPoint, pt);
                        angDim.SetArcSize(lenRatio);
                    }
                    break;
                case ControlPointType.AngularDimensionArcOrigin:
                    {
                        double lenRatio = this.CalcRelativeLengthForPoint(angDim.Data.Center, angDim.Data.StartPoint, pt);
                        angDim.SetArcOrigin(lenRatio);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Changes nothing directly; the shape computes new data for the event. needCalc is true
        /// only for start and end moves. An unknown control type leaves paraData null, so no event
        /// fires.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            PointF pt = new PointF(x, y);
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            AngularDimensionData paraData = null;
            bool needCalc = false;
            switch (ptControl.Type)
            {
                case ControlPointType.StartPoint:
                    {
                        ShapeAngularDimension.CalcDataForSettingStartPoint(shape, pt, out paraData);
                        needCalc = true;
                    }
                    break;
                case ControlPointType.EndPoint:
                    {
                        ShapeAngularDimension.CalcDataForSettingEndPoint(shape, pt, out paraData);
                        needCalc = true;
                    }
                    break;
                case ControlPointType.AngularDimensionArcSize:
                    {
                        double lenRatio = this.CalcRelativeLengthForPoint(shape.Data.Center, shape.Data.StartPoint, pt);
                        ShapeAngularDimension.CalcDataForSettingArcSize(shape, lenRatio, out paraData);
                    }
                    break;
                case ControlPointType.AngularDimensionArcOrigin:
                    {
                        double lenRatio = this.CalcRelativeLengthForPoint(shape.Data.Center, shape.Data.StartPoint, pt);
                        ShapeAngularDimension.CalcDataForSettingArcOrigin(shape, lenRatio, out paraData);
                    }
                    break;
                default:
                    break;
            }
            if (paraData != null)
            {
                AngularDimensionDataWrapper paraDataWrapper = new AngularDimensionDataWrapper(paraData, needCalc);
                ShapeDataItem paraDataItem = new ShapeDataItem(ShapePropertyType.AngularDimension, paraDataWrapper);
                this._editNotifier.FireEvent_AskToModifyShape(this._shape, paraDataItem);
            }
        }

        /// <summary>
        /// Only the start and end points can be snapped. The arc handles already slide along the
        /// arm.
        /// </summary>
        public override bool IsCurrentControlPointNormalizable()
        {
            bool normalize = false;
            if (this._currentControlPoint == null)
            {
                return false;
            }
            else
            {
                ControlPointType ptType = this._currentControlPoint.Type;
                if (ptType == ControlPointType.StartPoint || ptType == ControlPointType.EndPoint)
                {
                    normalize = true;
                }
                return normalize;
            }
        }

        /// <summary>
        /// The outputs default to the raw position. Only start and end are rotated around the
        /// center, matching the check in IsCurrentControlPointNormalizable.
        /// </summary>
        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            ShapeAngularDimension shape = this._shape as ShapeAngularDimension;
            PointF ptCenter = shape.Data.Center;
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;
            if (this._currentControlPoint != null)
            {
                ControlPointType ptType = this._currentControlPoint.Type;
                switch (ptType)
                {
                    case ControlPointType.StartPoint:
                    case ControlPointType.EndPoint:
                        {
                            RotationNormalizer.GetInstance().NormalizeRotation(ptCenter.X, ptCenter.Y, ref xImagePosNew, ref yImagePosNew);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Clamping keeps the ratio in [0, 1]. If the projection gives 1.5, because the pointer is
        /// beyond the start point, the result is 1; a pointer behind the center gives 0.
        /// </summary>
        private double CalcRelativeLengthForPoint(PointF ptStart, PointF ptEnd, PointF pt)
        {
            double ratio = UtilGraphic.ProjectPointOnLine(ptStart, ptEnd, pt);
            UtilValueRange.ClampDouble(ref ratio, 0, 1);
            return ratio;
        }
    }
}
