/*
 * Copies the type-specific geometry of a shape into a ShapeFlipBackupData and later writes it back
 * onto a shape. GetDataForShape and UpdateShape switch over the same ShapeType cases, and each
 * case reads or writes the same group of fields. For example, an Arc saves and restores its start
 * and sweep angles, and a callout saves and restores its tip. The calls are meant to be paired:
 * data captured from a shape should be applied to a shape of the same type, because which fields
 * hold values depends on the type. Types not listed in the switches leave the backup empty and the
 * shape unchanged.
 */
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Has no state of its own, so captures for different shapes do not interfere with each other.
    /// </summary>
    public static class ShapeFlipBackupDataHelper
    {
        /// <summary>
        /// Returns null for a null shape. Otherwise it returns a new backup in which only the
        /// fields for the shape's type are set. Every other field keeps its default value, and a
        /// type with no case gives a backup with nothing set.
        /// </summary>
        public static ShapeFlipBackupData GetDataForShape(IShape shape)
        {
            ShapeFlipBackupData data = null;
            if (shape == null)
            {
                return null;
            }

            data = new ShapeFlipBackupData();
            // Each case casts to a concrete shape class based on the numeric Type. If the runtime
            // class does not match that value, the cast throws InvalidCastException.
            switch ((ShapeType)shape.Type)
            {
                case ShapeType.Line:
                // Line and CardinalSpline are both read as ShapeLine. Their point array goes
                // through UtilArray.CloneArray rather than being stored by reference.
                case ShapeType.CardinalSpline:
                    data.Points = UtilArray.CloneArray(((ShapeLine)shape).Points);
                    break;

                case ShapeType.ElbowLine:
                    // The elbow line fills a freshly allocated ElbowLineData through its own
                    // GetShapeData, instead of the helper reading properties one by one.
                    data.ElbowLineData = new ElbowLineData();
                    ((ShapeElbowLine)shape).GetShapeData(data.ElbowLineData);
                    break;

                case ShapeType.Polygon:
                    data.Points = UtilArray.CloneArray(((ShapePolygon)shape).Points);
                    break;

                case ShapeType.SmoothPolygon:
                    data.Points = UtilArray.CloneArray(((ShapeSmoothPolygon)shape).Points);
                    break;

                // A cloud keeps only its current flip state, not any point geometry.
                case ShapeType.Cloud:
                    data.CurrentFlip = ((ShapeCloud)shape).CurrentFlip;
                    break;

                // Each of the four rounded and snipped rectangle kinds stores two radii.
                // UpdateShape passes them back to SetCornerRadius in the same order,
                // RectCornerRadius first.
                case ShapeType.DiagonalRoundRectangle:
                    data.RectCornerRadius = ((ShapeDiagonalRoundRectangle)shape).RoundCornerRadius;
                    data.RectCornerRadius2 = ((ShapeDiagonalRoundRectangle)shape).RoundCornerRadius2;
                    break;

                case ShapeType.SameSideRoundRectangle:
                    data.RectCornerRadius = ((ShapeSameSideRoundRectangle)shape).RoundCornerRadius;
                    data.RectCornerRadius2 = ((ShapeSameSideRoundRectangle)shape).RoundCornerRadius2;
                    break;

                case ShapeType.DiagonalSnipRectangle:
                    data.RectCornerRadius = ((ShapeDiagonalSnipRectangle)shape).RoundCornerRadius;
                    data.RectCornerRadius2 = ((ShapeDiagonalSnipRectangle)shape).RoundCornerRadius2;
                    break;

                case ShapeType.SameSideSnipRectangle:
                    data.RectCornerRadius = ((ShapeSameSideSnipRectangle)shape).RoundCornerRadius;
                    data.RectCornerRadius2 = ((ShapeSameSideSnipRectangle)shape).RoundCornerRadius2;
                    break;

                // DiagonalStripe and L share the RectCorner field, and SemiRibbon and SemiStadium
                // share HorizontalDirection. Trapezoid and T share PrimaryBasePosition. Only one
                // of each pair can occupy a given backup.
                case ShapeType.DiagonalStripe:
                    data.RectCorner = ((ShapeDiagonalStripe)shape).Corner;
                    break;

                case ShapeType.SemiRibbon:
                    data.HorizontalDirection = ((ShapeSemiRibbon)shape).Direction;
                    break;

                case ShapeType.Trapezoid:
                    data.PrimaryBasePosition = ((ShapeTrapezoid)shape).PrimaryBasePosition;
                    break;

                case ShapeType.Parallelogram:
                    data.ShearDirection = ((ShapeParallelogram)shape).ShearDirection;
                    break;

                case ShapeType.L:
                    data.RectCorner = ((ShapeL)shape).Corner;
                    break;

                case ShapeType.T:
                    data.PrimaryBasePosition = ((ShapeT)shape).PrimaryBasePosition;
                    break;

                case ShapeType.SemiStadium:
                    data.HorizontalDirection = ((ShapeSemiStadium)shape).Direction;
                    break;

                case ShapeType.Chord:
                // Chord, Pie and Arc are all read through ShapeArc, so the same two angles
                // describe each of them.
                case ShapeType.Pie:
                case ShapeType.Arc:
                    data.ArcStartAngle = ((ShapeArc)shape).StartAngle;
                    data.ArcSweepAngle = ((ShapeArc)shape).SweepAngle;
                    break;

                // Arc2 is described by two end points plus a mid-point distance rather than by
                // angles.
                case ShapeType.Arc2:
                    data.ArcStartingPoint = ((ShapeArc2)shape).StartingPoint;
                    data.ArcEndingPoint = ((ShapeArc2)shape).EndingPoint;
                    data.ArcMidPointDistance = ((ShapeArc2)shape).MidPointDistance;
                    break;

                // BlockArc reuses the arc angle fields and adds InnerArcSizeFactor for its inner
                // edge.
                case ShapeType.BlockArc:
                    data.ArcStartAngle = ((ShapeBlockArc)shape).StartAngle;
                    data.ArcSweepAngle = ((ShapeBlockArc)shape).SweepAngle;
                    data.InnerArcSizeFactor = ((ShapeBlockArc)shape).InnerArcSizeFactor;
                    break;

                case ShapeType.CalloutBoxRect:
                // All five of these callout kinds are cast to ShapeCalloutBoxRect, and only the
                // tip position is kept for them.
                case ShapeType.CalloutBoxRoundRect:
                case ShapeType.CalloutBoxOval:
                case ShapeType.CalloutCloud:
                case ShapeType.CalloutBoxOvalLine:
                    data.CalloutBoxTip = ((ShapeCalloutBoxRect)shape).Tip;
                    break;

                case ShapeType.CalloutBoxRectLine:
                    data.CalloutBoxTip = ((ShapeCalloutBoxRectLine)shape).Tip;
                    // The base point is copied into a new BoxBasePoint through CopyFrom, so the
                    // backup does not hold the shape's own BoxBasePoint instance.
                    var boxbasePoint = new BoxBasePoint();
                    boxbasePoint.CopyFrom(((ShapeCalloutBoxRectLine)shape).BoxBasePoint);
                    data.CalloutBoxBasePoint = boxbasePoint;
                    break;
                case ShapeType.CalloutBoxRectLine2:
                    data.CalloutBoxTip = ((ShapeCalloutBoxRectLine2)shape).Tip;
                    var boxbasePoint2 = new BoxBasePoint();
                    boxbasePoint2.CopyFrom(((ShapeCalloutBoxRectLine2)shape).BoxBasePoint);
                    data.CalloutBoxBasePoint = boxbasePoint2;
                    // Line2 also records the bend point of its callout line, in addition to the
                    // tip and base point.
                    data.CalloutBoxMidPoint = ((ShapeCalloutBoxRectLine2)shape).MidPoint;
                    break;

                case ShapeType.CalloutBoxRectLine1Bar:
                    data.CalloutBoxTip = ((ShapeCalloutBoxRectLine1Bar)shape).Tip;
                    var boxbasePoint3 = new BoxBasePoint();
                    boxbasePoint3.CopyFrom(((ShapeCalloutBoxRectLine1Bar)shape).BoxBasePoint);
                    data.CalloutBoxBasePoint = boxbasePoint3;
                    // The 1Bar variant records the bar position alongside the tip and base point.
                    data.CalloutBoxBaseBarPos = ((ShapeCalloutBoxRectLine1Bar)shape).BaseBarPosition;
                    break;
                case ShapeType.CalloutBoxOvalCurve:
                    data.CalloutBoxTip = ((ShapeCalloutBoxOvalCurve)shape).Tip;
                    // The oval curve callout stores its base as an angle rather than a point,
                    // together with one Bezier control point.
                    data.CalloutBoxBasePointAngle = ((ShapeCalloutBoxOvalCurve)shape).BasePointAngle;
                    data.BezierControlPoint = ((ShapeCalloutBoxOvalCurve)shape).BezierControlPoint;
                    break;

                // For this type the base angle, tip and mid point are read here. UpdateShape
                // passes them to the setter in a different order: tip, mid point, angle.
                case ShapeType.CalloutBoxOvalLine2:
                    data.CalloutBoxBasePointAngle = ((ShapeCalloutBoxOvalLine2)shape).BasePointAngle;
                    data.CalloutBoxTip = ((ShapeCalloutBoxOvalLine2)shape).Tip;
                    data.CalloutBoxMidPoint = ((ShapeCalloutBoxOvalLine2)shape).MidPoint;
                    break;

                case ShapeType.BezierCurve:
                    // The Bezier curve supplies its own copies of both arrays through its
                    // Get...Copy methods rather than UtilArray.CloneArray.
                    data.Points = ((ShapeBezierCurve)shape).GetPointsCopy();
                    data.BezierControlPoints = ((ShapeBezierCurve)shape).GetBezierControlPointsCopy();
                    break;

                case ShapeType.FlatArrow:
                // These eight arrow kinds are all read through ShapeBlockArrow and keep only their
                // direction.
                case ShapeType.BlockArrow:
                case ShapeType.ArrowHead:
                case ShapeType.NotchedArrow:
                case ShapeType.FlatArrow2:
                case ShapeType.BlockArrowDouble:
                case ShapeType.ChevronArrow:
                case ShapeType.BlockArrowL:
                    data.ArrowDirection = ((ShapeBlockArrow)shape).Direction;
                    break;

                case ShapeType.ArrowCallout:
                    // ArrowCallout keeps its tip position together with its arrow direction.
                    data.ArrowDirection = ((ShapeArrowCallout)shape).Direction;
                    data.TipPosition = ((ShapeArrowCallout)shape).TipPosition;
                    break;

                case ShapeType.Triangle:
                    // A triangle keeps its vertical direction and its X start position, which
                    // SetTriangleData later applies together.
                    data.VerticalDirection = ((ShapeTriangle)shape).Direction;
                    data.XStartPosition = ((ShapeTriangle)shape).XStartPosition;
                    break;

                case ShapeType.Pentagon:
                    data.VerticalDirection = ((ShapePentagon)shape).Direction;
                    break;
            }

            // A shape whose type matched no case still returns the new, empty backup here, not
            // null.
            return data;
        }

        /// <summary>
        /// Does nothing if either argument is null. Otherwise it writes back the fields that
        /// GetDataForShape set for the shape's type. If the backup came from a different type, the
        /// fields read here still hold their defaults, and those defaults are applied.
        /// </summary>
        public static void UpdateShape(IShape shape, ShapeFlipBackupData data)
        {
            if (shape != null && data != null)
            {
                // Mirrors the capture switch case for case, so any type added there needs a
                // matching case here. Types with no case are left untouched.
                switch ((ShapeType)shape.Type)
                {
                    // The arrays stored in the backup are handed to SetData as they are, so the
                    // backup and the shape may then share the same array.
                    case ShapeType.Line:
                    case ShapeType.CardinalSpline:
                        ((ShapeLine)shape).SetData(data.Points);
                        break;

                    // The ElbowLineData object filled during capture is passed back to
                    // UpdateShapeData unchanged.
                    case ShapeType.ElbowLine:
                        ((ShapeElbowLine)shape).UpdateShapeData(data.ElbowLineData);
                        break;

                    case ShapeType.Polygon:
                        ((ShapePolygon)shape).SetData(data.Points);
                        break;

                    case ShapeType.SmoothPolygon:
                        ((ShapeSmoothPolygon)shape).SetData(data.Points);
                        break;

                    // A cloud is restored by assigning the property directly instead of through a
                    // setter method.
                    case ShapeType.Cloud:
                        ((ShapeCloud)shape).CurrentFlip = data.CurrentFlip;
                        break;

                    case ShapeType.DiagonalRoundRectangle:
                        ((ShapeDiagonalRoundRectangle)shape).SetCornerRadius(data.RectCornerRadius, data.RectCornerRadius2);
                        break;

                    case ShapeType.SameSideRoundRectangle:
                        ((ShapeSameSideRoundRectangle)shape).SetCornerRadius(data.RectCornerRadius, data.RectCornerRadius2);
                        break;

                    case ShapeType.DiagonalSnipRectangle:
                        ((ShapeDiagonalSnipRectangle)shape).SetCornerRadius(data.RectCornerRadius, data.RectCornerRadius2);
                        break;

                    case ShapeType.SameSideSnipRectangle:
                        ((ShapeSameSideSnipRectangle)shape).SetCornerRadius(data.RectCornerRadius, data.RectCornerRadius2);
                        break;

                    case ShapeType.DiagonalStripe:
                        ((ShapeDiagonalStripe)shape).SetCorner(data.RectCorner);
                        break;

                    case ShapeType.SemiRibbon:
                        ((ShapeSemiRibbon)shape).SetDirection(data.HorizontalDirection);
                        break;

                    case ShapeType.Trapezoid:
                        ((ShapeTrapezoid)shape).SetPrimaryBasePosition(data.PrimaryBasePosition);
                        break;

                    case ShapeType.Parallelogram:
                        ((ShapeParallelogram)shape).SetShearDirection(data.ShearDirection);
                        break;

                    case ShapeType.L:
                        ((ShapeL)shape).SetCorner(data.RectCorner);
                        break;

                    case ShapeType.T:
                        ((ShapeT)shape).SetPrimaryBasePosition(data.PrimaryBasePosition);
                        break;

                    case ShapeType.SemiStadium:
                        ((ShapeSemiStadium)shape).SetDirection(data.HorizontalDirection);
                        break;

                    // Chord, Pie and Arc restore both angles in one SetAngles call.
                    case ShapeType.Chord:
                    case ShapeType.Pie:
                    case ShapeType.Arc:
                        ((ShapeArc)shape).SetAngles(data.ArcStartAngle, data.ArcSweepAngle);
                        break;

                    case ShapeType.Arc2:
                        ((ShapeArc2)shape).SetArc2Data(data.ArcStartingPoint, data.ArcEndingPoint, data.ArcMidPointDistance);
                        break;

                    case ShapeType.BlockArc:
                        ((ShapeBlockArc)shape).SetBlockArcData(data.ArcStartAngle, data.ArcSweepAngle, data.InnerArcSizeFactor);
                        break;

                    // The same five callout kinds are restored through ShapeCalloutBoxRect by
                    // SetTipAndUpdateResource, matching the capture cast.
                    case ShapeType.CalloutBoxRect:
                    case ShapeType.CalloutBoxRoundRect:
                    case ShapeType.CalloutBoxOval:
                    case ShapeType.CalloutCloud:
                    case ShapeType.CalloutBoxOvalLine:
                        ((ShapeCalloutBoxRect)shape).SetTipAndUpdateResource(data.CalloutBoxTip);
                        break;

                    case ShapeType.CalloutBoxRectLine:
                        ((ShapeCalloutBoxRectLine)shape).SetCalloutBoxRectLineData(data.CalloutBoxTip, data.CalloutBoxBasePoint);
                        break;
                    case ShapeType.CalloutBoxRectLine2:
                        ((ShapeCalloutBoxRectLine2)shape).SetCalloutBoxRectLineData(data.CalloutBoxTip, data.CalloutBoxBasePoint, data.CalloutBoxMidPoint);
                        break;

                    case ShapeType.CalloutBoxRectLine1Bar:
                        ((ShapeCalloutBoxRectLine1Bar)shape).SetCalloutBoxRectLine1BarData(data.CalloutBoxTip, data.CalloutBoxBasePoint, data.CalloutBoxBaseBarPos);
                        break;
                    // The tip, base angle and control point are applied together in a single call.
                    case ShapeType.CalloutBoxOvalCurve:
                        ((ShapeCalloutBoxOvalCurve)shape).SetCalloutBoxOvalCurveData(data.CalloutBoxTip, data.CalloutBoxBasePointAngle, data.BezierControlPoint);
                        break;

                    case ShapeType.CalloutBoxOvalLine2:
                        ((ShapeCalloutBoxOvalLine2)shape).SetCalloutBoxOvalLine2Data(data.CalloutBoxTip, data.CalloutBoxMidPoint, data.CalloutBoxBasePointAngle);
                        break;

                    case ShapeType.BezierCurve:
                        ((ShapeBezierCurve)shape).SetCurveData(data.Points, data.BezierControlPoints);
                        break;

                    // Plain arrows set Direction as a property. ArrowCallout goes through
                    // SetArrowCalloutData so that its direction and tip position change together.
                    case ShapeType.FlatArrow:
                    case ShapeType.BlockArrow:
                    case ShapeType.ArrowHead:
                    case ShapeType.NotchedArrow:
                    case ShapeType.FlatArrow2:
                    case ShapeType.BlockArrowDouble:
                    case ShapeType.ChevronArrow:
                    case ShapeType.BlockArrowL:
                        ((ShapeBlockArrow)shape).Direction = data.ArrowDirection;
                        break;

                    case ShapeType.ArrowCallout:
                        ((ShapeArrowCallout)shape).SetArrowCalloutData(data.ArrowDirection, data.TipPosition);
                        break;

                    case ShapeType.Triangle:
                        ((ShapeTriangle)shape).SetTriangleData(data.VerticalDirection, data.XStartPosition);
                        break;

                    // A pentagon reuses VerticalDirection and is restored by setting its Direction
                    // property directly.
                    case ShapeType.Pentagon:
                        ((ShapePentagon)shape).Direction = data.VerticalDirection;
                        break;
                }
            }
        }
    }
}
