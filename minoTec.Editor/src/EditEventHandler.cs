/*
 * Declares the delegate signatures for edit requests and two interfaces that carry traffic in
 * opposite directions. IEditEventHandler receives forwarded mouse, wheel and key input and paints
 * through Draw. IEditEventBroker is the outgoing side: its methods report created shapes, content
 * and selection changes, cancellations and warnings to whoever owns the business logic. A
 * maintainer adding a notification extends the broker, and every implementer of it then has to
 * supply the new member.
 */
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using System.Collections.Generic;

namespace minoTec.Editor {
  #region Delegates
  /// <summary>
  /// Every delegate takes (object sender, args), so each can back a standard .NET event and its
  /// subscribers read the request details from the typed args.
  /// </summary>
  public delegate void AskToAddVertexEventHandler(object sender, AddVertexEventArgs e);
  public delegate void AskToChangeFontSizeEventHandler(object sender, ChangeFontSizeArgs e);
  public delegate void AskToCopyImageRegionHandler(object sender, CopyImageRegionEventArgs e);
  public delegate void AskToDeleteShapeEventHandler(object sender, ShapeEventArgs e);
  public delegate void AskToDeleteVertexEventHandler(object sender, DeleteVertexEventArgs e);
  public delegate void AskToDuplicateShapeEventHandler(object sender, DuplicateShapeEventArgs e);
  public delegate void AskToFillShapeWithCurrentImage(object sender, FillShapeWithCurrentImageArgs e);
  public delegate void AskToModifyShapeEventHandler(object sender, ModifyShapeEventArgs e);
  public delegate void AskToModifyShapePropertyEventHandler(object sender, ShapeEventArgs e);
  public delegate void AskToMoveShapeEventHandler(object sender, MoveShapeEventArgs e);
  public delegate void AskToMoveShapeMainBodyEventHandler(object sender, MoveShapeMainBodyEventArgs e);
  public delegate void AskToPanFillImageEventHandler(object sender, AskToPanFillImageEventArgs e);
  public delegate void AskToResizeShapeEventHandler(object sender, ResizeShapeEventArgs e);
  public delegate void AskToRotateShapeEventHandler(object sender, RotateShapeEventArgs e);
  public delegate void AskToSplitShapeEventHandler(object sender, SplitShapeArgs e);
  public delegate void AskToZoomFillImageEventHandler(object sender, AskToZoomFillImageEventArgs e);
  #endregion

  public interface IEditEventHandler {
    void OnMouseDown(object sender, MouseEventArgs e);
    void OnMouseMove(object sender, MouseEventArgs e);
    void OnMouseUp(object sender, MouseEventArgs e);
    void OnMouseDoubleClick(object sender, MouseEventArgs e);
    /// <summary>
    /// The wheel handler takes ExtendedMouseEventArgs, not the MouseEventArgs the other mouse
    /// members take, so a caller must build that type before forwarding a wheel event.
    /// </summary>
    void OnMouseWheel(object sender, ExtendedMouseEventArgs e);
    void OnKeyDown(object sender, KeyEventArgs e);
    void OnKeyUp(object sender, KeyEventArgs e);
    void Draw(Graphics g);
  }

  /// <summary>
  /// DorlaniaDrawingController 用于通知EditorController发生了什么事情
  /// 比如删除某个图元，结束创建图元
  /// 需要EditorController处理相关的业务逻辑
  /// </summary>
  public interface IEditEventBroker {
    /// <summary>
    /// options defaults to null, so callers that have no creation options can leave it out.
    /// </summary>
    void FireEventAfterCreateGraphic(IShape shape, CreateShapeOptions options = null); //新图元创建后
    void FireEventContentChanged(); //更改了Document的某些值时
    void FireEventAfterSelectedShapesChanged(List<IShape> shapes);
    void FireEventAskToModifyShapeProperty(IShape shape);
    void FireEventAfterCancelCreateShape(); //退出创建状态
    void FireEventAskToCancelCopyImageRegion(); //退出复制Image区域状态
    void FireEventAskToCopyImageRegion(RectangleF region); //询问是否要复制Image区域
    /// <summary>
    /// ShowWarning and AskToApplyFormatPainter lack the FireEvent prefix but go through the same
    /// broker; an implementer must provide all ten members.
    /// </summary>
    void FireEventAskToExitFormatPainterSession();
    void ShowWarning(string msg);
    void AskToApplyFormatPainter(List<IShape> shapes);
  }
}
