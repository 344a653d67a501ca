namespace minoTec.Editor {
  /// <summary>
  /// 编辑状态
  /// </summary>
  public enum EditStatus {
    /// <summary>
    /// 非激活状态：不允许编辑
    /// </summary>
    Inactive = 0,
    /// <summary>
    /// 激活状态
    /// </summary>
    Active,
    /// <summary>
    /// 已经修改了某个图元的状态
    /// </summary>
    Editing,
    /// <summary>
    /// 编辑图元顶点状态
    /// </summary>
    EditVertex,
    /// <summary>
    /// 从激活状态变为选择框选状态
    /// </summary>
    ActiveToDragRegion,
  }

}
