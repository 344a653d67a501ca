/*
 * Measures horizontal and vertical pixel distances between pairs of points on the screen image.
 * The first click or Enter fixes a start point. Mouse moves then keep the current distance from
 * that point to the pointer up to date, and the overlay draws a crosshair plus a rectangle and
 * circles marking both ends. The second click or Enter stores a copy of the distance in a list and
 * clears both flags, so the next click starts a new pair. ProcessAllDataInput copies every stored
 * pair to the clipboard as tab-separated lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;

namespace minoTec.Domain {

    /// <summary>
    /// 测距量的功能实现
    /// </summary>
    internal class ScreenDistanceMeasurer : ScreenOperator {
        #region 成员变量

        /// <summary>
        /// 第一个控制点的X坐标。
        /// </summary>
        private int _xStart;

        /// <summary>
        /// 第一个控制点的Y坐标。
        /// </summary>
        private int _yStart;

        /// <summary>
        /// 是否第一个点设置了。
        /// </summary>
        private bool _isFirstPointSet = false;

        /// <summary>
        /// 是否第二个点设置了。
        /// </summary>
        private bool _isSecondPointSet = false;

        /// <summary>
        /// 当前测量的水平、垂直距离
        /// </summary>
        private HVDistance _currentDistance;

        /// <summary>
        /// 记录已测量的距离
        /// </summary>
        private List<HVDistance> _listDistance;

        /// <summary>
        /// 显示水平、垂直距离的部件
        /// </summary>
        private UCMeasureDistancePanel _measureDistancePanel;

        #endregion

        /// <summary>
        /// 让外部传入 测距量 控件。
        /// </summary>
        public UCMeasureDistancePanel MeasureDistancePanel {
            // The panel is kept both as the typed measuring panel and as the base class info
            // panel. It must be set before mouse events, because UpdateInfoPanel uses it with no
            // null check.
            set {
                this._measureDistancePanel = value;
                this._infoPanel = value;
                SetPixelSizeForPanel();
            }
        }

        /// <summary>
        /// 十字交叉线线
        /// </summary>
        private Color _crCrossLine = Constants.DefaultCrossLineColor;

        /// <summary>
        /// 用于突出显示的框等，不透明的颜色。
        /// </summary>
        private Color _crHighLight = Constants.DefaultCreationLineColor;

        /// <summary>
        /// 控制点的圆圈半径。
        /// </summary>
        private int _controlPointCircleSize = 5;

        #region 构造函数 初始化化

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenDistanceMeasurer(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings operationSettings)
            : base(knowAboutMsgBoxController, operationSettings) {

            this._cursorType = CursorType.CursorIDCross;
            this._currentDistance = new HVDistance();
            this._listDistance = new List<HVDistance>();
        }

        #endregion

        #region 实现接口

        /// <summary>
        /// 用户执行截图功能后，检查“了解您要截图的内容”等帮助对话框是否需要显示。
        /// </summary>
        public override void ShowKnowAboutDialogIfNecessary() {
            _knowAboutMsgBoxController.ShowMsgBoxIfNecessary("MsgBox_ScreenDistanceMeasurer");
        }

        /// <summary>
        /// 根据最新的鼠标坐标，更新数据。
        /// </summary>
        public override void UpdateDataWithMousePosition(int x, int y) {
            // Out-of-window coordinates keep the last position, but the distance is still
            // recomputed from that position.
            if (x >= 0 && x < base.Host.WindowWidth && y >= 0 && y < base.Host.WindowHeight) {
                this._xMouse = x;
                this._yMouse = y;
            }
            UpdateCurrentDistance();
        }

        /// <summary>
        /// 根据最新数据，刷新数据面板
        /// </summary>
        public override void UpdateInfoPanel() {
            this._measureDistancePanel.SetMousePosition(this._xMouse, this._yMouse);
            this._measureDistancePanel.SetData(this._currentDistance.HorizontalDistance, this._currentDistance.VerticalDistance);
        }

        /// <summary>
        /// 用户移动鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnMouseMoved(object sender, MouseEventArgs e) {
            base.OnMouseMoved(sender, e);
            UpdateDataWithMousePosition(e.X, e.Y);
            UpdateInfoPanel();
            // The image is redrawn on every move so the crosshair and rectangle follow the
            // pointer.
            base.Host.RedrawImage();
        }

        /// <summary>
        /// 用户点击鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnMouseClicked(object sender, MouseEventArgs e) {
            base.OnMouseClicked(sender, e);
            if (e.Button == MouseButtons.Left) {
                // The position is refreshed from the click point before the control point is set,
                // so the click location becomes the start or end.
                UpdateDataWithMousePosition(e.X, e.Y);
                ProcessControlPoint();
            }
        }

        /// <summary>
        /// 用户按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnKeyDowned(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter sets a control point at the last known mouse position.
                ProcessControlPoint();
            }
        }

        /// <summary>
        /// 绘制图像上的小部件
        /// </summary>
        /// <param name="g">绘图对象</param>
        public override void DrawOverlay(Graphics g) {
            int imgHeight = base.Host.WindowHeight;
            int imgWidth = base.Host.WindowWidth;

            //画十字线
            UtilDrawing.DrawLine(g, new Point(0, this._yMouse), new PointF(imgWidth, this._yMouse), this._crCrossLine, 1f);
            UtilDrawing.DrawLine(g, new Point(this._xMouse, 0), new PointF(this._xMouse, imgHeight), this._crCrossLine, 1f);

            //当前选择的区域
            if (this._isFirstPointSet) {
                Rectangle rcCurrent = this.ConstructDistanceRectangle();
                UtilDrawing.DrawRectangleFrame(g, rcCurrent, this._crHighLight, 1f);
                UtilDrawing.DrawCircle(g, this._crHighLight, 1f, new Point(this._xStart, this._yStart), this._controlPointCircleSize);
                UtilDrawing.DrawCircle(g, this._crHighLight, 1f, new Point(this._xMouse, this._yMouse), this._controlPointCircleSize);
            }
        }

        /// <summary>
        /// 所有数据处理过程。
        /// 目前情况下是直接保存数据到剪贴板。
        /// </summary>
        public override void ProcessAllDataInput() {
            CopyDataToClipboard();
        }
        #endregion

        /// <summary>
        /// 把记录下来的水平、垂直距离，以制表符分隔、每行一条的格式拷贝到剪贴板。
        /// </summary>
        private void CopyDataToClipboard() {
            if (this._listDistance == null || this._listDistance.Count <= 0) {
                //用户根本没有点击鼠标。
                return;
            }

            //拷贝到剪贴板
            StringBuilder sb = new StringBuilder();
            foreach (HVDistance item in this._listDistance) {
                // Each pair becomes one line, for example "120", a tab, then "35".
                string s = string.Format("{0}\t{1}", item.HorizontalDistance, item.VerticalDistance);
                sb.AppendLine(s);
            }
            UtilClipBoard.CopyTextToClipboard(sb.ToString());
        }

        /// <summary>
        /// 点击鼠标或按回车。
        /// 会将设置控制点，以及后续的过程。
        /// </summary>
        private void ProcessControlPoint() {
            // SetControlPoint runs first, so on the second point the flag is already set when the
            // distance is stored. For Enter, which gets no mouse update, the recomputation below
            // is what brings the distance up to date.
            SetControlPoint();
            UpdateInfoPanel();
            if (this._isSecondPointSet) {
                UpdateCurrentDistance();
                // _currentDistance is changed on every move, so a clone is stored. Adding the same
                // object would make every list entry show the latest distance.
                this._listDistance.Add(this._currentDistance.Clone() as HVDistance);

                // Both flags are cleared so the next point starts a new measurement.
                this._isFirstPointSet = false;
                this._isSecondPointSet = false;
            }
        }

        /// <summary>
        /// 根据情况，设置两个控制点
        /// </summary>
        private void SetControlPoint() {
            // The second point is not stored separately. It is the current mouse position at the
            // time of the call.
            if (this._isFirstPointSet) {
                this._isSecondPointSet = true;
            } else {
                this._xStart = this._xMouse;
                this._yStart = this._yMouse;
                this._isFirstPointSet = true;
            }
        }

        /// <summary>
        /// Orders the corners so width and height are never negative. For example, start (50,80)
        /// and mouse (20,100) give left 20, right 50, top 80 and bottom 100, which is the rectangle
        /// (20, 80, 30, 20).
        /// </summary>
        private Rectangle ConstructDistanceRectangle() {
            int left, right;
            if (this._xMouse > this._xStart) {
                left = this._xStart;
                right = this._xMouse;
            } else {
                left = this._xMouse;
                right = this._xStart;
            }

            int top, bottom;
            if (this._yMouse > this._yStart) {
                top = this._yStart;
                bottom = this._yMouse;
            } else {
                top = this._yMouse;
                bottom = this._yStart;
            }

            Rectangle ret = new Rectangle(left, top, right - left, bottom - top);

            return ret;
        }

        /// <summary>
        /// 计算当前的水平、垂直距离，后续的处理、绘图等操作需要使用这些信息。
        /// </summary>
        private void UpdateCurrentDistance() {
            int hDis = 0;
            int vDis = 0;

            // The distances are absolute differences. With start (50,80) and mouse (20,100), the
            // horizontal distance is 30 and the vertical is 20, which matches the rectangle drawn
            // by ConstructDistanceRectangle.
            if (this._isFirstPointSet) {
                hDis = this._xStart - this._xMouse;
                if (hDis < 0) {
                    hDis = -hDis;
                }
                vDis = this._yStart - this._yMouse;
                if (vDis < 0) {
                    vDis = -vDis;
                }

                this._currentDistance.HorizontalDistance = hDis;
                this._currentDistance.VerticalDistance = vDis;
            } else {
                this._currentDistance.HorizontalDistance = 0;
                this._currentDistance.VerticalDistance = 0;
            }
        }
    }
}
