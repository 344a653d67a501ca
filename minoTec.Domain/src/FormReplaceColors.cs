/*
 * Lets the user edit a list of old-color to new-color replacement pairs and a matching tolerance,
 * working on a private copy (_data) that SetData fills and GetData copies back out. The grid rows
 * carry no values of their own: InitGrid and the add/delete handlers keep the row count equal to
 * _data.Count, and CellPainting draws each cell's swatch from _data by row index, so any change to
 * _data needs a matching row change or a grid Refresh. When the user edits the color buttons or
 * the track bar, OnDataChanged copies the values into the current item and then pushes them back
 * to the UI. Methods that set controls from code raise _changedByCode first, so that loop does not
 * run again on their own changes. Toolbar buttons preview the working copy through an optional
 * previewer, and save it to or load it from the application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal partial class FormReplaceColors : Form, IConfigColorReplacement
    {

        #region Fields

        /// <summary>
        /// Column positions that CellPainting compares e.ColumnIndex against. They must follow the
        /// order the columns are added in the designer: original color first, new color second.
        /// </summary>
        private const int ColOldColorIndex = 0;
        private const int ColNewColorIndex = 1;

        /// <summary>
        /// Pixels trimmed from each side of a cell before its swatch is filled. For example, a
        /// 100x30 cell becomes a 70x20 swatch (100-2*15 wide, 30-2*5 high).
        /// </summary>
        private const int ColorItemHPadding = 15;
        private const int ColorItemVPadding = 5;

        /// <summary>
        /// Working copy that every handler edits. Its contents reach the caller's settings only
        /// when GetData copies them out.
        /// </summary>
        private ColorReplacementSettings _data;
        /// <summary>
        /// Store behind the save and load toolbar buttons. Its HasData flag also decides whether
        /// the load button is enabled.
        /// </summary>
        private AppSettings _appSettings;

        /// <summary>
        /// Provides PickSingleColor for the two eyedropper buttons.
        /// </summary>
        private ScreenOperationController _screenOperationController;//可以用来取色

        /// <summary>
        /// May be null. In that case SetControlStatus disables both preview buttons and the preview
        /// handlers do nothing.
        /// </summary>
        private IPreviewColorReplacement _previewer;
        /// <summary>
        /// Starts true so that events raised while the designer code and Load fill the controls are
        /// ignored. Load clears it as its last step.
        /// </summary>
        private bool _changedByCode = true;//Form_Load结束后再监听UI事件

        #endregion

        #region Proeprties

        /// <summary>
        /// Assigning this does not refresh the preview buttons by itself. Their enabled state is
        /// only recomputed the next time SetControlStatus runs.
        /// </summary>
        public IPreviewColorReplacement ColorReplacementPreviewer
        {
            get { return _previewer; }
            set { _previewer = value; }
        }

        /// <summary>
        /// 获取或设置当前颜色项的下标，如果当前没有选择颜色项、或列表中没颜色项，则返回-1
        /// </summary>
        private int CurrentItemIndex
        {
            // Reads the grid's current row rather than a stored index. This is correct only while
            // the grid has exactly one row per item in _data.
            get
            {
                int currentItemIndex = -1;
                if (_data.Items.Count > 0 && _gridColors.CurrentRow != null)
                {
                    currentItemIndex = _gridColors.CurrentRow.Index;
                }

                return currentItemIndex;
            }
            // Values outside the item range are ignored. Unlike SetCurrentRow, this setter neither
            // scrolls to the row nor reloads the color buttons.
            set
            {
                if (IsIndexValid(value))
                {
                    _gridColors.ClearSelection();
                    _gridColors.Rows[value].Selected = true;
                    _gridColors.CurrentCell = _gridColors.Rows[value].Cells[0];
                }
            }
        }

        /// <summary>
        /// 取当前的颜色替换项，如果没有，则返回null
        /// </summary>
        private ColorReplacementItem CurrentColorItem
        {
            // Maps the grid's current row to the item in _data, or yields null when nothing is
            // selected or the list is empty.
            get
            {
                ColorReplacementItem colorItem = null;

                int index = CurrentItemIndex;
                if (IsIndexValid(index))
                {
                    colorItem = _data.Items[index];
                }

                return colorItem;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run before InitMembers, because InitMembers sets renderers
        /// and the track range on controls the designer code creates.
        /// </summary>
        public FormReplaceColors(AppSettings appSettings, ScreenOperationController screenOperationController)
        {
            _appSettings = appSettings;
            _screenOperationController = screenOperationController;

            InitializeComponent();
            InitMembers();
        }
        #endregion

        #region Utility Functions

        private void InitMembers()
        {
            _data = new ColorReplacementSettings();

            _toolStripColorItems.Renderer = new CustomToolStripSystemRenderer();
            _toolStripPickColorOld.Renderer = new CustomToolStripSystemRenderer();
            _toolStripPickColorNew.Renderer = new CustomToolStripSystemRenderer();
            _toolbar.Renderer = new CustomToolStripSystemRenderer();

            // Tolerance range is 0 to 50. UpdateUI writes _data.ColorMatchingTolerance straight
            // into Value, and a TrackBar throws ArgumentOutOfRangeException for any value outside
            // Minimum..Maximum.
            _trackMatchingTolerance.Minimum = 0;
            _trackMatchingTolerance.Maximum = 50;
        }

        /// <summary>
        /// 把文档设置拷贝到本地的设置当中
        /// </summary>
        /// <param name="data"></param>
        public void SetData(ColorReplacementSettings data)
        {
            // Only _data changes here. Grid rows are created from its count when InitGrid runs
            // during Load.
            _data.CopyFrom(data);
        }

        /// <summary>
        /// 拷贝UI上编辑过的设置到文档设置当中
        /// </summary>
        /// <param name="data"></param>
        public void GetData(ColorReplacementSettings data)
        {
            // A null target is ignored and nothing is copied.
            if (data != null)
            {
                data.CopyFrom(this._data);
            }
        }

        /// <summary>
        /// Saves and restores the previous flag instead of clearing it. A call made during Load
        /// therefore keeps events suppressed until Load finishes, and setting the track bar Value
        /// cannot re-enter OnDataChanged.
        /// </summary>
        private void UpdateUI()
        {
            //代码改变UI
            bool orgChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _trackMatchingTolerance.Value = _data.ColorMatchingTolerance;

                UpdateUIColorButtons();
                this.UpdateUIForTolerance();
            }
            finally
            {
                //UI事件打开
                _changedByCode = orgChangedByCode;
            }
        }

        /// <summary>
        /// 把UI上的数据采集到我们的数据结构中
        /// </summary>
        private void CollectDataFromUI()
        {
            //取颜色容差
            _data.ColorMatchingTolerance = _trackMatchingTolerance.Value;

            // With no item selected only the tolerance is stored, and the values in the color
            // buttons are dropped. The alpha value applies to the new color only.
            ColorReplacementItem currentItem = CurrentColorItem;
            if (currentItem != null)
            {
                currentItem.OriginalColor.SetBaseColor(_btnOldColor.CurrentColor);
                currentItem.NewColor.SetBaseColor(_btnNewColor.CurrentColor);
                currentItem.NewColor.Alpha = (byte)_btnNewColorAlpha.AlphaValue;
            }
        }

        /// <summary>
        /// 根据当前UI状态来设置各控件的状态
        /// </summary>
        private void SetControlStatus()
        {
            // Move up is enabled from index 1 on. Move down is enabled while the index is below
            // Count-1; with 3 items, index 2 disables it.
            int currentIndex = CurrentItemIndex;

            bool hasSelected = currentIndex >= 0;
            bool hasItems = this._data.Count > 0;
            bool hasPreviewer = (this._previewer != null);

            //预览操作
            _btnPreviewReplacement.Enabled = hasPreviewer;
            _btnPreviewNoReplacement.Enabled = hasPreviewer;

            _btnDelete.Enabled = hasSelected;
            _btnClone.Enabled = hasSelected;
            _btnSwap.Enabled = hasSelected;
            _btnEmptyAll.Enabled = hasItems;
            _btnMoveUp.Enabled = hasItems && currentIndex > 0;
            _btnMoveDown.Enabled = hasItems && currentIndex < this._data.Count - 1;

            // Recomputed on every call, so the load button becomes enabled right after a save puts
            // data into the application settings.
            _btnLoadFromSystem.Enabled = _appSettings.ColorReplacementSettings.HasData;

            _pnlOldColor.Enabled = hasSelected;
            _pnlNewColor.Enabled = hasSelected;
        }

        /// <summary>
        /// 判断某个下标是否合法
        /// </summary>
        private bool IsIndexValid(int index)
        {
            // Checks against _data.Count rather than the grid's row count.
            return index >= 0 && index < _data.Count;
        }

        /// <summary>
        /// 确保网格控件中的行数与数据相符
        /// </summary>
        private void InitGrid()
        {
            // Rows are added empty; their content comes only from _gridColors_CellPainting.
            // Clearing first makes repeated calls, such as after a load from settings, rebuild the
            // rows instead of appending to them.
            _gridColors.SuspendLayout();
            try
            {
                _gridColors.Rows.Clear();
                int itemCount = this._data.Count;
                for (int i = 0; i < itemCount; i++)
                {
                    _gridColors.Rows.Add();
                }
            }
            finally
            {
                _gridColors.ResumeLayout();
            }
        }

        /// <summary>
        /// 试图选中指定的项，返回成功/失败；如果指定的项不存在，则尝试选中指定项前一个项；
        /// 如果前一项也不存在，则失败
        /// 试图选中指定项的后一个项的话，将使列表失去焦点
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool TrySelectIndex(int index)
        {
            // After deleting the last of 3 items (index 2), index 2 is no longer valid and index 1
            // gets selected. After deleting the only item, index 0 is invalid and is not above 0,
            // so the result is false and nothing is selected.
            bool selected = false;
            if (IsIndexValid(index))
            {
                SetCurrentRow(index);
                selected = true;
            }
            else if (index > 0)
            {
                if (IsIndexValid(index - 1))
                {
                    SetCurrentRow(index - 1);
                    selected = true;
                }
            }

            return selected;
        }

        /// <summary>
        /// Besides selecting the row, this scrolls it into view and reloads the color buttons from
        /// the newly current item. Changing CurrentCell also raises CurrentCellChanged, which does
        /// the same work unless the flag suppresses it.
        /// </summary>
        private void SetCurrentRow(int index)
        {
            if (IsIndexValid(index))
            {
                this._gridColors.ClearSelection();
                this._gridColors.Rows[index].Selected = true;
                this._gridColors.CurrentCell = _gridColors.Rows[index].Cells[0];
                UtilUI.EnsureVisibleRow(_gridColors, index);
                this.UpdateUIColorButtons();
            }
        }

        /// <summary>
        /// 根据前面的设置及当前配色行的设置来重绘B或B替换后的颜色项
        /// </summary>
        private void DrawColorItem(Graphics g, Rectangle boundary, int itemIndex, bool isOldColor)
        {
            if (IsIndexValid(itemIndex))
            {
                // Inflate with negative amounts shrinks the rectangle on every side, keeping a
                // margin inside the cell.
                boundary.Inflate(-ColorItemHPadding, -ColorItemVPadding);

                Color c = isOldColor ? SimpleColor.GetBaseColor(_data.Items[itemIndex].OriginalColor) : SimpleColor.GetBaseColor(_data.Items[itemIndex].NewColor);
                UtilDrawing.FillRectangle(g, boundary, c);
                UtilDrawing.DrawRectangleFrame(g, boundary, Color.DarkGray, 1.0f);
            }
        }

        /// <summary>
        /// 根据当前颜色项内容来设置各个RibbonMenuButton控件的显示的颜色值
        /// </summary>
        private void UpdateUIColorButtons()
        {
            // With no current item the buttons simply keep their last values. SetControlStatus
            // disables their panels in that case.
            ColorReplacementItem currentItem = this.CurrentColorItem;
            if (currentItem == null)
            {
                return;
            }

            // The flag makes OnDataChanged ignore any DataChanged raised while the buttons are
            // loaded from the item. Without it, the half-updated buttons could be collected back
            // into the item.
            bool orgChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _btnOldColor.CurrentColor = SimpleColor.GetBaseColor(currentItem.OriginalColor);
                _btnOldColor.Refresh();
                _btnNewColor.CurrentColor = SimpleColor.GetBaseColor(currentItem.NewColor);
                _btnNewColor.Refresh();

                _btnNewColorAlpha.AlphaValue = currentItem.NewColor.Alpha;
            }
            finally
            {
                _changedByCode = orgChangedByCode;
            }
        }

        /// <summary>
        /// 根据颜色容差的数值来改变跟它相关的文本的显示
        /// </summary>
        private void UpdateUIForTolerance()
        {
            // The resource string is a format pattern that receives the stored tolerance, not the
            // track bar's live value.
            this._lblMatchingTolerance.Text = string.Format(Properties.Resources.FormReplaceColors_Tolerance, this._data.ColorMatchingTolerance);
        }

        #endregion

        #region Event Handlers

        #region Form Event Handlers
        /// <summary>
        /// Order matters here: rows must exist before UpdateUI and SetControlStatus read
        /// CurrentRow.
        /// </summary>
        private void FormReplaceColors_Load(object sender, EventArgs e)
        {
            try
            {
                InitGrid();
                this.UpdateUI();
                this.SetControlStatus();

                //设置大小变化时窗体底部的按钮总是处于中间位置
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // Sits outside the try, so UI events become live even if loading failed.
            _changedByCode = false;
        }

        private void FormReplaceColors_Resize(object sender, EventArgs e)
        {
            try
            {
                // Re-centers the OK and Cancel buttons whenever the form size changes.
                UtilUI.HCenterControls(this._pnlBottom, this._btnOK, this._btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Color Item Manipulation

        private void _btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The item goes into _data and a blank row is added to the grid together, which
                // keeps the counts equal. The new last row is then made current.
                ColorReplacementItem colorItem = ColorReplacementItem.ConstructDefaultReplacement();
                _data.Add(colorItem);

                _gridColors.Rows.Add();
                SetCurrentRow(_data.Count - 1);

                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int currentIndex = this.CurrentItemIndex;
                // The grid row is removed only when _data reports that the delete succeeded, so
                // the two counts never diverge. TrySelectIndex then picks the row that slid into
                // that position, or the one before it.
                if (this._data.DeleteItem(currentIndex))
                {
                    this._gridColors.Rows.RemoveAt(currentIndex);

                    TrySelectIndex(currentIndex);

                    this.UpdateUI();
                    this.SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnClone_Click(object sender, EventArgs e)
        {
            try
            {
                ColorReplacementItem colorItem = CurrentColorItem;
                if (colorItem != null)
                {
                    // The copy is appended at the end of the list, not next to the item it was
                    // cloned from.
                    ColorReplacementItem newColorItem = new ColorReplacementItem(colorItem);
                    this._data.Add(newColorItem);
                    this._gridColors.Rows.Add();
                    SetCurrentRow(this._data.Count - 1);
                    this.UpdateUI();
                }

                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnSwap_Click(object sender, EventArgs e)
        {
            try
            {
                var currentItem = this.CurrentColorItem;
                if (currentItem != null)
                {
                    // The new color is copied aside before it is overwritten. Both colors are then
                    // forced opaque, so any alpha set on the new color is lost in the swap.
                    var tempColor = new SimpleColor(currentItem.NewColor);
                    currentItem.NewColor.CopyFrom(currentItem.OriginalColor);
                    currentItem.NewColor.Alpha = 255;//新颜色总是不透明
                    currentItem.OriginalColor.CopyFrom(tempColor);
                    currentItem.OriginalColor.Alpha = 255;//旧颜色总是不透明

                    _gridColors.Refresh();
                    this.UpdateUI();
                    this.SetControlStatus();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                int index = CurrentItemIndex;
                if (index > 0)
                {
                    // Only the items in _data trade places. The grid rows are blank placeholders,
                    // so the Refresh below redraws them in the new order, and the selection moves
                    // along with the item.
                    ColorReplacementItem temp = this._data.Items[index];
                    _data.Items[index] = _data.Items[index - 1];
                    _data.Items[index - 1] = temp;

                    this.TrySelectIndex(index - 1);
                }
                _gridColors.Refresh();

                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                int index = CurrentItemIndex;
                if (index < this._data.Count - 1)
                {
                    // Mirrors the move-up handler: swaps the item with the one after it and keeps
                    // the moved item selected.
                    ColorReplacementItem temp = this._data.Items[index];
                    _data.Items[index] = _data.Items[index + 1];
                    _data.Items[index + 1] = temp;

                    this.TrySelectIndex(index + 1);
                }

                _gridColors.Refresh();

                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnEmptyAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the data and the rows are cleared. UpdateUIColorButtons returns early
                // without a current item, so the color buttons keep their old values while
                // SetControlStatus disables their panels.
                _data.ClearAll();
                _gridColors.Rows.Clear();
                _gridColors.Refresh();

                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnSaveToSystem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Copies the working set into the application settings and persists it. The
                // caller's settings stay unchanged until GetData is called.
                _appSettings.ColorReplacementSettings.CopyFrom(_data);
                AppEnvironment.GetInstance().SaveSettings();

                SystemEnv.GetInstance().ShowInfoBalloon(Properties.Resources.FormReplaceColors_SettingsSaved);

                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnLoadFromSystem_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces the whole working set, rebuilds the rows to the new count, and selects
                // the first item when there is one.
                _data.CopyFrom(_appSettings.ColorReplacementSettings);

                this.InitGrid();
                if (_data.Count > 0)
                {
                    this.TrySelectIndex(0);
                }

                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Preview Handlers
        private void btnPreviewReplacement_Click(object sender, EventArgs e)
        {
            try
            {
                if (_previewer != null)
                {
                    // Passes the working copy, so the preview includes edits not yet returned
                    // through GetData.
                    this._previewer.PreviewColorReplacement(this._data);
                }

                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnPreviewNoReplacement_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._previewer != null)
                {
                    this._previewer.PreviewNoColorReplacement();
                }

                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Grid Event Handlers

        private void _gridColors_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // The header row has RowIndex -1, which IsIndexValid rejects, so headers and any
                // other columns keep their default painting.
                int rowIndex = e.RowIndex;
                if (!IsIndexValid(rowIndex) || (e.ColumnIndex != ColNewColorIndex && e.ColumnIndex != ColOldColorIndex))
                {
                    return;
                }

                // The background, including any selection highlight, is painted first, then the
                // swatch on top. Setting Handled stops the grid from painting its own empty cell
                // content over it.
                e.PaintBackground(e.CellBounds, true);
                Graphics g = e.Graphics;
                using (var ag = new AutoRestoreGraphics(g, GraphicsQuality.Low))
                using (var cp = new ClipRegionSetter(g, e.ClipBounds))
                {
                    bool isOldColor = (e.ColumnIndex == ColOldColorIndex);
                    DrawColorItem(g, e.CellBounds, e.RowIndex, isOldColor);
                }

                e.Handled = true;
            }
            catch (Exception)
            {
                //在调整窗口大小到最大之后就变的无比大时，出现异常！
            }
        }

        /// <summary>
        /// Skipped during code-driven updates. The handlers that change the selection from code
        /// call UpdateUIColorButtons and SetControlStatus themselves.
        /// </summary>
        private void _gridColors_CurrentCellChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                this.UpdateUIColorButtons();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Pick Colors

        private void _btnPickColorOld_Click(object sender, EventArgs e)
        {
            try
            {
                ColorReplacementItem colorItem = this.CurrentColorItem;
                if (colorItem != null)
                {
                    // Only the first returned color is used. A null or empty result leaves the
                    // item and the UI unchanged.
                    var colors = this._screenOperationController.PickSingleColor();
                    if (colors != null && colors.Count > 0)
                    {
                        colorItem.OriginalColor.SetBaseColor(colors[0]);

                        this.UpdateUI();//进行第一次显示
                        _gridColors.Refresh();//进行第二次显示
                        this.SetControlStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnPickColorNew_Click(object sender, EventArgs e)
        {
            try
            {
                ColorReplacementItem colorItem = this.CurrentColorItem;
                if (colorItem != null)
                {
                    // Same flow as the old-color picker, but it sets only the base of the new
                    // color and keeps its alpha.
                    var colors = _screenOperationController.PickSingleColor();
                    if (colors != null && colors.Count > 0)
                    {
                        colorItem.NewColor.SetBaseColor(colors[0]);

                        this.UpdateUI();//进行第一次显示
                        _gridColors.Refresh();//进行第二次显示
                        this.SetControlStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region UI State Changed Event Handlers
        /// <summary>
        /// Shared handler for the track bar's ValueChanged and the DataChanged events of the three
        /// color buttons. Values are collected into _data first, then the swatches are redrawn,
        /// then UpdateUI writes the stored values back to the controls.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                this.CollectDataFromUI();
                this._gridColors.Refresh();
                this.UpdateUI();
                this.SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion
        #endregion

    }
}
