namespace minoTec.Editor {

  /// <summary>
  /// 剪贴板的数据类型. 之前是用tab作为分隔符来判断，但是有bug： 如果复制的是非Shape的数据，文字本身有\t的话就会判断成Shape
  /// 所以改用自定义的枚举类型来判断
  /// </summary>
  public enum ClipboardDataType {
    /// <summary>
    /// Unknown lies outside the zero-based values of real data kinds.
    /// </summary>
    Unknown = -1,
    PlainText = 0,//纯文本字符串
    Image = 1,//图片
    Shape = 2,//Shape类型, 比如LableShape, VectorShape, BitmapShape等等
    Shapes = 3,
    ShapesData = 4,
  }
}
