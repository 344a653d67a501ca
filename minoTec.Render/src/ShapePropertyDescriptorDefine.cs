#region Using Directives


#endregion Using Directives

namespace minoTec.Render
{
  /// <summary>
  /// Type of shape property
  /// </summary>
  public enum ShapePropertyType
  {
    ArrowHead,
    ArrowHead2,
    BlockArrow,
    Block,
    FlatArrow,
    ArrowCallout,
    Trapezoid,
    Parallelogram,
    LShape,
    TShape,
    Ribbon,
    TipPoint,
    TipMidPoint,
    TipBasePosition,
    TipBaseSize,
    ConeAngleForTipBase,
    BoxBasePoint,
    BarBasePoint,
    BasePointAngle,
    Points,
    LinearDimension,
    AngularDimension,
    LeaderLine,
    CornerRadius,
    BezierControlPoint,
    BezierControlPoints,
    XStartPosition,
    MinorRadius,
    ArcAngle,
    Arc2Data,
    BlockArcData,
    ElbowLineData,
    ScaleBarThickness,
    WavyLineData,
    JaggedRectData,
    RoundCornersData,
    StadiumData,
  }

  /// <summary>
  /// It is intended to be used with the CornerRadius property of RoundCornersData shape .
  /// Indicates which corner to set the radius for .
  /// </summary>
  public enum CornerPosition
  {
    LeftTop,
    RightTop,
    RightBottom,
    LeftBottom
  }

  /// <summary>
  /// Tells whether a touch point joins the previous point or the next one.
  /// </summary>
  internal enum TouchPointConnectType
  {
    ConnectPrevious,
    ConnectNext,
  }
}
