namespace minoTec.Interface
{
    /// <summary>
    /// Unknown is -1, so Vertex is 0 and each later member's value is its position after that.
    /// Inserting or reordering members shifts every later value wherever these are kept as
    /// integers.
    /// </summary>
    public enum ControlPointType
    {
        Unknown = -1,
        Vertex,         // usually, used to change the startpoint and endpoint of a line
        Rotation,       // usually, used to rotate a shape
        FrameLeftTop, // these two points construct a bounding rectangle; used to zoom a shape
        FrameTop,
        FrameRightTop,
        FrameRight,
        FrameRightBottom,
        FrameBottom,
        FrameLeftBottom,
        FrameLeft,
        CalloutTip,     // used to change the tip position of a line
        CalloutTipBaseCenter,   // control point 1 for CalloutTip
        CalloutTipBaseWidth,     // control point 2 for CalloutTip
        CalloutMid,     // used to change the middle point position of a line
        CalloutConeAngle,   // used to change the angle of the cone
        StartPoint,     // used to change the start point of a line
        MidPoint,       // used to change the middle point of a line
        EndPoint,       // used to change the end point of a line
        WitnessLinePoint,   // used to change the witness line ending point of linear dimension shape
        ArrowShoulder,  // for blob dimension, uesd to change the shoulder point of arrow
        ArrowShoulder2,
        ArrowBase,    // or block arrow base
        ArrowWidth,   // used to change the width of a block arrow's barb
        ArrowPosition,   // used to change the position of a block arrow (mutual move base & barb)
        BlockInternalPoint,  // used to change a block shape internal point
        TrapezoidBasePoint,  // used to change a trapezoid shape base point
        ParallelogramBasePoint,  // used to change a parallelogram shape base point
        LShapeThicknessPoint,   // used to change the thickness of "L" shape
        TShapeThicknessPoint, // used to change the thickness of "T" shape
        TShapeBasePoint,  // used to change the base point of "T" shape
        RibbonTipPoint,   // used to change the tip point of a "ribbon" shape
        RoundCorner,    // used to change the round corner control point
        RoundCorner2,
        BezierControlPoint, // used for bezier control point
        XStartPosition,     // used to change the X start position of the coordinate shape
        MinorRadius,        // used to change the minor radius of an oval shape
        ArcStart,           // these 3 control points are used to adjust an arc's parameters
        ArcEnd,
        ArcMid,
        InnerArc,           // for "InnerArc" shape
        ElbowLineMidPoint,  // changeable mid-point of an elbow line
        ScaleBarThickness,  // changeable proerty for a scalebar
        AngularDimensionArcSize,  // changeable radius for angular dimension
        AngularDimensionArcOrigin, // changeable orgin for angular dimension
        WaveOffsetAtStart,  // changeable start point/offset for wave shape
        WaveOffsetAtEnd,    // changeable end point/offset for wave shape
        WaveHeight,         // changeable wave height for a wave shape
        IrregularHeight,    // changeable height for irregular height shape
        ArcHeight,          // changeable height for an arc shape
    }

    public enum LineStippleType
    {
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        Custom,
    }

    public enum BasicLineType
    {
        Basic,
        Track,      // track with fixed ends
        Marker      // marker with fixed ends
    }

    public enum LineEndPointStyle
    {
        NoLineEnd,
        FlatLine,
        SolidCircle
    }

    /// <summary>
    /// None is -1, so SolidArrow is 0 and default(ArrowHeadType) is SolidArrow, not None.
    /// </summary>
    public enum ArrowHeadType
    {
        None = -1,        // none is for elboww line
        SolidArrow,
        OpenArrow,
        Circle,
    }

    public enum ShapeUsageType
    {
        Common,         // for all common shapes
        LeaderLine,     // for leader line
        ElbowLine,
        AllCategory,     // for all kind of shapes, mainly used for cmd line extractor
    }

    /// <summary>
    /// None is 0, so an unset FillType means no fill.
    /// </summary>
    public enum FillType
    {
        None,
        Color,
        Image,
        Gradient,
        CurrentImage,
    }

    public enum GradientType
    {
        Linear,
        Radial,
        Rectangular,
    }

    /// <summary>
    /// Members are consecutive values, not bit flags. Only the listed BoldAndItalic combination can
    /// be expressed; members cannot be OR-ed together.
    /// </summary>
    public enum TextStyle
    {
        Regular,
        Italic,
        Bold,
        Underline,
        Strikeout,
        BoldAndItalic,
    }

    public enum OuterLineDirection
    {
        Top,
        Bottom,
        Left,
        Right,
        LeftTop,
        RightTop,
        RightBottom,
        LeftBottom,
    }

    /// <summary>
    /// None is -1, so default(AssociatedShapeType) is Oval; code that means "no shape" must set
    /// None explicitly.
    /// </summary>
    public enum AssociatedShapeType
    {
        None = -1,
        Oval,
        Rectangle,
        RoundedRectangle,
        Diamond,
        Hexagon,
        Octagon,
    }

    public enum AutoFileNameType
    {
        AutoNumber,
        TimeStamp,
    }

    public enum ImageIOEventFlag
    {
        RunningOK,
        RunningOutOfMemory,
        RunningFail,
    }

    public enum UndoOperation
    {
        NoAction,
        Undo,
        Redo,
    }

    public enum GridOverlayAlignType
    {
        LeftTop,
        RightTop,
        RightBottom,
        LeftBottom,
        Center,
        CenterOnCrossing,
    }

    public enum GridOverlayZOrder
    {
        OverShapes,
        UnderneathShapes,
    }

    public enum DisplayUnit
    {
        Pixel,
        Millimeter,
        Centimeter,
        Meter,
        Inch,
        Foot,
        Yard,
        Point,
        Pica,
    }

    public enum ColorPaletteType
    {
        Basic,
        Predefined,
        Custom,
    }

    public enum GraphicsQuality
    {
        Low,
        High,
    }

    /// <summary>
    /// default(BulletType) is Symbol, because None is -1.
    /// </summary>
    public enum BulletType
    {
        None = -1,
        Symbol,
        Image,
    }

    public enum ZoomDetail
    {
        Coarse,
        Fine,
    }

    /// <summary>
    /// Unknown is 0, so an unset parameter type reads as Unknown.
    /// </summary>
    public enum CommandLineParameterType
    {
        Unknown,
        Help,
        MaximizeWindow,
        WindowPosition,
        WindowSize,
        SplashScreen,
        Open,
        DataFile,
        ZoomTo,
    }

    public enum AlignType 
    {
        Center,
        LeftTop,
    }

    /// <summary>
    /// Unknown is -1, so default(DragSource) is ImageFile. Code starting a drag must assign Unknown
    /// explicitly.
    /// </summary>
    public enum DragSource
    {
        Unknown = -1, // when starting, it is unknown

        ImageFile,
        UrlImage,
        Text,
    }

    public enum AppCommand
    { 
        OpenImageFile,
        ZoomImageTo,
    }

    /// <summary>
    /// default(GroupRenderingType) is Yes, not Unknown, because Unknown is -1.
    /// </summary>
    public enum GroupRenderingType
    {
        Unknown = -1,
        Yes,
        No
    }

    /// <summary>
    /// Unknown is 0, so an unset hotkey type reads as Unknown.
    /// </summary>
    public enum GlobalHotkeyType
    {
        Unknown,
        ScreenCaptureEntireScreen,
        ScreenCaptureRegion,
        ScreenCaptureFixedRegion,
        ScreenCaptureWindow,
        ScreenCaptureClipboard,
        ScreenCaptureDelayed,
        ScreenCaptureRepeatLast,
    }

    /// <summary>
    /// default(ButtonCategoryType) is Select, because Unknown is -1.
    /// </summary>
    public enum ButtonCategoryType
    {
        Unknown = -1,
        Select,
        Vertex,
        Zoom,
        Pan,
        Text,
        Line,
        Stamps,
        Polygon,
        Rectangle,
        Oval,
        CalloutBox,
        Dimension,
        Image,
        BlockArrow,
        RegularPolygon,
        FilterTool,
        Extended,
    }

    /// <summary>
    /// Only the first two values are pinned. The rest follow on from 2, e.g. CursorIDPan is 2 and
    /// CursorIDColorPickerCross is 14.
    /// </summary>
    public enum CursorType
    {
        CursorIDDefault = 0,
        CursorIDCross = 1,
        CursorIDPan,        // click & drag
        CursorIDPanning,     // click & drag; panning
        CursorIDSizeAll,
        CursorIDSizeNS,
        CursorIDSizeWE,
        CursorIDSizeNWSE,
        CursorIDSizeNESW,
        CursorIDZoom,
        CursorIDZoomIn,
        CursorIDZoomOut,
        CursorIDEmpty,      // a transparent cursor
        CursorIDColorPicker,
        CursorIDColorPickerCross,
    }

    /// <summary>
    /// None is 0, so an unset anchor is None.
    /// </summary>
    public enum AnchorPosition
    {
        None,
        Center,
        LeftTop,
        Top,
        RightTop,
        Right,
        RightBottom,
        Bottom,
        LeftBottom,
        Left,
    }

    public enum ArrowDirection
    {
        Right,
        Down,
        Left,
        Up,
        LeftRight,
        UpDown,
    }

    public enum BoxSide
    {
        Left,
        Top,
        Right,
        Bottom,
    }

    public enum ButtonStatus
    {
        Normal,
        On,
        Pressed,
    }

    /// <summary>
    /// default(CentralizeOption) is Horizontal, not None.
    /// </summary>
    public enum CentralizeOption
    {
        None = -1,
        Horizontal,
        Vertical,
    }

    public enum EdgeExtensionMethod
    {
        Reflection,
        FixedValue,
    }

    /// <summary>
    /// default(EightWayDirection) is Left, because None is -1.
    /// </summary>
    public enum EightWayDirection
    {
        None = -1,
        Left,
        LeftTop,
        Top,
        RightTop,
        Right,
        RightBottom,
        Bottom,
        LeftBottom,
    }

    public enum ElbowLineType
    {
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// default(EqualSpaceOption) is HorizontalEqual, not None.
    /// </summary>
    public enum EqualSpaceOption
    {
        None = -1,
        HorizontalEqual,
        VerticalEqual,
    }

    /// <summary>
    /// Values 1 to 8 follow the EXIF orientation tag, so a tag value can be cast directly. Unknown
    /// is -1 and no member is 0, so default(ExifImageOrientation) is an unnamed 0.
    /// </summary>
    public enum ExifImageOrientation
    {
        Unknown = -1,
        Horizontal = 1,
        HorizontalFlip = 2,
        RotateLeft180 = 3,
        VerticalFlip = 4,
        VerticalFlipRotateRight90 = 5,
        RotateRight90 = 6,
        HorizontalFlipRotateRight90 = 7,
        RotateLeft90 = 8,
    }

    /// <summary>
    /// No member has value 0, so default(ExplosionShapeType) is an unnamed value.
    /// </summary>
    public enum ExplosionShapeType
    {
        Type1 = 1,
        Type2 = 2,
    }

    public enum ExtendedToolboxItemType
    {
        Image,
        Shape,
    }

    public enum FlipOperation
    {
        NoFlip,
        HorizontalFlip,
        VerticalFlip,
    }

    /// <summary>
    /// FlipXY is 3, the same number as FlipX | FlipY (1 | 2), but each result is its own member.
    /// </summary>
    public enum FlipResult
    {
        None,
        FlipX,
        FlipY,
        FlipXY,
    }

    public enum FourWayDirection
    {
        Up,
        Down,
        Left,
        Right,
    }
}
