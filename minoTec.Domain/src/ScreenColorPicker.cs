/*
 * Implements the colour picker screen operation. Each mouse move samples the pixel under the
 * pointer from the host bitmap and shows the colour with its coordinates in the colour panel. A
 * left click or Enter appends the current colour to a list. When input ends, ProcessAllDataInput
 * puts one hex string per picked colour on the clipboard and adds the colours to the recent
 * colours. The panel must be supplied through PickColorInfoPanel before mouse events arrive,
 * because UpdateInfoPanel uses it with no null check.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain {

    /// <summary>
    /// 吸取颜色的功能实现
    /// </summary>
    internal class ScreenColorPicker : ScreenOperator {

        /// <summary>
        /// 颜色选取信息显示面板
        /// </summary>
        protected UCPickColorPanel _pickColorPanel;

        /// <summary>
        /// 让外部使用，传入颜色选取信息显示面板
        /// </summary>
        public UCPickColorPanel PickColorInfoPanel {
            set {
                // The same panel is stored both as the typed colour panel and as the base class
                // info panel, and then the base class sets its pixel size.
                this._pickColorPanel = value;
                this._infoPanel = value;
                SetPixelSizeForPanel();
            }
        }

        /// <summary>
        /// 选择好了的颜色列表
        /// </summary>
        protected List<Color> _selectedColors;

        /// <summary>
        /// 要选取的颜色
        /// </summary>
        protected Color _currentColor = Color.Black;


        #region 构造函数 初始化化

        /// <summary>
        /// 构造函数
        /// </summary>
        public ScreenColorPicker(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings operationSettings)
            : base(knowAboutMsgBoxController, operationSettings) {
            this._selectedColors = new List<Color>();
            // Selects the colour picker cursor for the base class to use.
            this._cursorType = CursorType.CursorIDColorPicker;
        }
        #endregion

        #region 实现接口

        /// <summary>
        /// 用户执行截图功能后，检查“了解您要截图的内容”等帮助对话框是否需要显示。
        /// </summary>
        public override void ShowKnowAboutDialogIfNecessary() {
            _knowAboutMsgBoxController.ShowMsgBoxIfNecessary("MsgBox_ScreenColorPicker");
        }

        /// <summary>
        /// 根据最新的鼠标坐标，更新数据。
        /// </summary>
        public override void UpdateDataWithMousePosition(int x, int y) {
            // Coordinates outside the host window are ignored, so the last position and colour are
            // kept and GetPixel only receives in-window points.
            if (x >= 0 && x < base.Host.WindowWidth && y >= 0 && y < base.Host.WindowHeight) {
                this._xMouse = x;
                this._yMouse = y;
                this._currentColor = base.Host.BitmapProvider.GetPixel(x, y);
            }
        }

        /// <summary>
        /// 根据最新数据，刷新数据面板
        /// </summary>
        public override void UpdateInfoPanel() {
            this._pickColorPanel.SetData(this._currentColor, this._xMouse, this._yMouse);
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
        }

        /// <summary>
        /// 用户点击鼠标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnMouseClicked(object sender, MouseEventArgs e) {
            base.OnMouseClicked(sender, e);
            // Only the left button records a colour, and the pixel is sampled again at the exact
            // click point first.
            if (e.Button == MouseButtons.Left) {
                UpdateDataWithMousePosition(e.X, e.Y);
                ProcessColorPicking();
            }
        }

        /// <summary>
        /// 用户按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnKeyDowned(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Enter records the colour from the last mouse update without sampling again.
                ProcessColorPicking();
            }
        }

        /// <summary>
        /// 所有数据处理过程。
        /// 目前情况下是直接保存数据到剪贴板。
        /// </summary>
        public override void ProcessAllDataInput() {
            // Clipboard copy comes first, then the recent colours are updated.
            CopyDataToClipboard();
            AddToSystemRecentColors();
        }
        #endregion

        /// <summary>
        /// 把吸取的颜色，以 #FF00FF这样的字符串格式拷贝到剪贴板。
        /// </summary>
        private void CopyDataToClipboard() {
            // If nothing was picked, the clipboard is left untouched.
            if (this._selectedColors == null || this._selectedColors.Count <= 0) {
                //用户根本没有点击鼠标。
                return;
            }

            //拷贝到剪贴板
            StringBuilder sb = new StringBuilder();
            // Colours are written in the order they were picked, and duplicates are kept. Picking
            // the same pixel twice gives two identical lines.
            foreach (Color item in this._selectedColors) {
                string s = UtilGeneralConversion.ColorToHexString(item);
                sb.AppendLine(s);
            }
            UtilClipBoard.CopyTextToClipboard(sb.ToString());
        }

        /// <summary>
        /// 把吸取的颜色，添加到“系统最近使用的颜色”中。
        /// </summary>
        private void AddToSystemRecentColors() {
            SystemEnv.GetInstance().AddColors(this._selectedColors);
        }

        /// <summary>
        /// 点击鼠标或按回车。
        /// 会将颜色记录下来。
        /// </summary>
        private void ProcessColorPicking() {
            // Color is a value type, so later moves that change _currentColor do not alter colours
            // already in the list.
            this._selectedColors.Add(this._currentColor);
            UpdateInfoPanel();
        }
    }
}
