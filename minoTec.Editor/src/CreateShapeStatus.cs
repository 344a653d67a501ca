namespace minoTec.Editor {

  /// <summary>
  /// 创建角度标注的步骤
  /// </summary>
  internal enum CreateAngularDimensionStatus {
    Unknown = -1,
    /// <summary>
    /// An angle dimension is placed centre first, then its two arm points.
    /// </summary>
    WillCreateCenterPoint = 0,
    WillCreateStartPoint = 1,
    WillCreateEndPoint = 2,
    Done = 3,
  }

  /// <summary>
  /// 创建圆弧的步骤
  /// </summary>
  internal enum CreateArc2Status {
    Unknown = -1,
    WillCreateStartPoint = 0,
    WillCreateEndPoint = 1,
    /// <summary>
    /// The arc's midpoint is placed after both ends.
    /// </summary>
    WillCreateMidPoint = 2,
    Done = 3,
  }

  /// <summary>
  /// 创建贝塞尔曲线的步骤
  /// </summary>
  internal enum CreateBezierProgress {
    /// <summary>
    /// Unlike the other step enums there is no -1 value; Idle is the starting step.
    /// </summary>
    Idle = 0,
    StartPoint = 1,
    EndPoint = 2,
    ConrolPoint = 3,
  }

  // CreateLeaderLineStatus (the leader line steps) is declared in LeaderLineCreator.cs.
}
