/*
 * Converts between shapes and two kinds of plain data: a body box rectangle that leaves out extra
 * sections such as line endings or a callout tip base, and single-property data items
 * (ShapeDataItem) keyed by ShapePropertyType. GetShapeBodyBox and UpdateShapeWithBodyBox read and
 * write the box by switching on the integer shape.Type and casting to the class that owns that
 * code. GetShapeDataItem captures one property into a newly built item, and UpdateShapeWithData
 * later writes such an item back through the matching Group 4 setter, so a caller can capture a
 * property before a change and restore it afterwards. A write that gets past the null checks ends
 * with UpdateShapeEffectResource(ShapeSettingsType.All).
 */
using System.Collections.Generic;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    /// <summary>
    /// Holds no state: it has no fields, and every member is static and works only on the shape and
    /// data passed in. The Group 4 setters are public and can be called directly, but then the
    /// final UpdateShapeEffectResource call that UpdateShapeWithData adds does not happen.
    /// </summary>
    public class ShapeDataUpdater
    {
        #region Group 1: UpdateShapeWithBodyBox

        /// <summary>
        /// Updates the given shape (this) with the specified shape body box.
        /// This method is used when changing the body box of a sub-shape residing within an assembled shape (e.g. sub-shape of a callout box) using the auto-shape handles.
        /// Using the shape body box instead of the extent, makes it easier to map the bounding box to the shape data.
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <param name="rBox">The body box.</param>
        public static void UpdateShapeWithBodyBox(IShape shape, RectangleF rBox)
        {
            // The switch is on the integer type code, not on the runtime class, so each case casts
            // to the class expected for that code. A shape whose code and class disagree throws
            // InvalidCastException at the cast. Codes that are not listed fall to default and take
            // the whole rectangle as their Extent.
            switch (shape.Type)
            {
                // The rectangle family, plus Text, Image and ScaleBar, all go through
                // ShapeRectangle.SetData, so the classes behind these codes must be assignable to
                // ShapeRectangle. GetShapeBodyBox reads the same codes back with
                // ShapeRectangle.GetData, so the pair matches for them.
                case (int)ShapeType.Rectangle:
                case (int)ShapeType.DiagonalRoundRectangle:
                case (int)ShapeType.SameSideRoundRectangle:
                case (int)ShapeType.DiagonalSnipRectangle:
                case (int)ShapeType.SameSideSnipRectangle:
                case (int)ShapeType.Plaque:
                case (int)ShapeType.Stadium:
                case (int)ShapeType.SemiStadium:
                case (int)ShapeType.Text:
                case (int)ShapeType.Image:
                case (int)ShapeType.ScaleBar:
                    ((ShapeRectangle)shape).SetData(rBox);
                    break;
                // Oval has its own class and SetData overload and is not cast to ShapeRectangle.
                case (int)ShapeType.Oval:
                    ((ShapeOval)shape).SetData(rBox);
                    break;
                // Pie, Arc, Arc2 and Chord share ShapeArc and take the box through its BodyBox
                // property rather than through a SetData call. This matches the BodyBox read in
                // GetShapeBodyBox.
                case (int)ShapeType.Pie:
                case (int)ShapeType.Arc:
                case (int)ShapeType.Arc2:
                case (int)ShapeType.Chord:
                    ((ShapeArc)shape).BodyBox = rBox;
                    break;
                // BlockArc is kept apart from the ShapeArc group because it is cast to its own
                // class, which has a BodyBox property of its own.
                case (int)ShapeType.BlockArc:
                    ((ShapeBlockArc)shape).BodyBox = rBox;
                    break;
                // Every callout code listed, the oval, curve and cloud kinds included, is cast to
                // ShapeCalloutBoxRect, so their classes must derive from it. The tip, tip base and
                // base points are written through other ShapePropertyType items in
                // UpdateShapeWithData, not here.
                case (int)ShapeType.CalloutBoxRect:
                case (int)ShapeType.CalloutBoxRoundRect:
                case (int)ShapeType.CalloutBoxRectLine:
                case (int)ShapeType.CalloutBoxRectLine2:
                case (int)ShapeType.CalloutBoxRectLine1Bar:
                case (int)ShapeType.CalloutBoxOval:
                case (int)ShapeType.CalloutBoxOvalCurve:
                case (int)ShapeType.CalloutBoxOvalLine:
                case (int)ShapeType.CalloutBoxOvalLine2:
                case (int)ShapeType.CalloutCloud:
                    ((ShapeCalloutBoxRect)shape).BodyBox = rBox;
                    break;
                // Block arrows take four coordinates instead of a rectangle: left, top, right and
                // bottom. For rBox at X 10, Y 20, width 100 and height 50, Right is 10 + 100 = 110
                // and Bottom is 20 + 50 = 70, so the call is SetData(10, 20, 110, 70).
                case (int)ShapeType.BlockArrow:
                case (int)ShapeType.BlockArrowDouble:
                case (int)ShapeType.BlockArrowL:
                case (int)ShapeType.FlatArrow:
                case (int)ShapeType.FlatArrow2:
                case (int)ShapeType.PentagonArrow:
                case (int)ShapeType.ChevronArrow:
                case (int)ShapeType.ArrowHead:
                case (int)ShapeType.ArrowHead2:
                case (int)ShapeType.ArrowCallout:
                case (int)ShapeType.NotchedArrow:
                    ((ShapeBlockArrow)shape).SetData(rBox.X, rBox.Y, rBox.Right, rBox.Bottom);
                    break;
                // Line, Polygon, SmoothPolygon, CardinalSpline and the polygon pixelation, blur
                // and highlighter codes are point-based. They get the box through SetNewExtent as
                // a target extent, and GetShapeBodyBox returns their Extent.
                case (int)ShapeType.Line:
                    ((ShapeLine)shape).SetNewExtent(rBox);
                    break;
                case (int)ShapeType.Polygon:
                case (int)ShapeType.SmoothPolygon:
                    ((ShapePolygon)shape).SetNewExtent(rBox);
                    break;
                // Cloud takes the box through SetData here but is read back from BodyBox in
                // GetShapeBodyBox.
                case (int)ShapeType.Cloud:
                    ((ShapeCloud)shape).SetData(rBox);
                    break;
                // These eight block-like codes share ShapeBlock.SetData. Their inner proportions
                // (CXInternal, CYInternal and the per-class fields) are separate data items that
                // UpdateShapeWithData writes.
                case (int)ShapeType.Cross:
                case (int)ShapeType.DiagonalStripe:
                case (int)ShapeType.Trapezoid:
                case (int)ShapeType.Parallelogram:
                case (int)ShapeType.L:
                case (int)ShapeType.T:
                case (int)ShapeType.Ribbon:
                case (int)ShapeType.SemiRibbon:
                    ((ShapeBlock)shape).SetData(rBox);
                    break;
                case (int)ShapeType.CardinalSpline:
                    ((ShapeCardinalSpline)shape).SetNewExtent(rBox);
                    break;
                // Pixelation and blur each have a rectangular class and an oval class that take
                // SetData(RectangleF), plus a polygon class that takes SetNewExtent. This repeats
                // the plain Rectangle, Oval and Polygon split above.
                case (int)ShapeType.RectangularPixelation:
                    ((ShapeRectangularPixelation)shape).SetData(rBox);
                    break;
                case (int)ShapeType.OvalPixelation:
                    ((ShapeOvalPixelation)shape).SetData(rBox);
                    break;
                case (int)ShapeType.PolygonPixelation:
                    ((ShapePolygonPixelation)shape).SetNewExtent(rBox);
                    break;
                case (int)ShapeType.RectangularBlur:
                    ((ShapeRectangularBlur)shape).SetData(rBox);
                    break;
                case (int)ShapeType.OvalBlur:
                    ((ShapeOvalBlur)shape).SetData(rBox);
                    break;
                case (int)ShapeType.PolygonBlur:
                    ((ShapePolygonBlur)shape).SetNewExtent(rBox);
                    break;
                // RectangularHighlighter is written with SetData here, while GetShapeBodyBox reads
                // it back through Extent rather than GetData.
                case (int)ShapeType.RectangularHighlighter:
                    ((ShapeRectangularHighlighter)shape).SetData(rBox);
                    break;
                case (int)ShapeType.PolygonHighlighter:
                    ((ShapePolygonHighlighter)shape).SetNewExtent(rBox);
                    break;
                // A Group takes the box through its BodyBox property, which GetShapeBodyBox also
                // reads.
                case (int)ShapeType.Group:
                    ((ShapeGroup)shape).BodyBox = rBox;
                    break;
                // ElbowLine and any other code not listed land here and take the rectangle
                // unchanged as their Extent through IShape.
                default:
                    shape.Extent = rBox;
                    break;
            }
            // This runs after whichever branch was taken, default included, so the effect
            // resources are refreshed from the geometry just set. Calling it before the switch
            // would give it the old box.
            shape.UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        /// <summary>
        /// Gets the specified shape body box, which doesn't include the additional sections such as line ending sections,
        /// the callout tip base etc. This method is used when changing the body box of a sub-shape residing within an assembled shape
        /// (e.g. sub-shape of a callout box) using the auto-shape handles.  Using the shape body box instead of the extent,
        /// makes it easier to map the bounding box to the shape data.
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <returns>The body box.</returns>
        public static RectangleF GetShapeBodyBox(IShape shape)
        {
            // Uses the same grouping and cast rule as UpdateShapeWithBodyBox, so a mismatched
            // class throws InvalidCastException. Rectangle-like, oval-like, block-arrow and
            // rectangular pixelation and blur codes return GetData. Arc, callout, cloud, block and
            // group codes return BodyBox. Point-based codes return Extent.
            switch (shape.Type)
            {
                case (int)ShapeType.Rectangle:
                case (int)ShapeType.DiagonalRoundRectangle:
                case (int)ShapeType.SameSideRoundRectangle:
                case (int)ShapeType.DiagonalSnipRectangle:
                case (int)ShapeType.SameSideSnipRectangle:
                case (int)ShapeType.Plaque:
                case (int)ShapeType.Stadium:
                case (int)ShapeType.SemiStadium:
                case (int)ShapeType.Text:
                case (int)ShapeType.Image:
                case (int)ShapeType.ScaleBar:
                    // All eleven rectangle-based codes read the box through
                    // ShapeRectangle.GetData, the counterpart of the SetData call in the setter.
                    return ((ShapeRectangle)shape).GetData();
                case (int)ShapeType.Oval:
                    return ((ShapeOval)shape).GetData();
                case (int)ShapeType.Pie:
                case (int)ShapeType.Arc:
                case (int)ShapeType.Arc2:
                case (int)ShapeType.Chord:
                    return ((ShapeArc)shape).BodyBox;
                case (int)ShapeType.BlockArc:
                    return ((ShapeBlockArc)shape).BodyBox;
                case (int)ShapeType.CalloutBoxRect:
                case (int)ShapeType.CalloutBoxRoundRect:
                case (int)ShapeType.CalloutBoxRectLine:
                case (int)ShapeType.CalloutBoxRectLine2:
                case (int)ShapeType.CalloutBoxRectLine1Bar:
                case (int)ShapeType.CalloutBoxOval:
                case (int)ShapeType.CalloutBoxOvalCurve:
                case (int)ShapeType.CalloutBoxOvalLine:
                case (int)ShapeType.CalloutBoxOvalLine2:
                case (int)ShapeType.CalloutCloud:
                    return ((ShapeCalloutBoxRect)shape).BodyBox;
                // Block arrows return a rectangle from GetData, while the setter takes the four
                // edges separately; the two meet through X, Y, Right and Bottom.
                case (int)ShapeType.BlockArrow:
                case (int)ShapeType.BlockArrowDouble:
                case (int)ShapeType.BlockArrowL:
                case (int)ShapeType.FlatArrow:
                case (int)ShapeType.FlatArrow2:
                case (int)ShapeType.PentagonArrow:
                case (int)ShapeType.ChevronArrow:
                case (int)ShapeType.ArrowHead:
                case (int)ShapeType.ArrowHead2:
                case (int)ShapeType.ArrowCallout:
                case (int)ShapeType.NotchedArrow:
                    return ((ShapeBlockArrow)shape).GetData();
                case (int)ShapeType.Line:
                    return ((ShapeLine)shape).Extent;
                // ElbowLine has a case of its own here and returns its Extent. In
                // UpdateShapeWithBodyBox it has no case and is written through the default
                // branch's Extent.
                case (int)ShapeType.ElbowLine:
                    return ((ShapeElbowLine)shape).Extent;
                case (int)ShapeType.Polygon:
                case (int)ShapeType.SmoothPolygon:
                    return ((ShapePolygon)shape).Extent;
                case (int)ShapeType.Cloud:
                    return ((ShapeCloud)shape).BodyBox;
                case (int)ShapeType.Cross:
                case (int)ShapeType.DiagonalStripe:
                case (int)ShapeType.Trapezoid:
                case (int)ShapeType.Parallelogram:
                case (int)ShapeType.L:
                case (int)ShapeType.T:
                case (int)ShapeType.Ribbon:
                case (int)ShapeType.SemiRibbon:
                    return ((ShapeBlock)shape).BodyBox;
                case (int)ShapeType.CardinalSpline:
                    return ((ShapeCardinalSpline)shape).Extent;
                case (int)ShapeType.RectangularPixelation:
                    return ((ShapeRectangularPixelation)shape).GetData();
                case (int)ShapeType.OvalPixelation:
                    return ((ShapeOvalPixelation)shape).GetData();
                case (int)ShapeType.PolygonPixelation:
                    return ((ShapePolygonPixelation)shape).Extent;
                case (int)ShapeType.RectangularBlur:
                    return ((ShapeRectangularBlur)shape).GetData();
                case (int)ShapeType.OvalBlur:
                    return ((ShapeOvalBlur)shape).GetData();
                case (int)ShapeType.PolygonBlur:
                    return ((ShapePolygonBlur)shape).Extent;
                // RectangularHighlighter returns Extent here, while the setter writes it with
                // SetData.
                case (int)ShapeType.RectangularHighlighter:
                    return ((ShapeRectangularHighlighter)shape).Extent;
                case (int)ShapeType.PolygonHighlighter:
                    return ((ShapePolygonHighlighter)shape).Extent;
                case (int)ShapeType.Group:
                    return ((ShapeGroup)shape).BodyBox;
                // Codes with no case return shape.Extent, as the setter's default branch writes
                // shape.Extent.
                default:
                    return shape.Extent;
            }
        } 

        #endregion

        #region Group 2: UpdateShapeWithData -- updating shape data fields

        /// <summary>
        /// Updates the given shape with dataItem.
        /// This update mainly changes the entity data within a shape such as RoundCornerRadius etc.
        /// This method is basically used by ejection actions and is extremely useful when a user must not be allowed to change the size/location of a shape,
        /// but the other properties (e.g. RoundCornerRadius) can be changed.
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <param name="dataItem">The data item.</param>
        public static void UpdateShapeWithData(IShape shape, ShapeDataItem dataItem)
        {
            // Returns before touching the shape when any input is null, and then
            // UpdateShapeEffectResource is not called either. Past this check Data is non-null, so
            // the Group 4 setters never receive a null argument when they are reached from here.
            if ((shape == null) || (dataItem == null) || (dataItem.Data == null))
                return;

            // Dispatch is on the item's PropertyType. The shape is cast to the class that owns the
            // property, and Data is cast or unboxed to the matching type. Either cast throws
            // InvalidCastException on a mismatch, for example an item captured from one shape
            // class and applied to another, or a double property carrying a boxed float.
            switch (dataItem.PropertyType)
            {
                #region Shape Property Setters

                // ArrowHead carries only the head width as a double, while BlockArrow below
                // carries head and base widths together; both act on ShapeBlockArrow.
                case ShapePropertyType.ArrowHead:
                    UpdateShapeWithArrowHeadData((ShapeBlockArrow)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.ArrowHead2:
                    UpdateShapeWithArrowHead2Data((ShapeArrowHead2)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.BlockArrow:
                    UpdateShapeWithBlockArrowData((ShapeBlockArrow)shape, (BlockArrowData)dataItem.Data);
                    break;
                case ShapePropertyType.FlatArrow:
                    UpdateShapeWithFlatArrowData((ShapeFlatArrow)shape, (FlatArrowData)dataItem.Data);
                    break;
                case ShapePropertyType.ArrowCallout:
                    UpdateShapeWithArrowCalloutData((ShapeArrowCallout)shape, (ArrowCalloutData)dataItem.Data);
                    break;
                case ShapePropertyType.Block:
                    UpdateShapeWithBlockData((ShapeBlock)shape, (BlockData)dataItem.Data);
                    break;
                case ShapePropertyType.Trapezoid:
                    UpdateShapeWithTrapezoidData((ShapeTrapezoid)shape, (TrapezoidData)dataItem.Data);
                    break;
                case ShapePropertyType.Parallelogram:
                    UpdateShapeWithParallelogramData((ShapeParallelogram)shape, (ParallelogramData)dataItem.Data);
                    break;
                case ShapePropertyType.LShape:
                    UpdateLShapeWithData((ShapeL)shape, (LShapeData)dataItem.Data);
                    break;
                case ShapePropertyType.TShape:
                    UpdateTShapeWithData((ShapeT)shape, (TShapeData)dataItem.Data);
                    break;
                case ShapePropertyType.Ribbon:
                    UpdateRibbonWithData((ShapeRibbon)shape, (RibbonData)dataItem.Data);
                    break;
                case ShapePropertyType.LinearDimension:
                    UpdateShapeWithLinearDimensionData((ShapeLinearDimension)shape, (LinearDimensionData)dataItem.Data);
                    break;
                case ShapePropertyType.AngularDimension:
                    // AngularDimension data comes wrapped: the wrapper holds the data and a flag
                    // that decides whether ShapeAngularDimension.AutoUpdateText runs after
                    // SetData.
                    var adr = (AngularDimensionDataWrapper)dataItem.Data;
                    if (adr != null)
                    {
                        UpdateShapeWithAngularDimensionData((ShapeAngularDimension)shape, adr.Data, adr.AutoUpdateText);
                    }
                    break;
                case ShapePropertyType.LeaderLine:
                    UpdateShapeWithLeaderLineData((ShapeLeaderLine)shape, (LeaderLineData)dataItem.Data);
                    break;
                // Points applies to ShapeLine and expects the List<PointF> that GetPointsData
                // produces.
                case ShapePropertyType.Points:
                    UpdateShapeWithPoints((ShapeLine)shape, (List<PointF>)dataItem.Data);
                    break;
                case ShapePropertyType.TipPoint:
                    UpdateShapeWithTip((ShapeCalloutBoxRect)shape, (PointF)dataItem.Data);
                    break;
                // Only ShapeCalloutBoxRectLine2 and ShapeCalloutBoxOvalLine2 are handled, each
                // through its own overload chosen by an is check, so no shape cast can fail here.
                // A shape of neither class is left unchanged, but the effect refresh below still
                // runs.
                case ShapePropertyType.TipMidPoint:
                    if (shape is ShapeCalloutBoxRectLine2)
                    {
                        UpdateShapeWithTipMidPoint((ShapeCalloutBoxRectLine2)shape, (PointF)dataItem.Data);
                    }
                    else if (shape is ShapeCalloutBoxOvalLine2)
                    {
                        UpdateShapeWithTipMidPoint((ShapeCalloutBoxOvalLine2)shape, (PointF)dataItem.Data);
                    }
                    break;
                case ShapePropertyType.TipBasePosition:
                    UpdateShapeWithTipBasePosition((ShapeCalloutBoxRect)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.TipBaseSize:
                    UpdateShapeWithTipBaseSize((ShapeCalloutBoxRect)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.BoxBasePoint:
                    UpdateShapeWithBoxBasePoint((ShapeCalloutBoxRectLine)shape, (BoxBasePoint)dataItem.Data);
                    break;
                case ShapePropertyType.ConeAngleForTipBase:
                    UpdateShapeWithConeAngle((ShapeCalloutBoxOval)shape, (double)dataItem.Data);
                    break;
                // BasePointAngle uses the same is-check pattern for ShapeCalloutBoxOvalCurve and
                // ShapeCalloutBoxOvalLine2.
                case ShapePropertyType.BasePointAngle:
                    if (shape is ShapeCalloutBoxOvalCurve)
                    {
                        UpdateShapeWithBoxBasePointangle((ShapeCalloutBoxOvalCurve)shape, (double)dataItem.Data);
                    }
                    else if (shape is ShapeCalloutBoxOvalLine2)
                    {
                        UpdateShapeWithBoxBasePointangle((ShapeCalloutBoxOvalLine2)shape, (double)dataItem.Data);
                    }
                    break;
                case ShapePropertyType.BarBasePoint:
                    UpdateShapeWithBarBasePoint((ShapeCalloutBoxRectLine1Bar)shape, (BarBasePointData)dataItem.Data);
                    break;
                // CornerRadius and BezierControlPoints pass the shape as IShape and let the setter
                // pick the class from shape.Type, so a non-matching shape is ignored instead of
                // throwing. The Data cast still applies.
                case ShapePropertyType.CornerRadius:
                    UpdateShapeWithCornerRadius(shape, (RectCornerRadiusData)dataItem.Data);
                    break;
                case ShapePropertyType.BezierControlPoint:
                    UpdateShapeWithBezierControlPoint((ShapeCalloutBoxOvalCurve)shape, (PointF)dataItem.Data);
                    break;
                case ShapePropertyType.BezierControlPoints:
                    UpdateShapeWithBezierControlPoints(shape, (List<PointF>)dataItem.Data);
                    break;
                case ShapePropertyType.XStartPosition:
                    UpdateShapeWithXStartPosition((ShapeRegularPolygon)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.MinorRadius:
                    UpdateShapeWithMinorRadius((ShapeStarPolygon)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.ArcAngle:
                    UpdateShapeWithArcAngle((ShapeArc)shape, (ArcAngleData)dataItem.Data);
                    break;
                case ShapePropertyType.Arc2Data:
                    UpdateShapeWithArc2Data((ShapeArc2)shape, (Arc2Data)dataItem.Data);
                    break;
                case ShapePropertyType.BlockArcData:
                    UpdateShapeWithBlockArcData((ShapeBlockArc)shape, (BlockArcData)dataItem.Data);
                    break;
                case ShapePropertyType.ElbowLineData:
                    UpdateShapeWithElbowLineData((ShapeElbowLine)shape, (ElbowLineData)dataItem.Data);
                    break;
                case ShapePropertyType.ScaleBarThickness:
                    UpdateShapeWithScaleBarThickness((ShapeScaleBar)shape, (double)dataItem.Data);
                    break;
                case ShapePropertyType.WavyLineData:
                    // WavyLineData and RoundCornersData are kept in the shape's style settings
                    // rather than in its class, so any IShape is accepted.
                    UpdateShapeWithWavyLineData(shape, (WavyLineSettings)dataItem.Data);
                    break;
                case ShapePropertyType.JaggedRectData:
                    UpdateShapeWithJaggedRectData((ShapeJaggedRectangle) shape, (JaggedRectData) dataItem.Data);
                    break;
                case ShapePropertyType.RoundCornersData:
                    UpdateShapeWithRoundCornersData(shape, (RoundCornersSettings)dataItem.Data);
                    break;
                case ShapePropertyType.StadiumData:
                    UpdateShapeWithStadiumData((ShapeStadium)shape, (StadiumData)dataItem.Data);
                    break;

                #endregion
            }

            // Reached for every property type that passes the null check, including types with no
            // case, so effects are refreshed from the values just set. None of the Group 4 methods
            // call UpdateShapeEffectResource themselves.
            shape.UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        #endregion

        #region Group 3: GetShapeDataItem -- creating shape data fields

        /// <summary>
        /// Gets the shape data item with the specified shape data type.
        /// </summary>
        /// <param name="shape">The shape.</param>
        /// <param name="type">The specified shape data field type.</param>
        /// <returns>A ShapeDataItem containing the copy of specified shape property.</returns>
        /// <remarks>
        /// Copy is what this method must always return in order to maintain state safety
        /// Even when it is used for undo operations.
        /// </remarks>
        public static ShapeDataItem GetShapeDataItem(IShape shape, ShapePropertyType type)
        {
            // Stays null for property types with no case and for shapes that a Get helper rejects,
            // so callers must handle a null result.
            ShapeDataItem dataItem = null;

            // Same dispatch as UpdateShapeWithData: the shape is cast to the class named by the
            // property type, and a mismatch throws InvalidCastException. Each Get helper builds a
            // new ShapeDataItem. Values are boxed, and reference data goes into a newly created
            // object filled with CopyFrom or through UtilData.ClonePoints, as the remarks require.
            switch (type)
            {
                case ShapePropertyType.ArrowHead:
                    dataItem = GetArrowHeadData((ShapeBlockArrow)shape);
                    break;
                case ShapePropertyType.ArrowHead2:
                    dataItem = GetArrowHead2Data((ShapeArrowHead2)shape);
                    break;
                case ShapePropertyType.BlockArrow:
                    dataItem = GetBlockArrowData((ShapeBlockArrow)shape);
                    break;
                case ShapePropertyType.FlatArrow:
                    dataItem = GetFlatArrowData((ShapeFlatArrow)shape);
                    break;
                case ShapePropertyType.ArrowCallout:
                    dataItem = GetArrowCalloutData((ShapeArrowCallout)shape);
                    break;
                case ShapePropertyType.Block:
                    dataItem = GetBlockData((ShapeBlock)shape);
                    break;
                case ShapePropertyType.Trapezoid:
                    dataItem = GetTrapezoidData((ShapeTrapezoid)shape);
                    break;
                case ShapePropertyType.Parallelogram:
                    dataItem = GetParallelogramData((ShapeParallelogram)shape);
                    break;
                case ShapePropertyType.LShape:
                    dataItem = GetLShapeData((ShapeL)shape);
                    break;
                case ShapePropertyType.TShape:
                    dataItem = GetTShapeData((ShapeT)shape);
                    break;
                case ShapePropertyType.Ribbon:
                    dataItem = GetRibbonData((ShapeRibbon)shape);
                    break;
                case ShapePropertyType.LinearDimension:
                    dataItem = GetLinearDimensionData((ShapeLinearDimension)shape);
                    break;
                case ShapePropertyType.AngularDimension:
                    dataItem = GetAngularDimensionData((ShapeAngularDimension)shape);
                    break;
                case ShapePropertyType.LeaderLine:
                    dataItem = GetLeaderLineData((ShapeLeaderLine)shape);
                    break;
                case ShapePropertyType.Points:
                    dataItem = GetPointsData((ShapeLine)shape);
                    break;
                case ShapePropertyType.TipPoint:
                    dataItem = GetTipData((ShapeCalloutBoxRect)shape);
                    break;
                // A shape of neither class leaves dataItem null, so this property type then yields
                // no item.
                case ShapePropertyType.TipMidPoint:
                    if (shape is ShapeCalloutBoxRectLine2)
                    {
                        dataItem = GetTipMidPointData((ShapeCalloutBoxRectLine2)shape);
                    }
                    else if (shape is ShapeCalloutBoxOvalLine2)
                    {
                        dataItem = GetTipMidPointData((ShapeCalloutBoxOvalLine2)shape);
                    }
                    break;
                case ShapePropertyType.TipBasePosition:
                    dataItem = GetTipBasePosition((ShapeCalloutBoxRect)shape);
                    break;
                case ShapePropertyType.TipBaseSize:
                    dataItem = GetTipBaseSize((ShapeCalloutBoxRect)shape);
                    break;
                case ShapePropertyType.BoxBasePoint:
                    dataItem = GetBoxBasePointData((ShapeCalloutBoxRectLine)shape);
                    break;
                case ShapePropertyType.BarBasePoint:
                    dataItem = GetBarBasePoint((ShapeCalloutBoxRectLine1Bar)shape);
                    break;
                case ShapePropertyType.ConeAngleForTipBase:
                    dataItem = GetConeAngle((ShapeCalloutBoxOval)shape);
                    break;
                case ShapePropertyType.BasePointAngle:
                    if (shape is ShapeCalloutBoxOvalCurve)
                    {
                        dataItem = GetBasePointAngle((ShapeCalloutBoxOvalCurve)shape);
                    }
                    else if (shape is ShapeCalloutBoxOvalLine2)
                    {
                        dataItem = GetBasePointAngle((ShapeCalloutBoxOvalLine2)shape);
                    }
                    break;
                case ShapePropertyType.CornerRadius:
                    dataItem = GetCornerRadiusData(shape);
                    break;
                case ShapePropertyType.BezierControlPoint:
                    dataItem = GetBezierControlPointData((ShapeCalloutBoxOvalCurve)shape);
                    break;
                case ShapePropertyType.BezierControlPoints:
                    dataItem = GetBezierControlPointsData(shape);
                    break;
                case ShapePropertyType.XStartPosition:
                    dataItem = GetXStartPositionData((ShapeRegularPolygon)shape);
                    break;
                case ShapePropertyType.MinorRadius:
                    dataItem = GetMinorRadiusData((ShapeStarPolygon)shape);
                    break;
                case ShapePropertyType.ArcAngle:
                    dataItem = GetArcAngleData((ShapeArc)shape);
                    break;
                case ShapePropertyType.Arc2Data:
                    dataItem = GetArc2Data((ShapeArc2)shape);
                    break;
                case ShapePropertyType.BlockArcData:
                    dataItem = GetBlockArcData((ShapeBlockArc)shape);
                    break;
                case ShapePropertyType.ElbowLineData:
                    dataItem = GetElbowLineData((ShapeElbowLine)shape);
                    break;
                case ShapePropertyType.ScaleBarThickness:
                    dataItem = GetScaleBarThickness((ShapeScaleBar)shape);
                    break;
                case ShapePropertyType.WavyLineData:
                    dataItem = GetWavyLineData(shape);
                    break;
                case ShapePropertyType.JaggedRectData:
                    dataItem = GetJaggedRectData((ShapeJaggedRectangle)shape);
                    break;
                case ShapePropertyType.RoundCornersData:
                    dataItem = GetRoundCornersData(shape);
                    break;
                case ShapePropertyType.StadiumData:
                    dataItem = GetStadiumData((ShapeStadium)shape);
                    break;
            }

            return dataItem;
        }

        #region Group 3.1: Creating Callout Box Shape Data Fields

        /// <summary>
        /// PointF is a struct, so boxing Tip into the item stores a copy, and later moves of the
        /// tip do not reach the captured value.
        /// </summary>
        public static ShapeDataItem GetTipData(ShapeCalloutBoxRect shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.TipPoint, shape.Tip);
            }
            return dataItem;
        }

        /// <summary>
        /// MidPoint is a PointF and is boxed by value like Tip.
        /// </summary>
        public static ShapeDataItem GetTipMidPointData(ShapeCalloutBoxRectLine2 shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.TipMidPoint, shape.MidPoint);
            }
            return dataItem;
        }

        /// <summary>
        /// Does the same work as the ShapeCalloutBoxRectLine2 overload on the oval-line class; the
        /// caller's is check decides which one runs.
        /// </summary>
        public static ShapeDataItem GetTipMidPointData(ShapeCalloutBoxOvalLine2 shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.TipMidPoint, shape.MidPoint);
            }
            return dataItem;
        }

        /// <summary>
        /// The value is stored boxed, and UpdateShapeWithData unboxes it as double, so the round
        /// trip depends on TipBasePosition staying a double.
        /// </summary>
        public static ShapeDataItem GetTipBasePosition(ShapeCalloutBoxRect shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.TipBasePosition, shape.TipBasePosition);
            }
            return dataItem;
        }

        /// <summary>
        /// TipBaseSize follows the same boxed-double round trip as TipBasePosition.
        /// </summary>
        public static ShapeDataItem GetTipBaseSize(ShapeCalloutBoxRect shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.TipBaseSize, shape.TipBaseSize);
            }
            return dataItem;
        }

        /// <summary>
        /// The item holds a new BoxBasePoint filled by CopyFrom rather than the shape's own object,
        /// so later edits to the shape's BoxBasePoint stay out of the captured item.
        /// </summary>
        public static ShapeDataItem GetBoxBasePointData(ShapeCalloutBoxRectLine shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                BoxBasePoint boxBasePoint = new BoxBasePoint();
                boxBasePoint.CopyFrom(shape.BoxBasePoint);
                dataItem = new ShapeDataItem(ShapePropertyType.BoxBasePoint, boxBasePoint);
            }
            return dataItem;
        }

        /// <summary>
        /// ConeAngleForTipBase is boxed the same way and unboxed as double by UpdateShapeWithData.
        /// </summary>
        public static ShapeDataItem GetConeAngle(ShapeCalloutBoxOval shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.ConeAngleForTipBase, shape.ConeAngleForTipBase);
            }
            return dataItem;
        }

        /// <summary>
        /// One of two overloads for the classes that expose BasePointAngle. Both tag the item
        /// BasePointAngle, so the update side dispatches with the same is checks.
        /// </summary>
        public static ShapeDataItem GetBasePointAngle(ShapeCalloutBoxOvalCurve shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.BasePointAngle, shape.BasePointAngle);
            }
            return dataItem;
        }

        public static ShapeDataItem GetBasePointAngle(ShapeCalloutBoxOvalLine2 shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.BasePointAngle, shape.BasePointAngle);
            }
            return dataItem;
        }

        /// <summary>
        /// Tagged BarBasePoint, but built from the shape's BoxBasePoint together with
        /// BaseBarPosition, so both parts are captured and restored as one item. The point is
        /// copied into a new object, as in GetBoxBasePointData.
        /// </summary>
        public static ShapeDataItem GetBarBasePoint(ShapeCalloutBoxRectLine1Bar shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                BoxBasePoint boxBasePoint = new BoxBasePoint();
                boxBasePoint.CopyFrom(shape.BoxBasePoint);
                var data = new BarBasePointData(boxBasePoint, shape.BaseBarPosition);
                dataItem = new ShapeDataItem(ShapePropertyType.BarBasePoint, data);
            }
            return dataItem;
        }

        #endregion

        #region Group 3.2: Creating Complex Shape Data Fields

        /// <summary>
        /// Captures only HeadWidth. GetBlockArrowData captures the base width as well for the same
        /// class.
        /// </summary>
        public static ShapeDataItem GetArrowHeadData(ShapeBlockArrow shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.ArrowHead, shape.HeadWidth);
            }
            return dataItem;
        }

        /// <summary>
        /// ArrowHead2 keeps a single value, BaseCurvePointPosition. It is boxed here and unboxed as
        /// double when applied.
        /// </summary>
        public static ShapeDataItem GetArrowHead2Data(ShapeArrowHead2 shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.ArrowHead2, shape.BaseCurvePointPosition);
            }
            return dataItem;
        }

        /// <summary>
        /// Builds a new BlockArrowData with both widths. UpdateShapeWithBlockArrowData writes them
        /// back head width first, then base width.
        /// </summary>
        public static ShapeDataItem GetBlockArrowData(ShapeBlockArrow shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var blockArrowData = new BlockArrowData();
                blockArrowData.BaseWidth = shape.BaseWidth;
                blockArrowData.HeadWidth = shape.HeadWidth;
                dataItem = new ShapeDataItem(ShapePropertyType.BlockArrow, blockArrowData);
            }
            return dataItem;
        }

        /// <summary>
        /// FlatArrow adds a second head width, HeadWidth2, to the same base and head pair.
        /// </summary>
        public static ShapeDataItem GetFlatArrowData(ShapeFlatArrow shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var flatArrowData = new FlatArrowData();
                flatArrowData.BaseWidth = shape.BaseWidth;
                flatArrowData.HeadWidth = shape.HeadWidth;
                flatArrowData.HeadWidth2 = shape.HeadWidth2;
                dataItem = new ShapeDataItem(ShapePropertyType.FlatArrow, flatArrowData);
            }
            return dataItem;
        }

        /// <summary>
        /// All five arrow callout values go into one item so that a single restore puts them back
        /// together. The setter assigns them in the order head width, base width, tip position,
        /// arrow width, arrow length.
        /// </summary>
        public static ShapeDataItem GetArrowCalloutData(ShapeArrowCallout shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var arrowCalloutData = new ArrowCalloutData();
                arrowCalloutData.BaseWidth = shape.BaseWidth;
                arrowCalloutData.HeadWidth = shape.HeadWidth;
                arrowCalloutData.TipPosition = shape.TipPosition;
                arrowCalloutData.ArrowLength = shape.ArrowLength;
                arrowCalloutData.ArrowWidth = shape.ArrowWidth;
                dataItem = new ShapeDataItem(ShapePropertyType.ArrowCallout, arrowCalloutData);
            }
            return dataItem;
        }

        /// <summary>
        /// CXInternal and CYInternal are copied as they stand into a new BlockData.
        /// </summary>
        public static ShapeDataItem GetBlockData(ShapeBlock shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var blockData = new BlockData();
                blockData.CXInternal = shape.CXInternal;
                blockData.CYInternal = shape.CYInternal;
                dataItem = new ShapeDataItem(ShapePropertyType.Block, blockData);
            }
            return dataItem;
        }

        /// <summary>
        /// Trapezoid keeps PrimaryBasePosition together with SecondaryBaseOffset.
        /// </summary>
        public static ShapeDataItem GetTrapezoidData(ShapeTrapezoid shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var trapezoidData = new TrapezoidData();
                trapezoidData.PrimaryBasePosition = shape.PrimaryBasePosition;
                trapezoidData.SecondaryBaseOffset = shape.SecondaryBaseOffset;
                dataItem = new ShapeDataItem(ShapePropertyType.Trapezoid, trapezoidData);
            }
            return dataItem;
        }

        /// <summary>
        /// Parallelogram keeps ShearDirection together with SecondaryBaseOffset.
        /// </summary>
        public static ShapeDataItem GetParallelogramData(ShapeParallelogram shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var parallelogramData = new ParallelogramData();
                parallelogramData.ShearDirection = shape.ShearDirection;
                parallelogramData.SecondaryBaseOffset = shape.SecondaryBaseOffset;
                dataItem = new ShapeDataItem(ShapePropertyType.Parallelogram, parallelogramData);
            }
            return dataItem;
        }
        /// <summary>
        /// The L shape data is built through the LShapeData constructor from Thickness alone.
        /// </summary>
        public static ShapeDataItem GetLShapeData(ShapeL shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var lShapeData = new LShapeData(shape.Thickness);
                dataItem = new ShapeDataItem(ShapePropertyType.LShape, lShapeData);
            }
            return dataItem;
        }

        /// <summary>
        /// The T shape adds TPosition to Thickness, and both go to the TShapeData constructor.
        /// </summary>
        public static ShapeDataItem GetTShapeData(ShapeT shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var tShapeData = new TShapeData(shape.Thickness, shape.TPosition);
                dataItem = new ShapeDataItem(ShapePropertyType.TShape, tShapeData);
            }
            return dataItem;
        }

        /// <summary>
        /// Ribbon keeps only RibbonTipSize, passed through the RibbonData constructor.
        /// </summary>
        public static ShapeDataItem GetRibbonData(ShapeRibbon shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new RibbonData(shape.RibbonTipSize);
                dataItem = new ShapeDataItem(ShapePropertyType.Ribbon, data);
            }
            return dataItem;
        }

        /// <summary>
        /// The shape's points come from GetData and pass through UtilData.ClonePoints before they
        /// are stored. UpdateShapeWithPoints clones again on the way back, so the item's list is
        /// never handed to the shape directly in either direction.
        /// </summary>
        public static ShapeDataItem GetPointsData(ShapeLine shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var pts = UtilData.ClonePoints(shape.GetData());
                dataItem = new ShapeDataItem(ShapePropertyType.Points, pts);
            }
            return dataItem;
        }

        /// <summary>
        /// Start and end points are assigned directly. The witness line is copied with CopyFrom
        /// into the WitnessLine of the new LinearDimensionData, so that object must have a non-null
        /// WitnessLine once it is constructed.
        /// </summary>
        public static ShapeDataItem GetLinearDimensionData(ShapeLinearDimension shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var lineDimensionData = new LinearDimensionData();
                lineDimensionData.StartPoint = shape.StartAt;
                lineDimensionData.EndPoint = shape.EndAt;
                lineDimensionData.WitnessLine.CopyFrom(shape.WitnessLine);
                dataItem = new ShapeDataItem(ShapePropertyType.LinearDimension, lineDimensionData);
            }
            return dataItem;
        }

        /// <summary>
        /// The wrapper is created with false, so replaying this item through UpdateShapeWithData
        /// sets the data without calling ShapeAngularDimension.AutoUpdateText.
        /// </summary>
        public static ShapeDataItem GetAngularDimensionData(ShapeAngularDimension shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var angDimData = new AngularDimensionData();
                angDimData.CopyFrom(shape.Data);
                var data = new AngularDimensionDataWrapper(angDimData, false);
                dataItem = new ShapeDataItem(ShapePropertyType.AngularDimension, data);
            }
            return dataItem;
        }

        /// <summary>
        /// Builds the same LinearDimensionData as GetLinearDimensionData but returns it without a
        /// ShapeDataItem around it. A null shape gives null.
        /// </summary>
        public static LinearDimensionData GetLinearDimension(ShapeLinearDimension shape)
        {
            LinearDimensionData data = null;
            if (shape != null)
            {
                data = new LinearDimensionData();
                data.StartPoint = shape.StartAt;
                data.EndPoint = shape.EndAt;
                data.WitnessLine.CopyFrom(shape.WitnessLine);
            }
            return data;
        }

        /// <summary>
        /// Requires shape.AssociatedShape to be non-null, since its Size is read. The five values
        /// captured are the five that UpdateShapeWithLeaderLineData writes back.
        /// </summary>
        public static ShapeDataItem GetLeaderLineData(ShapeLeaderLine shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new LeaderLineData();
                data.StartPoint = shape.StartPoint;
                data.PointTo = shape.PointTo;
                data.Direction = shape.Direction;
                data.MidPointDistance = shape.MidPointDistance;
                data.AssociatedShapeSize = shape.AssociatedShape.Size;
                dataItem = new ShapeDataItem(ShapePropertyType.LeaderLine, data);
            }
            return dataItem;
        }

        #endregion 

        #region Group 3.3: Creating Delayed Property Shape Data Fields

        public static ShapeDataItem GetCornerRadiusData(IShape shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                // Only the types Rectangle to Plaque and CalloutBoxRoundRect produce corner data.
                // Any other type, or a class that does not match its type, yields null.
                switch (shape.Type)
                {
                    // These three codes share a single radius held in
                    // ShapeRectangle.RoundCornerRadius, so the helper gets one value only.
                    case (int)ShapeType.Rectangle:
                    case (int)ShapeType.Plaque:
                    case (int)ShapeType.CalloutBoxRoundRect:
                        var item = shape as ShapeRectangle;
                        if (item != null)
                        {
                            dataItem = ShapeDataItemHelper.CreateRectangleCornerData(item.RoundCornerRadius);
                        }
                        break;
                    // The two-radius classes pass RoundCornerRadius and RoundCornerRadius2 in that
                    // order. UpdateShapeWithCornerRadius reads them back as CornerRadius1 and
                    // CornerRadius2.
                    case (int)ShapeType.DiagonalRoundRectangle:
                        var item2 = shape as ShapeDiagonalRoundRectangle;
                        if (item2 != null)
                        {
                            dataItem = ShapeDataItemHelper.CreateRectangleCornerData(item2.RoundCornerRadius, item2.RoundCornerRadius2);
                        }
                        break;
                    case (int)ShapeType.SameSideRoundRectangle:
                        var item3 = shape as ShapeSameSideRoundRectangle;
                        if (item3 != null)
                        {
                            dataItem = ShapeDataItemHelper.CreateRectangleCornerData(item3.RoundCornerRadius, item3.RoundCornerRadius2);
                        }
                        break;
                    case (int)ShapeType.DiagonalSnipRectangle:
                        var item4 = shape as ShapeDiagonalSnipRectangle;
                        if (item4 != null)
                        {
                            dataItem = ShapeDataItemHelper.CreateRectangleCornerData(item4.RoundCornerRadius, item4.RoundCornerRadius2);
                        }
                        break;
                    case (int)ShapeType.SameSideSnipRectangle:
                        var item5 = shape as ShapeSameSideSnipRectangle;
                        if (item5 != null)
                        {
                            dataItem = ShapeDataItemHelper.CreateRectangleCornerData(item5.RoundCornerRadius, item5.RoundCornerRadius2);
                        }
                        break; 
                    
                }
            }
            return dataItem;
        }

        public static ShapeDataItem GetBezierControlPointsData(IShape shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null && shape.Type == (int)ShapeType.BezierCurve)
            {
                var csShape = shape as ShapeBezierCurve;
                if (csShape != null)
                {
                    // This is captured only for type BezierCurve when the shape is a ShapeBezierCurve.
                    // Any other shape yields null.
                    var pts = UtilData.ClonePoints(csShape.BezierControlPoints);
                    dataItem = new ShapeDataItem(ShapePropertyType.BezierControlPoints, pts);
                }
            }
            return dataItem;
        }

        /// <summary>
        /// BezierControlPoint, in the singular, belongs to the oval-curve callout. It is one PointF
        /// boxed by value, unlike the list that GetBezierControlPointsData handles.
        /// </summary>
        public static ShapeDataItem GetBezierControlPointData(ShapeCalloutBoxOvalCurve shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.BezierControlPoint, shape.BezierControlPoint);
            }
            return dataItem;
        }

        /// <summary>
        /// XStartPosition is stored boxed and unboxed as double on update.
        /// </summary>
        public static ShapeDataItem GetXStartPositionData(ShapeRegularPolygon shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.XStartPosition, shape.XStartPosition);
            }
            return dataItem;
        }

        /// <summary>
        /// The star polygon's MinorRadius is boxed the same way.
        /// </summary>
        public static ShapeDataItem GetMinorRadiusData(ShapeStarPolygon shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.MinorRadius, shape.MinorRadius);
            }
            return dataItem;
        }

        /// <summary>
        /// Start and sweep angles go into one ArcAngleData so that they are restored together.
        /// </summary>
        public static ShapeDataItem GetArcAngleData(ShapeArc shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new ArcAngleData();
                data.StartAngle = shape.StartAngle;
                data.SweepAngle = shape.SweepAngle;
                dataItem = new ShapeDataItem(ShapePropertyType.ArcAngle, data);
            }
            return dataItem;
        }

        /// <summary>
        /// ShapeArc2.GetShapeData is static and fills the new Arc2Data passed to it.
        /// UpdateShapeWithArc2Data writes StartingPoint, EndingPoint and MidPointDistance back.
        /// </summary>
        public static ShapeDataItem GetArc2Data(ShapeArc2 shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new Arc2Data();
                ShapeArc2.GetShapeData(shape, data);
                dataItem = new ShapeDataItem(ShapePropertyType.Arc2Data, data);
            }
            return dataItem;
        }

        /// <summary>
        /// The shape fills the new BlockArcData itself through GetShapeData.
        /// UpdateShapeWithBlockArcData hands the same type back to UpdateShapeData.
        /// </summary>
        public static ShapeDataItem GetBlockArcData(ShapeBlockArc shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new BlockArcData();
                shape.GetShapeData(data);
                dataItem = new ShapeDataItem(ShapePropertyType.BlockArcData, data);
            }
            return dataItem;
        }

        /// <summary>
        /// Follows the same fill-then-wrap pattern as block arcs, with ElbowLineData.
        /// </summary>
        public static ShapeDataItem GetElbowLineData(ShapeElbowLine shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new ElbowLineData();
                shape.GetShapeData(data);
                dataItem = new ShapeDataItem(ShapePropertyType.ElbowLineData, data);
            }
            return dataItem;
        }

        /// <summary>
        /// BarThickness is boxed here, and the update side unboxes it as double.
        /// </summary>
        public static ShapeDataItem GetScaleBarThickness(ShapeScaleBar shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                dataItem = new ShapeDataItem(ShapePropertyType.ScaleBarThickness, shape.BarThickness);
            }
            return dataItem;
        }

        /// <summary>
        /// Wavy line settings are read from the style settings, so shape.StyleSettings and its
        /// EffectSettings must be non-null. Any shape class is accepted.
        /// </summary>
        public static ShapeDataItem GetWavyLineData(IShape shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new WavyLineSettings();
                data.CopyFrom(shape.StyleSettings.EffectSettings.WavyLineSettings);
                dataItem = new ShapeDataItem(ShapePropertyType.WavyLineData, data);
            }
            return dataItem;
        }

        /// <summary>
        /// The jagged rectangle's JaggedRectData is copied into a new instance. The setter passes
        /// the item's object to the shape's SetData.
        /// </summary>
        public static ShapeDataItem GetJaggedRectData(ShapeJaggedRectangle shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new JaggedRectData();
                data.CopyFrom(shape.JaggedRectData);
                dataItem = new ShapeDataItem(ShapePropertyType.JaggedRectData, data);
            }
            return dataItem;
        }

        /// <summary>
        /// Round-corner settings also come from the style settings, and need the same non-null
        /// chain as GetWavyLineData.
        /// </summary>
        public static ShapeDataItem GetRoundCornersData(IShape shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new RoundCornersSettings();
                data.CopyFrom(shape.StyleSettings.EffectSettings.RoundCorners);
                dataItem = new ShapeDataItem(ShapePropertyType.RoundCornersData, data);
            }
            return dataItem;
        }

        /// <summary>
        /// The shape's ArcHeightRatio is stored under the name ArcHeight, and
        /// UpdateShapeWithStadiumData maps it back to ArcHeightRatio.
        /// </summary>
        public static ShapeDataItem GetStadiumData(ShapeStadium shape)
        {
            ShapeDataItem dataItem = null;
            if (shape != null)
            {
                var data = new StadiumData();
                data.ArcHeight = shape.ArcHeightRatio;
                dataItem = new ShapeDataItem(ShapePropertyType.StadiumData, data);
            }
            return dataItem;
        }
        #endregion

        #endregion

        #region Group 4: UpdateShapeWithData - specific methods -- updating the shape

        #region Group 4.1: Update Callout Box Shapes

        /// <summary>
        /// The tip goes through SetTip rather than a property assignment, unlike the other callout
        /// setters in this group.
        /// </summary>
        public static void UpdateShapeWithTip(ShapeCalloutBoxRect shape, PointF pt)
        {
            if (shape == null)
                return;
            shape.SetTip(pt);
        }

        /// <summary>
        /// Overload for the rect-line variant; the one below does the same on the oval-line class,
        /// and UpdateShapeWithData picks between them with is checks.
        /// </summary>
        public static void UpdateShapeWithTipMidPoint(ShapeCalloutBoxRectLine2 shape, PointF pt)
        {
            if (shape != null)
            {
                shape.MidPoint = pt;
            }
        }

        public static void UpdateShapeWithTipMidPoint(ShapeCalloutBoxOvalLine2 shape, PointF pt)
        {
            if (shape != null)
            {
                shape.MidPoint = pt;
            }
        }

        /// <summary>
        /// Assigns the value as given. When restoring, it is the double that GetTipBasePosition
        /// captured.
        /// </summary>
        public static void UpdateShapeWithTipBasePosition(ShapeCalloutBoxRect shape, double value)
        {
            if (shape != null)
            {
                shape.TipBasePosition = value;
            }
        }

        public static void UpdateShapeWithTipBaseSize(ShapeCalloutBoxRect shape, double value)
        {
            if (shape != null)
            {
                shape.TipBaseSize = value;
            }
        }

        /// <summary>
        /// Copies into the shape's existing BoxBasePoint instead of replacing the reference, so the
        /// data item keeps its own object and can be applied again. A null point leaves the shape
        /// unchanged.
        /// </summary>
        public static void UpdateShapeWithBoxBasePoint(ShapeCalloutBoxRectLine shape, BoxBasePoint boxBasePoint)
        {
            if (shape != null && boxBasePoint != null)
            {
                shape.BoxBasePoint.CopyFrom(boxBasePoint);
            }
        }

        public static void UpdateShapeWithConeAngle(ShapeCalloutBoxOval shape, double fConeAngleForTipBase)
        {
            if (shape != null)
            {
                shape.ConeAngleForTipBase = fConeAngleForTipBase;
            }
        }

        /// <summary>
        /// The point is copied into the shape's own BoxBasePoint before BaseBarPosition is set from
        /// BasePointPosition; both come from the single BarBasePointData that GetBarBasePoint
        /// builds.
        /// </summary>
        public static void UpdateShapeWithBarBasePoint(ShapeCalloutBoxRectLine1Bar shape, BarBasePointData data)
        {
            if (shape != null && data != null)
            {
                shape.BoxBasePoint.CopyFrom(data.BoxBasePoint);
                shape.BaseBarPosition = data.BasePointPosition;
            }
        }

        /// <summary>
        /// Both overloads make the same assignment on the two classes that expose BasePointAngle;
        /// the caller's is check picks which one runs.
        /// </summary>
        public static void UpdateShapeWithBoxBasePointangle(ShapeCalloutBoxOvalCurve shape, double angle)
        {
            if (shape != null)
            {
                shape.BasePointAngle = angle;
            }
        }

        public static void UpdateShapeWithBoxBasePointangle(ShapeCalloutBoxOvalLine2 shape, double angle)
        {
            if (shape != null)
            {
                shape.BasePointAngle = angle;
            }
        }

        #endregion

        #region Group 4.2:  Update Complex Shapes

        /// <summary>
        /// Sets only HeadWidth and leaves BaseWidth as it is.
        /// </summary>
        public static void UpdateShapeWithArrowHeadData(ShapeBlockArrow shape, double data)
        {
            if (shape != null)
            {
                shape.HeadWidth = data;
            }
        }

        public static void UpdateShapeWithArrowHead2Data(ShapeArrowHead2 shape, double data)
        {
            if (shape != null)
            {
                shape.BaseCurvePointPosition = data;
            }
        }

        /// <summary>
        /// HeadWidth is set before BaseWidth. A null data object leaves the shape unchanged.
        /// </summary>
        public static void UpdateShapeWithBlockArrowData(ShapeBlockArrow shape, BlockArrowData data)
        {
            if (shape != null && data != null)
            {
                shape.HeadWidth = data.HeadWidth;
                shape.BaseWidth = data.BaseWidth;
            }
        }

        /// <summary>
        /// Writes HeadWidth, BaseWidth, then HeadWidth2, the three values GetFlatArrowData
        /// captured.
        /// </summary>
        public static void UpdateShapeWithFlatArrowData(ShapeFlatArrow shape, FlatArrowData data)
        {
            if (shape != null && data != null)
            {
                shape.HeadWidth = data.HeadWidth;
                shape.BaseWidth = data.BaseWidth;
                shape.HeadWidth2 = data.HeadWidth2;
            }
        }

        /// <summary>
        /// All five callout values are written from one object; a null data object leaves every one
        /// of them unchanged.
        /// </summary>
        public static void UpdateShapeWithArrowCalloutData(ShapeArrowCallout shape, ArrowCalloutData data)
        {
            if (shape != null && data != null)
            {
                shape.HeadWidth = data.HeadWidth;
                shape.BaseWidth = data.BaseWidth;
                shape.TipPosition = data.TipPosition;
                shape.ArrowWidth = data.ArrowWidth;
                shape.ArrowLength = data.ArrowLength;
            }
        }

        /// <summary>
        /// CXInternal and CYInternal are written back together, as GetBlockData captured them.
        /// </summary>
        public static void UpdateShapeWithBlockData(ShapeBlock shape, BlockData data)
        {
            if (shape != null && data != null)
            {
                shape.CXInternal = data.CXInternal;
                shape.CYInternal = data.CYInternal;
            }
        }

        /// <summary>
        /// Writes PrimaryBasePosition, then SecondaryBaseOffset.
        /// </summary>
        public static void UpdateShapeWithTrapezoidData(ShapeTrapezoid shape, TrapezoidData data)
        {
            if (shape != null && data != null)
            {
                shape.PrimaryBasePosition = data.PrimaryBasePosition;
                shape.SecondaryBaseOffset = data.SecondaryBaseOffset;
            }
        }

        /// <summary>
        /// Writes ShearDirection, then SecondaryBaseOffset.
        /// </summary>
        public static void UpdateShapeWithParallelogramData(ShapeParallelogram shape, ParallelogramData data)
        {
            if (shape != null && data != null)
            {
                shape.ShearDirection = data.ShearDirection;
                shape.SecondaryBaseOffset = data.SecondaryBaseOffset;
            }
        }
        /// <summary>
        /// Only Thickness is carried by LShapeData, so only Thickness changes.
        /// </summary>
        public static void UpdateLShapeWithData(ShapeL shape, LShapeData data)
        {
            if (shape != null && data != null)
            {
                shape.Thickness = data.Thickness;
            }
        }

        /// <summary>
        /// Thickness is written before TPosition.
        /// </summary>
        public static void UpdateTShapeWithData(ShapeT shape, TShapeData data)
        {
            if (shape != null && data != null)
            {
                shape.Thickness = data.Thickness;
                shape.TPosition = data.TPosition;
            }
        }

        /// <summary>
        /// Only RibbonTipSize changes.
        /// </summary>
        public static void UpdateRibbonWithData(ShapeRibbon shape, RibbonData data)
        {
            if (shape != null && data != null)
            {
                shape.RibbonTipSize = data.RibbonTipSize;
            }
        }

        /// <summary>
        /// The list passes through UtilData.ClonePoints before SetData, so the shape is not given
        /// the data item's own list, which may be applied again.
        /// </summary>
        public static void UpdateShapeWithPoints(ShapeLine shape, List<PointF> data)
        {
            if (shape != null && data != null)
            {
                var pts = UtilData.ClonePoints(data);
                shape.SetData(pts);
            }
        }

        /// <summary>
        /// The points are assigned directly, but the witness line is copied into the shape's
        /// existing WitnessLine rather than replaced.
        /// </summary>
        public static void UpdateShapeWithLinearDimensionData(ShapeLinearDimension shape, LinearDimensionData data)
        {
            if (shape != null && data != null)
            {
                shape.StartAt = data.StartPoint;
                shape.EndAt = data.EndPoint;
                shape.WitnessLine.CopyFrom(data.WitnessLine);
            }
        }

        /// <summary>
        /// SetData runs first so that AutoUpdateText works from the new data. Items from
        /// GetAngularDimensionData carry false and skip the text update.
        /// </summary>
        public static void UpdateShapeWithAngularDimensionData(ShapeAngularDimension shape, AngularDimensionData data, bool autoUpdateText)
        {
            if (shape != null && data != null)
            {
                shape.SetData(data);
                if (autoUpdateText)
                {
                    ShapeAngularDimension.AutoUpdateText(shape);
                }
            }
        }

        /// <summary>
        /// UpdateTransientData is called only after all five values are in place, so it works from
        /// the complete new state. AssociatedShape must be non-null.
        /// </summary>
        public static void UpdateShapeWithLeaderLineData(ShapeLeaderLine shape, LeaderLineData data)
        {
            if (shape != null && data != null)
            {
                shape.StartPoint = data.StartPoint;
                shape.PointTo = data.PointTo;
                shape.Direction = data.Direction;
                shape.MidPointDistance = data.MidPointDistance;
                shape.AssociatedShape.Size = data.AssociatedShapeSize;
                shape.UpdateTransientData();
            }
        }

        #endregion

        #region Group 4.3: Update Delayed Property Shapes

        /// <summary>
        /// Only the shape is null-checked, so cornerRadius must be non-null for every type code
        /// handled below. Types other than Rectangle to Plaque and CalloutBoxRoundRect change nothing.
        /// </summary>
        public static void UpdateShapeWithCornerRadius(IShape shape, RectCornerRadiusData cornerRadius)
        {
            if (shape == null)
                return;

            switch (shape.Type)
            {
                // Single-radius codes take only CornerRadius1; CornerRadius2 is not read for them.
                case (int)ShapeType.Rectangle:
                case (int)ShapeType.Plaque:
                case (int)ShapeType.CalloutBoxRoundRect:
                    // Using as with the null check means a code paired with a different class
                    // changes nothing instead of throwing.
                    var item = shape as ShapeRectangle;
                    if (item != null)
                    {
                        item.RoundCornerRadius = cornerRadius.CornerRadius1;
                    }
                    break;
                case (int)ShapeType.DiagonalRoundRectangle:
                    var item2 = shape as ShapeDiagonalRoundRectangle;
                    if (item2 != null)
                    {
                        item2.RoundCornerRadius = cornerRadius.CornerRadius1;
                        item2.RoundCornerRadius2 = cornerRadius.CornerRadius2;
                    }
                    break;
                case (int)ShapeType.SameSideRoundRectangle:
                    var item3 = shape as ShapeSameSideRoundRectangle;
                    if (item3 != null)
                    {
                        item3.RoundCornerRadius = cornerRadius.CornerRadius1;
                        item3.RoundCornerRadius2 = cornerRadius.CornerRadius2;
                    }
                    break;
                case (int)ShapeType.DiagonalSnipRectangle:
                    var item4 = shape as ShapeDiagonalSnipRectangle;
                    if (item4 != null)
                    {
                        item4.RoundCornerRadius = cornerRadius.CornerRadius1;
                        item4.RoundCornerRadius2 = cornerRadius.CornerRadius2;
                    }
                    break;
                case (int)ShapeType.SameSideSnipRectangle:
                    var item5 = shape as ShapeSameSideSnipRectangle;
                    if (item5 != null)
                    {
                        item5.RoundCornerRadius = cornerRadius.CornerRadius1;
                        item5.RoundCornerRadius2 = cornerRadius.CornerRadius2;
                    }
                    break; 
            }
        }

        /// <summary>
        /// Sets the single curve control point of the oval-curve callout from the boxed PointF.
        /// </summary>
        public static void UpdateShapeWithBezierControlPoint(ShapeCalloutBoxOvalCurve shape, PointF data)
        {
            if (shape != null)
            {
                shape.BezierControlPoint = data;
            }
        }

        /// <summary>
        /// Handles both BezierCurve and CubicBezierCurve codes, each cast with as and checked, so a
        /// mismatched class or any other code does nothing.
        /// </summary>
        public static void UpdateShapeWithBezierControlPoints(IShape shape, List<PointF> data)
        {
            if (shape == null)
                return;
            
            switch (shape.Type)
            {
                case (int)ShapeType.BezierCurve:
                    var bezier = shape as ShapeBezierCurve;
                    if (bezier != null)
                    {
                        // The points are cloned before assignment so the shape does not receive
                        // the item's own list; the cubic branch does the same.
                        var newPts = UtilData.ClonePoints(data);
                        bezier.BezierControlPoints = newPts;
                    }
                    break;
                case (int)ShapeType.CubicBezierCurve:
                    var cubicBezier = shape as ShapeCubicBezierCurve;
                    if (cubicBezier != null)
                    {
                        var newPts = UtilData.ClonePoints(data);
                        cubicBezier.BezierControlPoints = newPts;
                    }
                    break;
            }
        }

        /// <summary>
        /// XStartPosition is written as given.
        /// </summary>
        public static void UpdateShapeWithXStartPosition(ShapeRegularPolygon shape, double xStartPosition)
        {
            if (shape != null)
            {
                shape.XStartPosition = xStartPosition;
            }
        }

        /// <summary>
        /// MinorRadius is written as given.
        /// </summary>
        public static void UpdateShapeWithMinorRadius(ShapeStarPolygon shape, double minorRadius)
        {
            if (shape != null)
            {
                shape.MinorRadius = minorRadius;
            }
        }

        /// <summary>
        /// Only the shape is null-checked, so data must be non-null. Reached from
        /// UpdateShapeWithData, it always is.
        /// </summary>
        public static void UpdateShapeWithArcAngle(ShapeArc shape, ArcAngleData data)
        {
            if (shape != null)
            {
                shape.StartAngle = data.StartAngle;
                shape.SweepAngle = data.SweepAngle;
            }
        }

        /// <summary>
        /// Writes StartingPoint, EndingPoint and MidPointDistance in that order; a null data object
        /// leaves the shape unchanged.
        /// </summary>
        public static void UpdateShapeWithArc2Data(ShapeArc2 shape, Arc2Data data)
        {
            if (shape != null && data != null)
            {
                shape.StartingPoint = data.StartingPoint;
                shape.EndingPoint = data.EndingPoint;
                shape.MidPointDistance = data.MidPointDistance;
            }
        }

        /// <summary>
        /// Only the shape is null-checked, and data goes unchanged to the shape's UpdateShapeData.
        /// </summary>
        public static void UpdateShapeWithBlockArcData(ShapeBlockArc shape, BlockArcData data)
        {
            if (shape != null)
            {
                shape.UpdateShapeData(data);
            }
        }

        /// <summary>
        /// Same pass-through as block arcs: data goes unchanged to the elbow line's
        /// UpdateShapeData.
        /// </summary>
        public static void UpdateShapeWithElbowLineData(ShapeElbowLine shape, ElbowLineData data)
        {
            if (shape != null)
            {
                shape.UpdateShapeData(data);
            }
        }

        /// <summary>
        /// BarThickness is written as given.
        /// </summary>
        public static void UpdateShapeWithScaleBarThickness(ShapeScaleBar shape, double thickness)
        {
            if (shape != null)
            {
                shape.BarThickness = thickness;
            }
        }

        /// <summary>
        /// The settings are copied into the shape's existing WavyLineSettings, then
        /// UpdateWavyLineResource runs so it reads the new values; swapping the two calls would
        /// have it read the old ones.
        /// </summary>
        public static void UpdateShapeWithWavyLineData(IShape shape, WavyLineSettings data)
        {
            if (shape != null)
            {
                shape.StyleSettings.EffectSettings.WavyLineSettings.CopyFrom(data);
                shape.UpdateWavyLineResource();
            }
        }

        /// <summary>
        /// Only the shape is null-checked; the item's JaggedRectData goes to SetData as is.
        /// </summary>
        public static void UpdateShapeWithJaggedRectData(ShapeJaggedRectangle shape, JaggedRectData data)
        {
            if (shape != null)
            {
                shape.SetData(data);
            }
        }

        /// <summary>
        /// Same order as the wavy line: copy into RoundCorners first, then UpdateRoundCornerPoints,
        /// so the points are built from the new settings.
        /// </summary>
        public static void UpdateShapeWithRoundCornersData(IShape shape, RoundCornersSettings data)
        {
            if (shape != null)
            {
                shape.StyleSettings.EffectSettings.RoundCorners.CopyFrom(data);
                shape.UpdateRoundCornerPoints();
            }
        }

        /// <summary>
        /// Maps the item's ArcHeight back to the shape's ArcHeightRatio, reversing GetStadiumData.
        /// </summary>
        public static void UpdateShapeWithStadiumData(ShapeStadium shape, StadiumData data)
        {
            if (shape != null && data != null)
            {
                shape.ArcHeightRatio = data.ArcHeight;
            }
        }
        #endregion

        #endregion

    }
}
