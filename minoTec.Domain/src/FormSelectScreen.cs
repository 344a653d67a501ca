/*
 * Dialog in which the user chooses which screens to capture. On Load it captures a thumbnail of
 * every screen, ordered left to right, and shows them as columns of a single grid row. The screens
 * whose indices appear in the incoming ScreenCaptureOperation are marked as selected, or all of
 * them when it lists none. Clicking inside a thumbnail toggles its selection. Each change then
 * rebuilds _data.Screens, refreshes the size label and enables OK only while at least one screen
 * is selected. SetData copies parameters in and GetData copies the result out. Cell painting
 * records where each thumbnail was drawn, and that area is what the hover and click handlers
 * hit-test.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// 选择区域的对话框
    /// </summary>
    internal class FormSelectScreen : Form
    {
        /// <summary>
        /// Border thickness in pixels passed to HighlightBoxDrawer for selected thumbnails.
        /// </summary>
        private const int DEF_HIGHLIGHT_BORDER_WIDTH = 4;   //高亮边框宽度

        /// <summary>
        /// The index of a snapshot in this list is the screen number stored in _data.Screens, so
        /// the list order must match UtilScreen.GetAllScreensInOrder.
        /// </summary>
        private List<ScreenSnapshot> _screenSnapshots;  //屏幕截图列表
        /// <summary>
        /// A private instance that SetData and GetData copy into and out of, so the caller's object
        /// is not held by the dialog.
        /// </summary>
        private ScreenCaptureOperation _data;           //获取屏幕抓图的参数

        /// <summary>
        /// 是否已经选择过屏幕
        /// </summary>
        private bool HasSelectedScreen
        {
            get
            {
                // A linear scan that stops at the first selected snapshot. It returns false for an
                // empty list.
                foreach (ScreenSnapshot snapshot in _screenSnapshots)
                {
                    if (snapshot.Selected)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        //界面布局参数
        private int _widthSnapshot = 250;   //屏幕截取预览图像宽度
        /// <summary>
        /// Space kept inside each grid cell around the thumbnail, 4 pixels on every side.
        /// </summary>
        private Padding _cellPadding = new Padding(4, 4, 4, 4);

        /// <summary>
        /// 构造一个获取区域的对话框
        /// </summary>
        public FormSelectScreen()
        {
            InitializeComponent();
            // Runs after InitializeComponent, but it only creates the list and the data object; no
            // screens are captured until Load.
            InitMembers();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitMembers()
        {
            _screenSnapshots = new List<ScreenSnapshot>();
            _data = new ScreenCaptureOperation();
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="data"></param>
        public void SetData(ScreenCaptureOperation data)
        {
            // Copies all parameters and then overrides only this dialog's copy with EntireScreen.
            // GetData returns it with that capture type.
            _data.CopyFrom(data);

            //强制设置为抓取屏幕
            _data.CaptureType = ScreenCaptureType.EntireScreen;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="data"></param>
        public void GetData(ScreenCaptureOperation data)
        {
            // A null argument is ignored, and nothing is copied out.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        private void ReleaseResources()
        {
            // Disposes every captured bitmap and then empties the list. It is called from Dispose.
            foreach (ScreenSnapshot snapshot in _screenSnapshots)
            {
                if (snapshot.Bitmap != null)
                {
                    snapshot.Bitmap.Dispose();
                    snapshot.Bitmap = null;
                }
            }

            _screenSnapshots.Clear();
        }

        /// <summary>
        /// 构造屏幕截图列表
        /// </summary>
        private void ConstructScreenSnapshots()
        {
            //构造屏幕截图列表，屏幕所在序号从左到右
            List<Screen> screens = UtilScreen.GetAllScreensInOrder();
            // One snapshot per screen, in left-to-right order, each holding a full capture of that
            // screen.
            foreach (Screen screen in screens)
            {
                ScreenSnapshot snapshot = new ScreenSnapshot();
                snapshot.Screen = screen;
                snapshot.Bitmap = UtilScreen.CaptureScreen(screen, false);
                _screenSnapshots.Add(snapshot);
            }

            // With no saved selection every screen starts selected. Otherwise, for example with
            // three screens and Screens = {0, 2}, screens 0 and 2 are selected and screen 1 is
            // not; saved indices beyond the screen count select nothing.
            if (_data.Screens == null || _data.Screens.Count <= 0)
            {
                SelectAllScreens();
            }
            else
            {

                for (int i = 0, count = _screenSnapshots.Count; i < count; i++)
                {
                    _screenSnapshots[i].Selected = _data.Screens.Contains(i);
                }
            }
        }

        /// <summary>
        /// 设置界面上显示的截图预览图像
        /// </summary>
        private void SetupScreenSnapshotGrid()
        {
            // Rebuilt from scratch, with one column per snapshot; column index i is snapshot i.
            _grdViewScreens.Columns.Clear();

            //每列对应于一个截图
            int count = _screenSnapshots.Count;
            for (int i = 0; i < count; i++)
            {
                DataGridViewColumn column = new DataGridViewColumn();
                // Each column is 250 pixels wide, whatever the screen's aspect ratio.
                column.Width = _widthSnapshot;
                column.CellTemplate = new DataGridViewTextBoxCell();

                _grdViewScreens.Columns.Add(column);
            }

            //单行，显示所有屏幕截图
            _grdViewScreens.RowTemplate.Height = _grdViewScreens.Height - 24;
            // The only row, index 0, holds all the thumbnails, which is why the cell handlers
            // accept only RowIndex 0.
            _grdViewScreens.Rows.Add();
        }

        /// <summary>
        /// 选中所有屏幕截图
        /// </summary>
        private void SelectAllScreens()
        {
            foreach (ScreenSnapshot snapshot in _screenSnapshots)
            {
                snapshot.Selected = true;
            }
        }

        /// <summary>
        /// 是否是正确的的索引号
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsScreenIndexValid(int index)
        {
            // Guards against column indices the grid reports that do not correspond to a snapshot.
            return index >= 0 && index < _screenSnapshots.Count;
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private void UpdateUI()
        {
            //显示尺寸
            Rectangle rect = UtilScreen.CalcScreensExtents(_data.Screens);
            // Reads _data.Screens, so UpdateData must run before this for the label to reflect the
            // current selection.
            _lblImageSize.Text = UtilFormatedText.SizeToString(rect.Size);
        }

        /// <summary>
        /// 设置控件状态
        /// </summary>
        private void SetControlStatus()
        {
            bool yn = HasSelectedScreen;
            // OK is enabled only while at least one thumbnail is selected, because the grid offers
            // no other way to choose a screen.
            _btnOK.Enabled = yn;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        private void UpdateData()
        {
            // The list is created on first use and then cleared and refilled from the snapshots.
            // Selected snapshots 0 and 2 of three give Screens = [0, 2], in ascending order.
            if (_data.Screens == null)
            {
                _data.Screens = new List<int>();
            }
            _data.Screens.Clear();
            if (_screenSnapshots != null)
            {
                int count = _screenSnapshots.Count;

                for (int i = 0; i < count; i++)
                {
                    if (_screenSnapshots[i].Selected)
                    {
                        _data.Screens.Add(i);
                    }
                }
            }
        }

        #region 事件
        /// <summary>
        /// 表单加载完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSelectScreen_Load(object sender, EventArgs e)
        {
            try
            {
                // The OK and Cancel buttons are centred in the bottom panel here and again on
                // every resize.
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);

                // Order matters: the grid needs the snapshots to know its column count, and
                // UpdateUI needs the Screens list that UpdateData builds. A failure is shown, but
                // the dialog stays open.
                ConstructScreenSnapshots();
                SetupScreenSnapshotGrid();
                UpdateData();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 改变窗口大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSelectScreen_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnAll_Click(object sender, EventArgs e)
        {
            try
            {
                SelectAllScreens();
                UpdateData();
                UpdateUI();
                SetControlStatus();
                // The grid is invalidated so that the highlight border is redrawn on every
                // thumbnail.
                _grdViewScreens.Invalidate();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 绘制单元格（截图预览）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _grdViewScreens_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int index = e.ColumnIndex;

                //仅绘制截图
                if (e.RowIndex == 0 && IsScreenIndexValid(index))
                {
                    ScreenSnapshot snapshot = _screenSnapshots[index];

                    //调整边缘
                    Rectangle cellBounds = e.CellBounds;
                    // Shrinks the cell rectangle by _cellPadding so the thumbnail and its border
                    // do not touch the cell edges.
                    UtilGraphic.AdjustRectangleWithPadding(ref cellBounds, _cellPadding);

                    //绘制背景
                    e.PaintBackground(e.ClipBounds, false);

                    //图像显示在中央
                    //图像按原来的长宽比例缩放以填充单元格
                    Rectangle rect;
                    Size size = snapshot.Bitmap.Size;
                    // The screen's bitmap size sets the aspect ratio that ZoomToFullExtent
                    // preserves inside the padded cell.
                    rect = UtilGraphic.ZoomToFullExtent(cellBounds, size);

                    UtilDrawing.DrawImage(e.Graphics, _screenSnapshots[index].Bitmap, rect);

                    //绘制高亮边框
                    if (snapshot.Selected)
                    {
                        HighlightBoxDrawer.DrawHighlightRectBorder(e.Graphics, rect, DEF_HIGHLIGHT_BORDER_WIDTH);
                    }

                    //保存图像所在区域
                    UtilGraphic.TranslateRectangle(ref rect, -e.CellBounds.X, -e.CellBounds.Y);
                    // Stored relative to the cell, because the X and Y of a cell mouse event are
                    // cell-relative. For example, a cell at X = 500 and a thumbnail drawn at (504,
                    // 40) give a ContentArea of (4, 40).
                    snapshot.ContentArea = rect;

                    // Suppresses the grid's default text-cell painting over the thumbnail.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _grdViewScreens_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The hand cursor appears only over a drawn thumbnail; the padding and the empty
                // parts of a cell show the default cursor.
                if (e.RowIndex != 0)
                {
                    Cursor = Cursors.Default;
                    return;
                }

                int index = e.ColumnIndex;
                if (!IsScreenIndexValid(index))
                {
                    Cursor = Cursors.Default;
                }
                else
                {
                    // ContentArea is empty until the cell has been painted once, so the hit-test
                    // fails until then.
                    if (_screenSnapshots[index].ContentArea.Contains(new Point(e.X, e.Y)))
                    {
                        Cursor = Cursors.Hand;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 鼠标点击单元格（选择界面预览图）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _grdViewScreens_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                int rowIndex = e.RowIndex;
                int columIndex = e.ColumnIndex;

                if (rowIndex == 0 && IsScreenIndexValid(columIndex))
                {
                    ScreenSnapshot snapshot = _screenSnapshots[columIndex];

                    // A click in the cell outside the thumbnail toggles nothing, but the data,
                    // label and OK state below are still refreshed.
                    if (snapshot.ContentArea.Contains(new Point(e.X, e.Y)))
                    {
                        //切换选中状态
                        snapshot.Selected = !snapshot.Selected;
                        // The clicked cell is redrawn so its highlight border appears or
                        // disappears.
                        _grdViewScreens.InvalidateCell(columIndex, rowIndex);

                        //强制窗口全面重绘
                        Invalidate();
                    }

                    UpdateData();
                    UpdateUI();
                    SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion //事件

       #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Releases the captured bitmaps only on the disposing path, together with the
                // designer components.
                ReleaseResources();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel _pnlBottom;
        private Button _btnCancel;
        /// <summary>
        /// The OK button carries DialogResult.OK, so clicking it closes the dialog.
        /// SetControlStatus keeps it disabled while no screen is selected.
        /// </summary>
        private Button _btnOK;
        private Label _lblInfo;
        private Button _btnAll;
        private Panel _pnlMain;
        private Panel _pnlTop;
        private CustomDataGridView _grdViewScreens;
        private Label _lblImageSize;
        private Label label1;

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectScreen));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
        this._pnlBottom = new System.Windows.Forms.Panel();
        this._lblImageSize = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this._btnCancel = new System.Windows.Forms.Button();
        this._btnAll = new System.Windows.Forms.Button();
        this._btnOK = new System.Windows.Forms.Button();
        this._lblInfo = new System.Windows.Forms.Label();
        this._pnlMain = new System.Windows.Forms.Panel();
        this._grdViewScreens = new minoTec.Utility.CustomDataGridView();
        this._pnlTop = new System.Windows.Forms.Panel();
        this._pnlBottom.SuspendLayout();
        this._pnlMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this._grdViewScreens)).BeginInit();
        this._pnlTop.SuspendLayout();
        this.SuspendLayout();
        // 
        // _pnlBottom
        // 
        resources.ApplyResources(this._pnlBottom, "_pnlBottom");
        this._pnlBottom.Controls.Add(this._lblImageSize);
        this._pnlBottom.Controls.Add(this.label1);
        this._pnlBottom.Controls.Add(this._btnCancel);
        this._pnlBottom.Controls.Add(this._btnAll);
        this._pnlBottom.Controls.Add(this._btnOK);
        this._pnlBottom.Name = "_pnlBottom";
        // 
        // _lblImageSize
        // 
        resources.ApplyResources(this._lblImageSize, "_lblImageSize");
        this._lblImageSize.Name = "_lblImageSize";
        // 
        // label1
        // 
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        // 
        // _btnCancel
        // 
        resources.ApplyResources(this._btnCancel, "_btnCancel");
        this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this._btnCancel.Name = "_btnCancel";
        this._btnCancel.UseVisualStyleBackColor = true;
        // 
        // _btnAll
        // 
        resources.ApplyResources(this._btnAll, "_btnAll");
        this._btnAll.Name = "_btnAll";
        this._btnAll.UseVisualStyleBackColor = true;
        this._btnAll.Click += new System.EventHandler(this._btnAll_Click);
        // 
        // _btnOK
        // 
        resources.ApplyResources(this._btnOK, "_btnOK");
        this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this._btnOK.Name = "_btnOK";
        this._btnOK.UseVisualStyleBackColor = true;
        // 
        // _lblInfo
        // 
        resources.ApplyResources(this._lblInfo, "_lblInfo");
        this._lblInfo.Name = "_lblInfo";
        // 
        // _pnlMain
        // 
        resources.ApplyResources(this._pnlMain, "_pnlMain");
        this._pnlMain.Controls.Add(this._grdViewScreens);
        this._pnlMain.Name = "_pnlMain";
        // 
        // _grdViewScreens
        // 
        resources.ApplyResources(this._grdViewScreens, "_grdViewScreens");
        this._grdViewScreens.AllowUserToAddRows = false;
        this._grdViewScreens.AllowUserToDeleteRows = false;
        this._grdViewScreens.AllowUserToResizeColumns = false;
        this._grdViewScreens.AllowUserToResizeRows = false;
        this._grdViewScreens.BackgroundColor = System.Drawing.Color.White;
        this._grdViewScreens.CausesValidation = false;
        this._grdViewScreens.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
        this._grdViewScreens.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        this._grdViewScreens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this._grdViewScreens.ColumnHeadersVisible = false;
        dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle10.Font = new System.Drawing.Font("SimSun", 9.75F);
        dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle10.Padding = new System.Windows.Forms.Padding(2);
        dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Red;
        dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this._grdViewScreens.DefaultCellStyle = dataGridViewCellStyle10;
        this._grdViewScreens.EnableHeadersVisualStyles = false;
        this._grdViewScreens.Name = "_grdViewScreens";
        this._grdViewScreens.ReadOnly = true;
        this._grdViewScreens.RowHeadersVisible = false;
        this._grdViewScreens.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        this._grdViewScreens.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._grdViewScreens_CellMouseClick);
        this._grdViewScreens.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._grdViewScreens_CellMouseMove);
        this._grdViewScreens.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this._grdViewScreens_CellPainting);
        // 
        // _pnlTop
        // 
        resources.ApplyResources(this._pnlTop, "_pnlTop");
        this._pnlTop.Controls.Add(this._lblInfo);
        this._pnlTop.Name = "_pnlTop";
        // 
        // FormSelectScreen
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this._btnCancel;
        this.Controls.Add(this._pnlMain);
        this.Controls.Add(this._pnlTop);
        this.Controls.Add(this._pnlBottom);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormSelectScreen";
        this.Load += new System.EventHandler(this.FormSelectScreen_Load);
        this.Resize += new System.EventHandler(this.FormSelectScreen_Resize);
        this._pnlBottom.ResumeLayout(false);
        this._pnlBottom.PerformLayout();
        this._pnlMain.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this._grdViewScreens)).EndInit();
        this._pnlTop.ResumeLayout(false);
        this._pnlTop.PerformLayout();
        this.ResumeLayout(false);

        }

        #endregion
    }
}
