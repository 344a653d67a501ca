/*
 * Describes a shape creator that a host drives by forwarding mouse and key events, reading IsDone
 * and Shape for the result and calling DrawObject to paint the shape in progress; Cancel and
 * ReleaseResource end creation from outside.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Editor {
  /// <summary>
  /// 新图元创建器接口
  /// </summary>
  public interface IShapeCreator {
    /// <summary>
    /// PicBox is write-only, so a host cannot query a creator for the box it was given.
    /// </summary>
    IPicBox PicBox { set; }
    bool IsEditing { get; set; }
    bool IsDone { get; }
    IShape Shape { get; }
    /// <summary>
    /// 在创建过程中可以（改变状态，创建临时形状）
    /// 明确说明在创建的过程中可以删除描绘对象
    /// </summary>
    bool CanDeleteObjectsDuringCreation { get; set; }

    void Refresh();
    void DrawObject(Graphics g);
    void ReleaseResource(); //释放占用的资源，用于取消创建状态的时候

    void Cancel(); //从外部结束创建
    void OnMouseMove(object sender, MouseEventArgs e);
    void OnMouseDown(object sender, MouseEventArgs e);
    void OnMouseUp(object sender, MouseEventArgs e);
    void OnMouseDoubleClick(object sender, MouseEventArgs e);
    void OnKeyDown(object sender, KeyEventArgs e);
    void OnKeyUp(object sender, KeyEventArgs e);
  }
}
