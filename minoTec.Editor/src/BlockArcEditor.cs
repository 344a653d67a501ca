/*
 * Lets the user edit a block arc through two extra handles beyond the inherited oval frame: one
 * sets where the arc starts, the other sets where it ends and how thick the band is. Both handles
 * sit on ellipses at the arc's angles. Dragging a handle turns the pointer position into an angle
 * around the body-box center. One MoveCustomControlPointTo overload writes the new angles and size
 * factor straight into a given shape. The other packs the same values into a BlockArcData and asks
 * _editNotifier to apply them to _shape. Arc handles and frame corners can be snapped, with the
 * shape's rotation removed around the snap.
 */
using System;
using System.Drawing;

using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;
using System.Diagnostics.CodeAnalysis;

namespace minoTec.Editor
{
    /// <summary>
    /// Reuses the oval frame handling and adds the arc-specific start and inner handles, which both
    /// read _shape as a ShapeBlockArc.
    /// </summary>
    internal class BlockArcEditor : OvalEditor
    {
        public override void DrawControlPoints(Graphics g)
        {
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.ArcStart);
            EditorHelper.DrawControlPoints(g, _controlPointManager, _imageSpaceConverter, _selectedShapeDrawer, ControlPointType.InnerArc);
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                                                               _selectedShapeDrawer, _shape.Center, ControlPointType.ArcStart);
            EditorHelper.DrawControlPointsWithTransformation(g, _controlPointManager, _imageSpaceConverter,
                                                               _selectedShapeDrawer, _shape.Center, ControlPointType.InnerArc);
        }

        /// <summary>
        /// The start handle lies on the outer body ellipse at StartAngle. The inner handle lies on
        /// InnerArcBox at the end angle, so its distance from the center shows the current
        /// thickness.
        /// </summary>
        protected override void SetCustomControlPoints()
        {
            PointF ptStart = ConstructStartArcControlPoint();
            PointF ptInner = ConstructInnerArcControlPoint();

            _controlPointManager.AddControlPoint(ControlPointType.ArcStart, ptStart);
            _controlPointManager.AddControlPoint(ControlPointType.InnerArc, ptInner);
        }

        /// <summary>
        /// Edits the given shape in place instead of going through the notifier, so any caller
        /// passing a non-ShapeBlockArc gets no change at all.
        /// </summary>
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            PointF ptTarget = new PointF(x, y);

            ShapeBlockArc objShape = shape as ShapeBlockArc;
            if (objShape != null)
            {
                RectangleF r = objShape.BodyBox;
                PointF center = UtilGraphic.CalcRectangleFCenter(r);
                double start = objShape.StartAngle;
                // Holds the absolute end angle, so moving the start handle can keep the arc's end
                // fixed while the sweep is recomputed.
                double stop = start + objShape.SweepAngle;

                switch (ptControl.Type)
                {
                    case ControlPointType.ArcStart:
                        // Only the start moves; the sweep is recalculated from the unchanged end,
                        // so for example start 30 and end 120 become start 60, sweep 60 when the
                        // handle is dragged to 60 degrees.
                        start = UtilGraphic.CalcLineAngleDegree(center, ptTarget);
                        double sweep = UtilValue.NormalizeRotation(stop - start);
                        objShape.StartAngle = start;
                        objShape.SweepAngle = sweep;

                        break;
                    case ControlPointType.InnerArc:
                        // The inner handle changes the end angle only; the start stays, and the
                        // handle's distance from the center also sets the inner band size.
                        stop = UtilGraphic.CalcLineAngleDegree(center, ptTarget);
                        double sweep2 = UtilValue.NormalizeRotation(stop - start);
                        objShape.SweepAngle = sweep2;

                        objShape.InnerArcSizeFactor = CalcInnerArcSizeFactor(r, stop, x, y);

                        break;
                }
            }
        }

        /// <summary>
        /// Computes the same values as the in-place overload, but sends them as a BlockArcData
        /// modification request, so the shape changes only if the listener applies it.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            PointF ptTarget = new PointF(x, y);
            double factorInnerArcSize = 0;

            ShapeDataItem objSdi = null;

            BlockArcData objData = null;
            
            ShapeBlockArc objShape = _shape as ShapeBlockArc;
            if (objShape != null)
            {
                RectangleF r = objShape.BodyBox;
                PointF center = UtilGraphic.CalcRectangleFCenter(r);
                double start = objShape.StartAngle;
                double stop = start + objShape.SweepAngle;

                switch (ptControl.Type)
                {
                    case ControlPointType.ArcStart:
                        start = UtilGraphic.CalcLineAngleDegree(center, ptTarget);
                        double sweep = UtilValue.NormalizeRotation(stop - start);
                        // The start handle leaves the inner size factor as it is.
                        objData = new BlockArcData(start, sweep, objShape.InnerArcSizeFactor);

                        break;
                    case ControlPointType.InnerArc:
                        stop = UtilGraphic.CalcLineAngleDegree(center, ptTarget);
                        double sweep2 = UtilValue.NormalizeRotation(stop - start);
                        // Like the start-handle case, this leaves the shape untouched.
                        factorInnerArcSize = CalcInnerArcSizeFactor(r, stop, x, y);

                        objData = new BlockArcData(start, sweep2, factorInnerArcSize);

                        break;
                }

                // objData stays null for any other handle type, and then no request is raised.
                if (objData != null)
                {
                    objSdi = new ShapeDataItem(ShapePropertyType.BlockArcData, objData);
                    _editNotifier.FireEvent_AskToModifyShape(_shape, objSdi);
                }
            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            if (_currentControlPoint == null)
            {
                return false;
            }

            // Frame corners and both arc handles accept snapping; with no current handle nothing
            // is normalizable.
            if (UtilEditShape.IsFrameCorner(_currentControlPoint) ||
                _currentControlPoint.Type == ControlPointType.ArcStart ||
                _currentControlPoint.Type == ControlPointType.InnerArc)
            {
                return true;
            }

            return false;
        }

        public override void ConstrainCurrentControlPoint(float xImagePos, float yImagePos, out float xImagePosNew, out float yImagePosNew)
        {
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            if (_currentControlPoint == null)
            {
                return;
            }
            ShapeBlockArc objShape = _shape as ShapeBlockArc;
            if (objShape == null)
            {
                return;
            }

            // Corners use the inherited corner constraint; arc handles snap by angle around the
            // shape center; other handles pass through unchanged.
            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
            {
                ConstrainCornerControlPoint(xImagePos, yImagePos, out xImagePosNew, out yImagePosNew);
            }
            else
            {
                ControlPointType type = _currentControlPoint.Type;
                switch (type)
                {
                    case ControlPointType.ArcStart:
                    case ControlPointType.InnerArc:
                        NormalizeAnglePoint(objShape.Center, ref xImagePosNew, ref yImagePosNew);
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void MoveFrameControlPointTo(IShape shape, ControlPointType type, float x, float y)
        {
            ShapeBlockArc objShape = shape as ShapeBlockArc;
            // The box is copied before the base resize changes it, because the flip is decided by
            // comparing the old box with the new pointer position.
            RectangleF r = objShape.BodyBox;

            base.MoveFrameControlPointTo(shape, type, x, y);

            FlipResult flip = UtilEditShape.DetermineFlipForBoxResize(r, type, x, y);
            objShape.FlipShape(flip);
        }

        private PointF ConstructStartArcControlPoint()
        {
            ShapeBlockArc objShape = _shape as ShapeBlockArc;
            RectangleF r = objShape.BodyBox;
            double angle = objShape.StartAngle;

            // The same +90 offset is used when building both handles and in
            // CalcInnerArcSizeFactor, so placement and measurement agree.
            PointF ptCtrl = UtilGraphic.CalcPointOnEllipse(r, angle + 90);

            return ptCtrl;
        }

        private PointF ConstructInnerArcControlPoint()
        {
            ShapeBlockArc objShape = _shape as ShapeBlockArc;
            double angle = objShape.StartAngle + objShape.SweepAngle;

            PointF ptCtrl = UtilGraphic.CalcPointOnEllipse(objShape.InnerArcBox, angle + 90);

            return ptCtrl;
        }

        /// <summary>
        /// The point is rotated by the shape's rotation, snapped around ptCenter by the shared
        /// normalizer, then rotated back by the same amount, so a rotated shape snaps in its own
        /// frame.
        /// </summary>
        private void NormalizeAnglePoint(PointF ptCenter, ref float xImagePosNew, ref float yImagePosNew)
        {
            if (_shape.InRotation)
            {
                RotatePointInImageCoord(_shape.Rotation, _shape.Center,
                                        ref xImagePosNew, ref yImagePosNew);
            }

            RotationNormalizer normalizer = RotationNormalizer.GetInstance();
            normalizer.NormalizeRotation(ptCenter.X, ptCenter.Y, ref xImagePosNew, ref yImagePosNew);

            if (_shape.InRotation)
            {
                RotatePointInImageCoord(-_shape.Rotation, _shape.Center,
                                        ref xImagePosNew, ref yImagePosNew);
            }
        }

        /// <summary>
        /// Gives the ratio of the pointer's distance from the center to the outer ellipse's
        /// distance at the same angle, clamped to 0..1. Example: outer point 100 away and pointer
        /// 40 away give 0.4; a pointer 150 away gives 1.5, clamped to 1.
        /// </summary>
        private double CalcInnerArcSizeFactor(RectangleF rBoxOuterArc, double angle, double xInnerArc, double yInnerArc)
        {
            double factor = 0;
            double xOut, yOut;

            UtilGraphic.CalcRectangleFCenter(rBoxOuterArc, out xOut, out yOut);

            double distanceInner = UtilGraphic.CalcDistance(xInnerArc, yInnerArc, xOut, yOut);
            PointF ptInterSection = UtilGraphic.CalcPointOnEllipse(rBoxOuterArc, angle + 90);

            double distanceOuter = UtilGraphic.CalcDistance(ptInterSection.X, ptInterSection.Y, xOut, yOut);

            // A collapsed box gives an outer distance of zero; the factor then stays 0 instead of
            // dividing by zero.
            if (distanceOuter > 0)
            {
                factor = distanceInner / distanceOuter;
                UtilValueRange.ClampDouble(ref factor, 0, 1);
            }

            return factor;
        }
    }
}
