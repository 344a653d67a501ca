/*
 * Draws an arrow-head shape at the end of a line and computes where a line or arc should stop so
 * that its end sits back from the tip by the arrow's offset. For drawing, the shape's rotation,
 * colours, outline thickness, body box and centre are saved first. The shape is then recoloured,
 * optionally grown with the line thickness, moved onto the tip, rotated with the line and drawn.
 * In a finally block it is restored from the saved copy, so the same arrow shape can be reused for
 * each line without changes building up. For end points, the offset is multiplied by the
 * converter's ZoomFactor. A straight line is then shortened along its own direction. For an arc,
 * the new end is where a circle of that radius around the arc's end meets the arc.
 */
using System.Drawing;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// 该类用来绘制线段的箭头。
    /// </summary>
    internal class LineArrowHeadDrawer
    {
        /// <summary>
        /// 根据线段的起点和终点计算线段角度，并在终点处绘制箭头。
        /// </summary>
        public static void DrawArrowHead(
            Graphics g, 
            Color cr, 
            double lineThickness,
            PointF ptFromInView, 
            PointF ptToInView,
            LineArrowHead arrow,
            IImageSpaceConverter imageSpaceConverter)
        {
            // The angle is measured from the start point toward the tip, so the arrow points away
            // from ptFromInView.
            double lineAngle = UtilGraphic.CalcLineAngleDegree(ptFromInView, ptToInView);

            DrawArrowHead(g, cr, lineThickness, ptToInView, lineAngle, arrow, imageSpaceConverter);
        }

        /// <summary>
        /// 角度值等于0的方向与坐标轴正方向重合，angle是一个从该方向到线段方向的角度值 。
        /// </summary>
        /// <param name="lineAngle">角度值等于0的方向与坐标轴正方向重合，angle是一个从该方向到线段方向的角度值。</param>
        public static void DrawArrowHead(
            Graphics g,
            Color cr,
            double lineThickness,
            PointF ptToInView,
            double lineAngle,
            LineArrowHead arrow,
            IImageSpaceConverter imageSpaceConverter)
        {
            // With no arrow or no shape there is nothing to draw, and the shape is never touched.
            IShape shape = arrow?.ArrowShape;
            if (shape == null)
            {
                return;
            }

            // This snapshot is taken before any change and is applied again in the finally block,
            // even if drawing throws.
            LineArrowHeadShapeBasicProperties keepProperties = GetPropertiesForShape(shape);

            // The shape is placed in image space, so the tip is converted from view coordinates
            // before translating.
            PointF endPoint = CoordHelper.ConvertPointFromViewToImage(imageSpaceConverter, ptToInView);

            try
            {
                ConfigColor(arrow, cr);

                // Both the body box and the outline grow by the same rule, so a thicker line gets
                // a bigger arrow with a thicker outline.
                if (arrow.IncreasedWithLineThickness)
                {
                    ResiezeArrowShape(shape, lineThickness, arrow.IncreaseRate);
                    ResizeOutlineThickness(shape, lineThickness, arrow.IncreaseRate);
                }

                // Positioning uses lineAngle even when RotateWithLine is false, so the centre
                // offset always follows the line's direction.
                TranslateArrowShape(arrow, endPoint, lineAngle);

                if (arrow.RotateWithLine)
                {
                    // The line angle is added to the shape's own rotation; restoring afterwards
                    // keeps that angle from being added again on the next draw.
                    shape.Rotation = lineAngle + shape.Rotation;
                }

                shape.Draw(g, imageSpaceConverter);
            }
            finally
            {
                ApplyPropertiesToShape(shape, keepProperties);
            }
        }

        #region static method

        /// <summary>
        /// 返回考虑了偏离量的新的终止点。
        /// </summary>
        public static PointF ConstructEndPoint(PointF ptFrom, PointF ptTo, LineArrowHead arrow,
            IImageSpaceConverter imageSpaceConverter)
        {
            // Without an arrow or a converter, no offset can be worked out, and the original tip
            // is returned.
            if ( arrow == null || imageSpaceConverter == null)
            {
                return ptTo;
            }

            // EndPointOffset is scaled by ZoomFactor, for example 3 × 2 = 6, so the gap stays in
            // step with zoom.
            double endPointOffset = arrow.EndPointOffset * imageSpaceConverter.ZoomFactor;
            return ConstructEndPoint(ptFrom, ptTo, endPointOffset);
        }

        public static PointF ConstructEndPoint(PointF ptFrom, PointF ptTo, double endPointOffset)
        {
            // A zero or negative offset leaves the end point unchanged.
            if (endPointOffset <= 0)
            {
                return ptTo;
            }

            double distance = UtilGraphic.CalcDistance(ptFrom.X, ptFrom.Y, ptTo.X, ptTo.Y);
            // An offset at least as long as the line collapses it to its start point. This also
            // covers two equal points, where distance is 0 and the division below would fail.
            if ( endPointOffset >= distance)
            {
                return ptFrom;
            }

            // The tip is moved toward ptFrom by the offset. From (0,0) to (10,0) with offset 2,
            // scale is 0.2 and the result is (8,0).
            double scale = endPointOffset / distance;
            double xNew = ptTo.X - ( ptTo.X - ptFrom.X ) * scale;
            double yNew = ( ptFrom.Y - ptTo.Y ) * scale + ptTo.Y;

            return new PointF( (float)xNew, (float)yNew );
        }

        /// <summary>
        /// Offsets the start of an arc rather than its end. Without an arrow or converter the arc's
        /// start point is returned unchanged.
        /// </summary>
        public static PointF ConstructEndPointForArc1(RectangleF r, double angleStart, double angleSweep,
            LineArrowHead arrow, IImageSpaceConverter imageSpaceConverter)
        {
            PointF ptFrom, ptTo;
            UtilGraphic.CalcArcEndPoints(r, angleStart, angleSweep, out ptFrom, out ptTo);
                
            if ( arrow == null || imageSpaceConverter == null )
            {
                return ptFrom;
            }

            double endPointOffset = arrow.EndPointOffset * imageSpaceConverter.ZoomFactor;
            return ConstructEndPointForArc1(r, angleStart, angleSweep, ptFrom, ptTo, endPointOffset);
        }

        /// <summary>
        /// 该类方法专门用来为圆弧构造一个考虑了偏离量后的终止点。
        /// </summary>
        /// <param name="ptArcStart">圆弧的起始点。</param>
        /// <param name="ptArcEnd">圆弧的终止点。</param>
        /// <param name="endPointOffset">偏移量（相对于图形空间单位）。</param>
        public static PointF ConstructEndPointForArc1(RectangleF rArc, double angleStart, double angleSweep,
            PointF ptArcStart, PointF ptArcEnd,
            double endPointOffset)
        {
            // If neither intersection lies on the arc, the arc's start point is returned
            // unchanged.
            PointF ptTo = ptArcStart;

            PointF ptArcCenter = UtilGraphic.CalcRectangleFCenter(rArc);
            // angleStart is normalised so it can be compared with the intersection angles below.
            angleStart = UtilAngleValue.NormalizeRotation(angleStart);

            if (endPointOffset <= 0)
            {
                return ptArcStart;
            }

            // The circle around the start point has the offset as its radius; where it crosses the
            // arc lies one offset away from the start.
            float diameter = (float)(endPointOffset * 2);
            RectangleF rCircle = UtilGraphic.CreateRectangleFAtCenter(ptArcStart, diameter, diameter);

            PointF pt0, pt1;
            int iIntersections = CalcIntersectionCircleArc(rArc, rCircle, out pt0, out pt1);
            bool b0 = UtilGraphic.IsPointWithinArcRange(ptArcCenter, angleStart, angleSweep, pt0);
            bool b1 = UtilGraphic.IsPointWithinArcRange(ptArcCenter, angleStart, angleSweep, pt1);

            // When both intersections lie on the arc, angles below angleStart get 360 added, so
            // both are measured forward from the start. The smaller one is nearer the start: with
            // start 90 and points at 100 and 120, the point at 100 is chosen.
            if (b0 && b1)
            {
                double angle0 = UtilGraphic.CalcLineAngleDegree(ptArcCenter, pt0);
                double angle1 = UtilGraphic.CalcLineAngleDegree(ptArcCenter, pt1);
                if (angle0 < angleStart)
                {
                    angle0 += 360;
                }
                if (angle1 < angleStart)
                {
                    angle1 += 360;
                }
                ptTo = angle0 < angle1 ? pt0 : pt1;
            }
            else if (b0)
            {
                ptTo = pt0;
            }
            else if (b1)
            {
                ptTo = pt1;
            }

            return ptTo;
        }
               public static PointF ConstructEndPointForArc2(RectangleF r, double angleStart, double angleSweep, 
            LineArrowHead arrow, IImageSpaceConverter imageSpaceConverter)
        {
            PointF ptStart, ptEnd;
            UtilGraphic.CalcArcEndPoints(r, angleStart, angleSweep, out ptStart, out ptEnd);

            if ( arrow == null || imageSpaceConverter == null)
            {
                // With no arrow or converter, the arc's end point is returned with no offset.
                return ptEnd;
            }

            double endPointOffset = arrow.EndPointOffset * imageSpaceConverter.ZoomFactor;

            return ConstructEndPointForArc2(r, angleStart, angleSweep, ptStart, ptEnd, endPointOffset);
        }

        public static PointF ConstructEndPointForArc2(RectangleF rArc, double angleStart, double angleSweep,
            PointF ptArcStart, PointF ptArcEnd,
            double endPointOffset)
        {
            // If no intersection lies on the arc, or the offset is not positive, the arc end point
            // is kept.
            PointF ptTo = ptArcEnd;
            PointF ptArcCenter = UtilGraphic.CalcRectangleFCenter(rArc);
            angleStart = UtilAngleValue.NormalizeRotation(angleStart);

            if (endPointOffset <= 0)
            {
                return ptArcEnd;
            }

            // Same construction as ConstructEndPointForArc1, but the circle is centred on the
            // arc's end point.
            float diameter = (float)(endPointOffset * 2);
            RectangleF rCircle = UtilGraphic.CreateRectangleFAtCenter(ptArcEnd, diameter, diameter);

            PointF pt0, pt1;
            int iIntersections = CalcIntersectionCircleArc(rArc, rCircle, out pt0, out pt1);
            bool b0 = UtilGraphic.IsPointWithinArcRange(ptArcCenter, angleStart, angleSweep, pt0);
            bool b1 = UtilGraphic.IsPointWithinArcRange(ptArcCenter, angleStart, angleSweep, pt1);

            if (b0 && b1)
            {
                double angle0 = UtilGraphic.CalcLineAngleDegree(ptArcCenter, pt0);
                double angle1 = UtilGraphic.CalcLineAngleDegree(ptArcCenter, pt1);
                if (angle0 < angleStart)
                {
                    angle0 += 360;
                }
                if (angle1 < angleStart)
                {
                    angle1 += 360;
                }
                // Here the larger forward angle wins, which picks the intersection nearer the
                // arc's end.
                ptTo = angle0 < angle1 ? pt1 : pt0;
            }
            else if (b0)
            {
                ptTo = pt0;
            }
            else if (b1)
            {
                ptTo = pt1;
            }

            return ptTo;
        }

        #endregion static method

        #region private static method

        /// <summary>
        /// XCenterOffset and YCenterOffset are percentages of the rotated body box. A width of 20
        /// with XCenterOffset 50 gives tx = 10 before the offset is turned by the line angle and
        /// added to the tip.
        /// </summary>
        private static void TranslateArrowShape(LineArrowHead arrow, PointF endPoint, double lineAngle)
        {
            IShape shape = arrow.ArrowShape;
            RectangleF r = UtilShape.CalcBodyBoxExtentsWithRotation(shape);
            double tx = r.Width * arrow.XCenterOffset / 100;
            double ty = r.Height * arrow.YCenterOffset / 100;

            double centerOffsetAngle = lineAngle;
            SimpleTransformer tranformer = new SimpleTransformer(centerOffsetAngle, 0, 0);
            tranformer.TransformPoint(ref tx, ref ty);

            UtilShape.CenterShapeAt(shape, (float)(endPoint.X + tx), (float)(endPoint.Y + ty));
        }

        /// <summary>
        /// The shape keeps its own colours unless a flag asks for the line colour; the snapshot
        /// restores them after drawing either way.
        /// </summary>
        private static void ConfigColor(LineArrowHead arrow, Color crLine)
        {
            IShape shape = arrow.ArrowShape;
            if (arrow.OutlineSameColorAsLine)
            {
                ShapeSettingsHelper.SetShapeOutlineColor(shape, crLine);
            }

            if (arrow.FilledWithLineColor)
            {
                ShapeSettingsHelper.SetShapeFillColor(shape, crLine);
            }
        }

        /// <summary>
        /// The colours are copied into new SimpleColor objects, so later changes to the shape's
        /// colours do not change the snapshot.
        /// </summary>
        private static LineArrowHeadShapeBasicProperties GetPropertiesForShape(IShape shape)
        {
            if ( shape == null )
            {
                return null;
            }

            LineArrowHeadShapeBasicProperties data = new LineArrowHeadShapeBasicProperties();

            data.Rotation = shape.Rotation;
            data.FillColor.CopyFrom(shape.StyleSettings.FillSettings.Color);
            data.LineColor.CopyFrom(shape.StyleSettings.LineSettings.Color);
            data.OutlineThickness = shape.StyleSettings.LineSettings.Thickness;
            data.BodyBox = UtilShape.GetShapeOriginalBodyBox(shape);
            data.Center = shape.Center;

            return data;
        }

        /// <summary>
        /// The body box is restored first, and the shape is then recentred on its saved centre,
        /// which puts it back where it was before the draw call.
        /// </summary>
        private static void ApplyPropertiesToShape(IShape shape, LineArrowHeadShapeBasicProperties data)
        {
            if ( shape == null || data == null )
            {
                return;
            }

            shape.Rotation = data.Rotation;

            shape.StyleSettings.FillSettings.Color.CopyFrom(data.FillColor);
            shape.StyleSettings.LineSettings.Color.CopyFrom(data.LineColor);
            shape.StyleSettings.LineSettings.Thickness = data.OutlineThickness;

            // 恢复外包矩形
            UtilShape.SetShapeBodyBox(shape, data.BodyBox);
            // 恢复中心
            ShapeHelper.CenterShapeAt(shape, data.Center.X, data.Center.Y);
        }

        /// <summary>
        /// Growth starts from the original body box and keeps that box's centre. A thickness of 0
        /// or less leaves the size as it is.
        /// </summary>
        private static void ResiezeArrowShape(IShape shape, double lineThickness, double increaseRate)
        {
            RectangleF bodyBox = UtilShape.GetShapeOriginalBodyBox(shape);
            PointF cc = UtilGraphic.GetRectangleCenter(bodyBox);

            if (lineThickness > 0)
            {
                bodyBox.Width = (float)IncreaseValueByRate(bodyBox.Width, lineThickness, increaseRate);
                bodyBox.Height = (float)IncreaseValueByRate(bodyBox.Height, lineThickness, increaseRate);

                UtilGraphic.AlignRectangleFCenterAt(cc, ref bodyBox);

                UtilShape.SetShapeBodyBox(shape, bodyBox);
            }
        }

        private static void ResizeOutlineThickness(IShape shape, double lineThickness, double increaseRate)
        {
            if (lineThickness > 0)
            {
                shape.StyleSettings.LineSettings.Thickness = IncreaseValueByRate(
                    shape.StyleSettings.LineSettings.Thickness, lineThickness, increaseRate);
            }
        }

        /// <summary>
        /// increaseRate is a percentage applied for each unit of thickness above 1. A value of 10
        /// with thickness 3 and rate 50 gives (3-1) × 0.5 × 10 + 10 = 20. A thickness up to 1 or a
        /// rate up to 0 returns the value unchanged.
        /// </summary>
        private static double IncreaseValueByRate(double value, double lineThickness, double increaseRate)
        {
            if (lineThickness <= 1 || increaseRate <= 0)
            {
                return value;
            }

            increaseRate /= 100;

            return (lineThickness - 1) * increaseRate * value + value;
        }

        /// <summary>
        /// 计算圆和弧的交点。
        /// </summary>
        private static int CalcIntersectionCircleArc(RectangleF rCircle0, RectangleF rCircle1,
            out PointF pt0, out PointF pt1)
        {
            // Each rectangle is treated as a circle whose radius is half its smaller side, so a
            // non-square arc rectangle is handled as its inscribed circle.
            double cx0, cy0;
            UtilGraphic.CalcRectangleFCenter(rCircle0, out cx0, out cy0);
            double cx1, cy1;
            UtilGraphic.CalcRectangleFCenter(rCircle1, out cx1, out cy1);

            double radius0 = (rCircle0.Width > rCircle0.Height) ? rCircle0.Height / 2 : rCircle0.Width / 2;
            double radius1 = (rCircle1.Width > rCircle1.Height) ? rCircle1.Height / 2 : rCircle1.Width / 2;

            return UtilIntersection.FindCircleCircleIntersections( cx0, cy0, radius0, cx1, cy1, radius1,
                out pt0, out pt1);
        }

        #endregion
    }
}
