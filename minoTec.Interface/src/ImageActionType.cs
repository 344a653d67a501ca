/*
 * Enumerates the editing actions and shape tools an image editor can be set to, grouped by tool
 * kind. Values are implicit and consecutive from None at -1, so inserting or reordering members
 * shifts every later integer value.
 */
namespace minoTec.Interface

{
    public enum ImageActionType
    {
        /// <summary>
        /// Because None is -1, Select is 0, AddVertex 1, DelVertex 2 and so on, and any stored
        /// integer depends on this order.
        /// </summary>
        None = -1, Select, AddVertex, DelVertex, Zoom, Pan, Text,

        // graph and line drawings
        Line, LineWithArrow, Polyline, HorizontalElbowLine, VerticalElbowLine,
        Freehand, BezierCurve, SplineCurve, SplineCloseCurve, Pen,

        // enclosure shapes
        Polygon, SmoothPolygon, Cloud,  Cross, DiagonalStripe, Trapezoid, Parallelogram, LShape, TShape, 
        Ribbon, SemiRibbon, Rectangle,
        RoundRectangle, DiagonalRoundRectangle, SameSideRoundRectangle, DiagonalSnipRectangle,
        SameSideSnipRectangle, Plaque, JaggedRectangle, 
        Oval, Pie, Arc, Arc2, BlockArc, Chord, Stadium, SemiStadium, 

        // callout shapes
        CalloutRect, CalloutRoundRect, CalloutOval, CalloutRectLine, CalloutRectLine_NoBorder, 
        CalloutRectLine2, CalloutRectLine2_NoBorder, 
        CalloutRectLine1BarH, CalloutRectLine1BarV,
        CalloutOvalCurve, CalloutOvalLine, CalloutOvalLine2, 
        CalloutCloud,

        Image, LinearDimension, LeaderLine, AngularDimension,

        // arrows  main body are shapes
        BlockArrowRight, BlockArrowDown, BlockArrowLeft, BlockArrowUp, BlockArrowLeftRight,
        BlockArrowUpDown, BlockArrowL,
        FlatArrowRight,  FlatArrow2Right, PentagonArrow, ArrowCalloutRight, ArrowCalloutDown,
        ArrowCalloutLeft, ArrowCalloutUp, NotchedArrowRight, Chevron, ArrowHead, ArrowHead2,

        // symbols and icons
        Triangle, Diamond, Pentagon, Hexagon, Octagon, 
        Star8, Star10, Star12, Star24, Star32, Star48, Star64,
        Explosion1, Explosion2,
        /// <summary>
        /// Pixelation and blur tools come in rectangle, oval and polygon variants, while the
        /// highlighter tools have only rectangle and polygon variants.
        /// </summary>
        PixelationRect, PixelationOval, PixelationPolygon, 
        BlurRect, BlurOval, BlurPolygon,
        HighlighterRect, HighlighterPolygon,
        NumberStamp, LetterStamp,

        /// <summary>
        /// Extended comes last and takes the next integer after NumberStamp.
        /// </summary>
        Extended
    }
}
