/*
 * Edits an elbow line through control points: two Vertex circles at its end points and one diamond
 * in the middle of its second outline segment. Moving the middle diamond changes the bend
 * position, stored as a fraction between the end points along the elbow's direction. One move
 * overload updates the shape it is given at once. The other only builds new ElbowLineData for the
 * edited shape and asks for the change through the edit notifier.
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Editor
{
    // class ElbowLineEditor
    internal class ElbowLineEditor : ShapeEditor
    {
        #region Constructor

        public ElbowLineEditor()
        {
            // Turns off the base editor's boundary support for this shape type.
            _supportBoundary = false;
        }

        #endregion Constructor

        #region Override ShapeEditor

        /// <summary>
        /// End points are drawn as circles and the mid point as a diamond, and only if the manager
        /// holds one.
        /// </summary>
        public override void DrawControlPoints(Graphics g)
        {
            List<PointF> vCircleCPs = _controlPointManager.GetControlPoints(ControlPointType.Vertex);
            vCircleCPs = CoordConverterHelper.Image2View(_imageSpaceConverter, vCircleCPs);
            _selectedShapeDrawer.DrawCirclePoints(g, vCircleCPs);

            PointF ptMid;
            bool result = _controlPointManager.GetControlPoint(ControlPointType.ElbowLineMidPoint, out ptMid);
            if (result == true)
            {
                ptMid = CoordConverterHelper.Image2View(_imageSpaceConverter, ptMid);
                _selectedShapeDrawer.DrawDiamondPoint(g, ptMid);
            }
        }

        public override void DrawControlPointsWithTransformation(Graphics g)
        {
            // The centre is converted to view space once and used for every point below.
            PointF ptCenter = _shape.Center;
            ptCenter = CoordConverterHelper.Image2View(_imageSpaceConverter, ptCenter);

            List<PointF> vCircleCPs = _controlPointManager.GetControlPoints(ControlPointType.Vertex);
            vCircleCPs = CoordConverterHelper.Image2View(_imageSpaceConverter, vCircleCPs);
            UtilGraphic.RelateToPoint(vCircleCPs, ptCenter);
            _selectedShapeDrawer.DrawCirclePoints(g, vCircleCPs);

            PointF ptMid;
            bool result = _controlPointManager.GetControlPoint(ControlPointType.ElbowLineMidPoint, out ptMid);
            if (result == true)
            {
                ptMid = CoordConverterHelper.Image2View(_imageSpaceConverter, ptMid);
                UtilGraphic.RelateToPoint(ref ptMid, ptCenter);
                _selectedShapeDrawer.DrawDiamondPoint(g, ptMid);
            }
        }

        protected override void SetCustomControlPoints()
        {
            ShapeElbowLine shape = _shape as ShapeElbowLine;
            if (shape == null) return;

            // Vertex points are added in the order GetEndPoints returns them. The move handlers
            // treat index 0 as Point1 and index 1 as Point2.
            List<PointF> pts = shape.GetEndPoints();
            if(pts != null)
            {
                foreach(PointF pt in pts)
                {
                    _controlPointManager.AddControlPoint(ControlPointType.Vertex, pt);
                }
            }

            // The mid control point is added after the vertices.
            PointF ptMid = ConstructMidControlPoint();
            _controlPointManager.AddControlPoint(ControlPointType.ElbowLineMidPoint, ptMid);
        }

        protected override void MoveCustomControlPointTo(IShape shape, ControlPoint ptControl, float x, float y)
        {
            ShapeElbowLine shapeElbow = shape as ShapeElbowLine;
            if (shapeElbow == null) return;

            ElbowLineData data = new ElbowLineData();
            data.CopyFrom(shapeElbow.ElbowLineData);
            // The position is snapped by the grid guide before it is used for either kind of
            // control point.
            _gridGuideController.GetSuggestedPosition(shape, ref x, ref y);

            switch (ptControl.Type)
            {
                case ControlPointType.Vertex:
                    // Only indices 0 and 1 change the data; any other index leaves the shape
                    // unchanged.
                    int nCPIndex = _controlPointManager.SearchControlPointByType(ptControl);
                    switch (nCPIndex)
                    {
                        case 0:
                            data.Point1 = new PointF(x, y);
                            shapeElbow.UpdateShapeData(data);
                            break;
                        case 1:
                            data.Point2 = new PointF(x, y);
                            shapeElbow.UpdateShapeData(data);
                            break;
                    }
                    break;
                case ControlPointType.ElbowLineMidPoint:
                    MoveMidPointTo(shape as ShapeElbowLine, x, y);
                    break;
            }
        }

        /// <summary>
        /// Unlike the overload above, this one does not touch the shape. It builds the new data and
        /// fires AskToModifyShape, so the change is applied by whoever handles that event.
        /// </summary>
        protected override void MoveCustomControlPointTo(ControlPoint ptControl, float x, float y)
        {
            ShapeElbowLine shape = _shape as ShapeElbowLine;
            if (shape == null) return;

            ElbowLineData data = new ElbowLineData();
            data.CopyFrom(shape.ElbowLineData);
            _gridGuideController.GetSuggestedPosition(_shape, ref x, ref y);

            switch (ptControl.Type)
            {
                case ControlPointType.Vertex:
                    int nCPIndex = _controlPointManager.SearchControlPointByType(ptControl);
                    switch (nCPIndex)
                    {
                        case 0:
                            data.Point1 = new PointF(x, y);
                            break;
                        case 1:
                            data.Point2 = new PointF(x, y);
                            break;
                    }
                    break;
                case ControlPointType.ElbowLineMidPoint:
                    // The bend position is computed from the copied data, whose end points are
                    // still the current ones at this point.
                    data.MidPointPosition = CalcMidPointOnNewPosition(data, x, y);
                    break;
            }

            ShapeDataItem dataItem = new ShapeDataItem(ShapePropertyType.ElbowLineData, data);
            // The event fires even when the vertex index was neither 0 nor 1, carrying unchanged
            // data.
            _editNotifier.FireEvent_AskToModifyShape(_shape, dataItem);
        }

        #endregion Override ShapeEditor

        #region Private Method

        /// <summary>
        /// Returns the midpoint of outline segment pts[1]-pts[2]. For example, (50,0) and (50,40)
        /// give (50,20). The outline must have at least three points.
        /// </summary>
        private PointF ConstructMidControlPoint()
        {
            PointF[] pts = ShapeElbowLine.ConstructOutlinePoints((_shape as ShapeElbowLine).ElbowLineData);

            double x = (pts[1].X + pts[2].X) / 2;
            double y = (pts[1].Y + pts[2].Y) / 2;
            return new PointF((float)x, (float)y);
        }

        private void MoveMidPointTo(ShapeElbowLine shape, float x, float y)
        {
            if (shape == null) return;
            double position = CalcMidPointOnNewPosition(shape.ElbowLineData, x, y);
            shape.UpdateMidPointPos(position);
        }

        /// <summary>
        /// Returns where (x, y) lies as a fraction between Point1 and Point2: along X for
        /// Horizontal and along Y for Vertical. With Point1.X 10, Point2.X 110 and x 60, the result
        /// is 0.5. It is not clamped, so x 160 gives 1.5. A zero span, or any other elbow type,
        /// gives 0.
        /// </summary>
        private double CalcMidPointOnNewPosition(ElbowLineData data, float x, float y)
        {
            double position = 0;
            switch (data.ElbowType)
            {
                case ElbowLineType.Horizontal:
                    if (data.Point2.X != data.Point1.X)
                    {
                        position = (x - data.Point1.X) / (data.Point2.X - data.Point1.X);
                    }
                    break;
                case ElbowLineType.Vertical:
                    if (data.Point2.Y != data.Point1.Y)
                    {
                        position = (y - data.Point1.Y) / (data.Point2.Y - data.Point1.Y);
                    }
                    break;
            }

            return position;
        }

        #endregion Private Method
    }  // the end of class ElbowLineEditor
}
