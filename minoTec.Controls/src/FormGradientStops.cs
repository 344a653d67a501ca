/*
 * Edits a list of gradient color stops in a modal dialog. SetData copies the caller's start color,
 * end color and stops into private objects. The grid keeps one row per stop: column 0 holds its
 * index, column 1 its position as text, and column 2 a color swatch painted from _vStops.
 * Selecting a row loads that stop into the color, alpha and position controls. Edits in those
 * controls flow back through OnDataChanged, guarded by _changedByCode. The toolbar adds, deletes,
 * swaps colors between neighbouring rows, or sorts the stops, and GetData copies the result back
 * out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;   // IContainer
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    // 编辑渐变颜色站点的对话框
    internal partial class FormGradientStops : Form
    {
        public FormGradientStops()
        {
            InitializeComponent();
            // InitMembers must run after InitializeComponent, because it sets the renderer on
            // _toolStrip, which InitializeComponent creates.
            InitMembers();
        }

        private void InitMembers()
        {
            _crStart = new SimpleColor();
            _crEnd = new SimpleColor();
            _vStops = new List<GradientColorStop>();

            // 工具栏按钮渲染模式
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
        }

        // 设置/获取数据
        // 参数crStart和crEnd只被复制，不会被修改
        public void SetData(SimpleColor crStart, SimpleColor crEnd,
            List<GradientColorStop> vStops)
        {
            // The stops are rebuilt as new GradientColorStop objects, so edits made in the dialog
            // do not reach the caller's list until GetData is called.
            _crStart.CopyFrom(crStart);
            _crEnd.CopyFrom(crEnd);
            CopyColorStops(vStops, _vStops);
        }
        public void GetData(List<GradientColorStop> vStops)
        {
            // The caller's list is cleared and refilled with fresh copies; it must be non-null, or
            // nothing happens.
            CopyColorStops(_vStops, vStops);
        }

        // 深复制色站
        private void CopyColorStops(List<GradientColorStop> vStopsFrom,
            List<GradientColorStop> vStopsTo)
        {
            // A null list on either side makes the call do nothing at all; the target is not even
            // cleared.
            if (vStopsFrom == null || vStopsTo == null)
                return;
            // Clearing first leaves the target holding exactly the source's stops in the same
            // order; a target with 5 stops and a source with 2 ends up with 2.
            vStopsTo.Clear();
            foreach (GradientColorStop stopFrom in vStopsFrom)
            {
                GradientColorStop stopTo = new GradientColorStop();
                stopTo.CopyFrom(stopFrom);
                vStopsTo.Add(stopTo);
            }
        }

        #region 字段和属性

        // 表格的列
        private const int COL_ORDER = 0;
        /// <summary>
        /// These indices follow the column order given to the grid's AddRange: _colOrder,
        /// _colPosition, _colColor.
        /// </summary>
        private const int COL_POSITION = 1;
        private const int COL_COLOR = 2;

        // 起始色和结束色
        private SimpleColor _crStart;
        private SimpleColor _crEnd;
        // 色站列表
        private List<GradientColorStop> _vStops;

        // 不响应控件事件
        bool _changedByCode;
        // 是否被修改
        bool _bChanged = false;  //是否被修改
        /// <summary>
        /// Set by add, delete, a move that swaps colors, and any user edit in the editor controls;
        /// nothing in the form clears it again.
        /// </summary>
        public bool IsDirty { get { return _bChanged; } }
        #endregion

        #region 通用函数

        // 检查色站下标是否有效
        private bool IsIndexValid(int index)
        {
            // Also used for grid row indices, because grid row i always shows _vStops[i].
            return (index >= 0 && index < _vStops.Count);
        }

        // 刷新对话框内界面
        private void UpdateUI()
        {
            // 刷新表格
            _gridStops.Rows.Clear();
            // DataGridView rejects adding zero rows at once, hence the guard for an empty list.
            if (_vStops.Count > 0)
                _gridStops.Rows.Add(_vStops.Count);

            // 显示序号和色标
            UpdateStopsOrder();
            // Colors are not stored in cells; CellPainting draws column 2 straight from _vStops,
            // so only the order and position columns need values.
            UpdatePositionsInGrid();
        }

        // 在颜色和色标量窗口中显示当前选中项的数据
        private void ShowDataForCurrentStop()
        {
            int index = GetCurrentIndex();
            // The old flag is restored rather than set to false, so a caller that was already
            // suppressing events stays suppressed.
            bool old_changedByCode = this._changedByCode;

            try
            {
                // Setting the buttons and the spin raises DataChanged or ValueChanged into
                // OnDataChanged; the flag keeps those events from writing the displayed values
                // back into a stop.
                _changedByCode = true;

                // 显示数据
                if (IsIndexValid(index))
                {
                    UIControlHelper.UpdateColorAndAlphaButtons(_vStops[index].Color,
                        _btnColor, _btnAlpha);
                    // NumericUpDown throws if the value lies outside its Minimum and Maximum,
                    // which come from the resources.
                    _spinPosition.Value = (decimal)_vStops[index].Position;
                }
                else
                {
                    UIControlHelper.UpdateColorAndAlphaButtons(new SimpleColor(),
                        _btnColor, _btnAlpha);
                    // With no valid row, the controls show a default SimpleColor and position 0.
                    _spinPosition.Value = 0;
                }
            }
            finally
            {
                _changedByCode = old_changedByCode;
            }
        }

        // 从颜色和色标控件中获取当前选中项的数据
        private void CollectDataForCurrentStop()
        {
            int index = GetCurrentIndex();
            if (IsIndexValid(index))
            {
                // 获取数据
                UIControlHelper.CollectColorData(_vStops[index].Color,
                    _btnColor, _btnAlpha);
                // The decimal is converted to double; a spin showing 37.50 stores 37.5.
                _vStops[index].Position = (double)_spinPosition.Value;
            }
        }

        // 刷新Grid中当前选中项的色标和颜色
        private void RefreshGridForCurrentStop()
        {
            int index = GetCurrentIndex();
            if (IsIndexValid(index))
            {
                ShowPositionInGrid(index);
                // Column 2 has no cell value, so invalidating it is what makes CellPainting redraw
                // the swatch in the new color.
                _gridStops.InvalidateCell(2, index);
            }
        }

        // 在色标栏中显示第index色站的色标
        // 参数index不检查，调用者负责
        private void ShowPositionInGrid(int index)
        {
            _gridStops[1, index].Value = UtilConverter.ToString(
                _vStops[index].Position, 2);
        }

        // 设置几个控件的状态
        private void SetControlStatus()
        {
            // 当前是否选择了某行
            int index = GetCurrentIndex();

            // With 3 stops and row 2 current, Delete and Move Up are enabled and Move Down is
            // disabled; with row 0 current, Move Up is disabled.
            _btnDelete.Enabled = (index >= 0);
            _btnMoveDown.Enabled = (index >= 0 && index < _vStops.Count - 1);
            _btnMoveUp.Enabled = (index > 0);
            _btnSort.Enabled = (_vStops.Count > 1);  // 总共2个或2个以上色标，激活“排序”

            // 整个编辑框
            _gboxEditStops.Enabled = (index >= 0);
        }

        // 获取当前行的index，没有选择任何行时返回-1
        private int GetCurrentIndex()
        {
            // CurrentRow is null when the grid has no current cell.
            if (_vStops.Count <= 0 || _gridStops.CurrentRow == null)
                return -1;
            return _gridStops.CurrentRow.Index;
        }

        // 更新每行的序号
        private void UpdateStopsOrder()
        {
            int nCount = _gridStops.RowCount;
            for (int i = 0; i < nCount; ++i)
                _gridStops[0, i].Value = UtilConverter.ToString(i);
        }

        private void UpdatePositionsInGrid()
        {
            int nCount = _vStops.Count;
            for (int i = 0; i < nCount; ++i)
                ShowPositionInGrid(i);
        }

        // 设置当前色站，同时引起事件CurrentCellChanged，可以显示新的当前站点数据
        // 参数index不检查，调用者负责
        private void SetCurrentRow(int index)
        {
            // Moving the current cell to column 0 of the row raises CurrentCellChanged, which
            // reloads the editors and the button states.
            _gridStops.CurrentCell = _gridStops[0, index];
        }
        #endregion

        #region 事件响应

        // 窗口大小改变时，调整控件位置
        private void FormGradientStops_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.AutoResizeLastColumn(_gridStops, 100);

                // 确保“确定”和“取消”按钮居中靠右
                UtilUI.HCenterControls(_panelButtons, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 对话框窗口初始化
        private void FormGradientStops_Load(object sender, EventArgs e)
        {
            try
            {
                UtilUI.AutoResizeLastColumn(_gridStops, 100);

                // 确保“确定”和“取消”按钮居中靠右
                UtilUI.HCenterControls(_panelButtons, _btnOK, _btnCancel);

                // UpdateUI rebuilds the grid from _vStops, so stops passed through SetData must be
                // in place before the form loads.
                UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 修改颜色色块列中的值
        private void _gridStops_CellPainting(object sender,
            DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int row = e.RowIndex;
                // Header cells have RowIndex -1, which IsIndexValid rejects, so only color cells
                // of real rows are custom painted.
                if (IsIndexValid(row) && e.ColumnIndex == 2)
                {
                    Rectangle rcCell = e.CellBounds;
                    Graphics g = e.Graphics;
                    e.PaintBackground(rcCell, true);

                    // Shrinking by one pixel keeps the fill inside the cell's right and bottom
                    // edges.
                    rcCell.Width -= 1;
                    rcCell.Height -= 1;
                    // 可以铺装
                    UtilDrawTiling.FillRectWithPlaid(g, rcCell);

                    // The plaid is drawn first so that a stop with partial alpha lets the checker
                    // pattern show through its color.
                    Color crStop = SimpleColor.ToDotNetColor(_vStops[row].Color);
                    UtilDrawing.FillRectangle(g, rcCell, crStop);

                    // Marking the event handled stops the image column's default painting from
                    // drawing over the swatch.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }

        // 选择渐变站点数据发生变化，刷新颜色和色标控件内的信息
        private void _gridStops_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                ShowDataForCurrentStop();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 单击“添加”按钮
        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                GradientColorStop stop = new GradientColorStop();
                int index = GetCurrentIndex();  // 插入到index行前
                if (IsIndexValid(index))  // 复制选择的站点
                {
                    // The new stop copies the selected one and is inserted in front of it; with
                    // row 1 selected at position 30, a new row 1 at 30 appears and the old stop
                    // moves to row 2.
                    stop.CopyFrom(_vStops[index]);
                    _vStops.Insert(index, stop);
                    _gridStops.Rows.Insert(index, 1);
                }
                else  // 使用默认数值
                {
                    // 默认颜色为Start色
                    stop.Color.CopyFrom(_crStart);

                    // 默认色标为50
                    stop.Position = 50;

                    // 加入后，index为_vStops.Count - 1
                    _vStops.Add(stop);
                    _gridStops.Rows.Add();
                    index = 0;  // 身为第1个站点
                }

                SetCurrentRow(index);
                ShowPositionInGrid(index);
                // An insert shifts every later row, so all order numbers are rewritten, not just
                // the new row's.
                UpdateStopsOrder();
                ShowDataForCurrentStop();
                SetControlStatus();
                _bChanged = true;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 单击“删除”按钮
        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int nToDelete = GetCurrentIndex();
                if (IsIndexValid(nToDelete))
                {
                    // The list and the grid drop the same index to keep rows in step; the grid
                    // then chooses the new current row itself, and ShowDataForCurrentStop reads
                    // it.
                    _vStops.RemoveAt(nToDelete);
                    _gridStops.Rows.RemoveAt(nToDelete);

                    UpdateStopsOrder();

                    // 显示新的当前站点数据
                    ShowDataForCurrentStop();
                    SetControlStatus();
                    _bChanged = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 上移当前色站颜色
        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {                
                int index = GetCurrentIndex();
                if (index > 0)
                {
                    // Only the Color objects are swapped, and each row keeps its Position; with
                    // stops (0, red) and (50, blue), moving row 1 up gives (0, blue) and (50,
                    // red).
                    SimpleColor cr = _vStops[index].Color;
                    _vStops[index].Color = _vStops[index - 1].Color;
                    _vStops[index - 1].Color = cr;

                    // 因为移动了颜色，所以当前行要移动
                    SetCurrentRow(index - 1);

                    // The position text does not change, so only a repaint is needed to redraw the
                    // swapped swatches.
                    _gridStops.Invalidate();
                    _bChanged = true;
                }
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 下移当前色站颜色
        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = GetCurrentIndex();
                if (index < _vStops.Count - 1)
                {
                    // Same swap as Move Up, but with the following row, so colors move toward the
                    // end of the list.
                    SimpleColor cr = _vStops[index].Color;
                    _vStops[index].Color = _vStops[index + 1].Color;
                    _vStops[index + 1].Color = cr;

                    // 因为移动了颜色，所以当前行要移动
                    SetCurrentRow(index + 1);

                    _gridStops.Invalidate();
                    _bChanged = true;
                }
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 按色标递增排序
        private void _btnSort_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the move buttons, sorting reorders whole stop objects, so each color
                // stays with its position; every row's text is rewritten, since any row may have
                // moved.
                _vStops.Sort(GradientColorStop.CompareGradientStop);

                UpdatePositionsInGrid();
                UpdateStopsOrder();
                _gridStops.Invalidate();

                // The current row index stays the same but may now hold a different stop, so the
                // editors are reloaded.
                ShowDataForCurrentStop();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // 修改色标或颜色
        // 当颜色修改后，鼠标下值改变，color不会响应
        // 当色标修改后，鼠标下值改变，position会响应
        // 当在颜色窗口取色时，color会响应，然后position会响应
        // 当颜色完全修改后，最后lost focus，color会响应
        private void OnDataChanged(object sender, EventArgs e)
        {
            try
            {
                // Events raised while ShowDataForCurrentStop fills the controls are ignored; only
                // user edits reach the stop.
                if (!_changedByCode)
                {
                    CollectDataForCurrentStop();
                    // Only the current row's position text and swatch are refreshed, not the whole
                    // grid.
                    RefreshGridForCurrentStop();
                    _bChanged = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
    }
}
