namespace minoTec.Editor {
  /// <summary>
  /// DragOperation (鼠标拖动操作的类型）- 移动整体还是控制点
  /// </summary>
  public enum DragOperation {
    /// <summary>
    /// None is -1, so no drag stays distinct from moving the whole shape at 0.
    /// </summary>
    None = -1,//初始值
    MoveWhole = 0,        //移动图元
    MoveControlPoint = 1, //移动控制点
  }

  /// <summary>
  /// 编辑鼠标样式
  /// </summary>
  internal enum EditCursorType {
    /// <summary>
    /// Default is 0, so an unset field gives the default cursor.
    /// </summary>
    Default = 0,     //默认样式
    Cross,           //十字
    SizeAll,         //移动
    SizeNS,          //南北拉伸
    SizeWE,          //东西拉伸
    SizeNWSE,        //西北-东南拉伸
    SizeNESW,        //东北-西南拉伸
    SelectPoint,     //选择一个点
    Rotate,          //旋转
    InputText,       //输入文本
    Delete,          //删除
    AddVertex,       //增加多边形顶点
    Painter,         //格式刷
  }
}
