/*
 * Edits a rectangular callout whose pointer is a straight line, adding a tip handle and a base
 * handle, where the line meets the box, to the inherited handles. SetCustomControlPoints registers
 * both in _controlPointManager, and the draw methods read them back through
 * GetCustomControlPoints. A drag is either applied directly to a shape or sent as a modify request
 * through _editNotifier. Either way, a dragged base becomes the nearest BodyBox side plus a
 * fraction along that side.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    class CalloutBoxLineEditor : CalloutBoxRectEditor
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
            // Direct cast, so any other shape type throws InvalidCastException here.
            ShapeCalloutBoxRectLine shape = (ShapeCalloutBoxRectLine)_shape;
            PointF ptTip = shape.Tip;
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTip, ptTip);

            PointF ptBase = shape.GetBasePointPhysicalPosition();
            _controlPointManager.AddControlPoint(ControlPointType.CalloutTipBaseCenter, ptBase);
        }

        //应用控制点
        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            // Applies the drop directly to the given shape; other handle types change nothing.
            ShapeCalloutBoxRectLine shapeLine = shape as ShapeCalloutBoxRectLine;
            PointF ptDest = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    shapeLine.Tip = ptDest;
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    // The base is not stored as the dropped point: CalcBasePoint maps it to a side
                    // and a fraction, and CopyFrom updates the shape's existing BoxBasePoint in
                    // place.
                    BoxBasePoint bbp = CalcBasePoint(shapeLine, ptDest);
                    shapeLine.BoxBasePoint.CopyFrom(bbp);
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
            // Does not change _shape itself; each case wraps the new value in a ShapeDataItem and
            // asks _editNotifier's listener to apply it, and other handle types send nothing.
            ShapeCalloutBoxRectLine shape = _shape as ShapeCalloutBoxRectLine;
            PointF ptDest = new PointF(x, y);
            switch (ptControl.Type)
            {
                case ControlPointType.CalloutTip:
                    ShapeDataItem dataTip = new ShapeDataItem(ShapePropertyType.TipPoint, ptDest);
                    _editNotifier.FireEvent_AskToModifyShape(shape, dataTip);
                    break;
                case ControlPointType.CalloutTipBaseCenter:
                    {
                        BoxBasePoint bbp = CalcBasePoint(shape, ptDest);
                        ShapeDataItem data = new ShapeDataItem(ShapePropertyType.BoxBasePoint, bbp);
                        _editNotifier.FireEvent_AskToModifyShape(shape, data);
                    }
                    break;

            }
        }

        public override bool IsCurrentControlPointNormalizable()
        {
            // Frame corners and the tip are the only handles ConstrainCurrentControlPoint adjusts,
            // so only they report true.
            if (_currentControlPoint == null)
            {
                return false;
            }
            if (UtilEditShape.IsFrameCorner(_currentControlPoint))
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
            // The raw position is the default, so early returns and unhandled handles leave the
            // drag unchanged.
            xImagePosNew = xImagePos;
            yImagePosNew = yImagePos;

            ShapeCalloutBoxRectLine shapeLine = null;
            if (_currentControlPoint == null
                || (shapeLine = _shape as ShapeCalloutBoxRectLine) == null)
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
                case ControlPointType.CalloutTip:
                    {
                        // The tip is constrained relative to the current base point.
                        PointF ptBase = shapeLine.GetBasePointPhysicalPosition();
                        NormalizeTipLineVertex(ptBase, ref xImagePosNew, ref yImagePosNew);
                    }
                    break;
            }
        }

        protected virtual List<PointF> GetCustomControlPoints()
        {
            // Returns base then tip, or null if either type is missing from _controlPointManager.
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

            return new List<PointF>() { ptBase, ptTip };
        }

        //根据box和位置 寻找base
        protected virtual BoxBasePoint CalcBasePoint(ShapeCalloutBoxRectLine shape, PointF pt)
        {
            // Position is a fraction along the chosen side, measured from the top for Left or
            // Right and from the left for Top or Bottom. Example: a BodyBox at x 10, y 20, width
            // 100, height 50 and the point (10, 45) pick Left, with Position (45 - 20) / 50 = 0.5.
            // It is not clamped, so a point past a corner can give less than 0 or more than 1. A
            // zero-length side leaves 0.
            RectangleF r = shape.BodyBox;
            double dPosition = 0;
            BoxSide side = GetCloseBoxSide(r, pt);
            switch (side)
            {
                case BoxSide.Left:
                case BoxSide.Right:
                    if (r.Height > 0)
                    {
                        dPosition = (pt.Y - r.Y) / r.Height;
                    }
                    break;
                case BoxSide.Top:
                case BoxSide.Bottom:
                    if (r.Width > 0)
                    {
                        dPosition = (pt.X - r.X) / r.Width;
                    }
                    break;

            }

            return new BoxBasePoint()
            {
                Side = side,
                Position = dPosition,
            };
        }

        private double CalcDistanceToVerticalLine(double x, double yStart, double yEnd, PointF pt)
        {
            // Distance to the segment at x from yStart to yEnd: beyond either end it measures to
            // that end, otherwise only the horizontal gap counts; expects yStart <= yEnd.
            double ret = 0;
            if (pt.Y < yStart)
            {
                return UtilGraphic.CalcDistance(x, yStart, pt.X, pt.Y);
            }

            if (pt.Y > yEnd)
            {
                return UtilGraphic.CalcDistance(x, yEnd, pt.X, pt.Y);
            }

            ret = Math.Abs(pt.X - x);
            return ret;
        }

        private double CalcDistanceToHorizontalLine(double y, double xStart, double xEnd, PointF pt)
        {
            // Same rule with the axes swapped.
            double ret = 0;
            if (pt.X < xStart)
            {
                return UtilGraphic.CalcDistance(xStart, y, pt.X, pt.Y);
            }

            if (pt.X > xEnd)
            {
                return UtilGraphic.CalcDistance(xEnd, y, pt.X, pt.Y);
            }

            ret = Math.Abs(pt.Y - y);
            return ret;
        }

        //寻找某个点在图形body的哪个边
        protected BoxSide GetCloseBoxSide(RectangleF r, PointF pt)
        {
            double dLeft = CalcDistanceToVerticalLine(r.Left, r.Top, r.Bottom, pt);
            double dRight = CalcDistanceToVerticalLine(r.Right, r.Top, r.Bottom, pt);

            double dUp = CalcDistanceToHorizontalLine(r.Top, r.Left, r.Right, pt);
            double dDown = CalcDistanceToHorizontalLine(r.Bottom, r.Left, r.Right, pt);

            // Strict comparisons break ties toward Right, toward Bottom, and toward a horizontal
            // side over a vertical one. The center of a 100 by 50 box is 50 from the vertical
            // sides and 25 from the others, so it picks Bottom.
            BoxSide sideVertical = dLeft < dRight ? BoxSide.Left : BoxSide.Right;
            double dVertical = dLeft < dRight ? dLeft : dRight;

            BoxSide sideHorizontal = dUp < dDown ? BoxSide.Top : BoxSide.Bottom;
            double dHorizontal = dUp < dDown ? dUp : dDown;

            if (dVertical < dHorizontal)
            {
                return sideVertical;
            }
            else
            {
                return sideHorizontal;
            }
        }


        protected void NormalizeTipLineVertex(PointF pt, ref float xImagePosNew, ref float yImagePosNew)
        {
            // The dragged position is turned about the shape center by Rotation, adjusted relative
            // to pt by the shared RotationNormalizer, then turned back. The adjustment therefore
            // happens in the shape's turned frame, and the result returns in the frame it came
            // from.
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
