using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using minoTec.Native;
using minoTec.Interface;


namespace minoTec.Utility
{
    /// <summary>
    /// 从带图片的数据列表中选取一个数据项的按钮。
    /// 内部通过ContextMenu实现。
    /// </summary>
    public class SelectListItemButton : RibbonMenuButton
    {
        /// <summary>
        /// Caps the picker's height so a long list scrolls inside the menu instead of growing past
        /// this many pixels.
        /// </summary>
        const int ContentMaxHeight = 300;

        /// <summary>
        /// 内部用来显示/管理内容的ContextMenu.
        /// </summary>
        ContextMenuStrip _menu;

        /// <summary>
        /// ContextMenu 中承载_ucPicker的宿主.
        /// </summary>
        ToolStripControlHost _host;

        /// <summary>
        /// 显示在_menu 中的自定义UCListItemPicker.
        /// </summary>
        UCListItemPicker _ucPicker;

        /// <summary>
        /// 包含内容数据。
        /// </summary>
        IListItemsDisplayer _data;

        /// <summary>
        /// 提供绘制按钮的功能。
        /// </summary>
        IContentDrawer _contentDrawer;

        /// <summary>
        /// 菜单是否是由代码关闭的.
        /// </summary>
        bool _closedByCode = false;

        /// <summary>
        /// 用户选择的项在列表里的位置序号，用0,1,2... 表示
        /// 如果是-1 说明使用者没有选.
        /// 进入菜单时会将此值设为-1.
        /// </summary>
        int _indexCurrentItem = -1;

        /// <summary>
        /// Index of the item the picker is previewing (hover or keyboard focus), -1 when none; it
        /// can differ from _indexCurrentItem until the user commits.
        /// </summary>
        int _indexTransientItem = -1;

        /// <summary>
        /// 用户“所选的项在列表里的位置”发生变化时引发此事件.
        /// 暂不影响CurrentSelectedItemIndex值
        /// </summary>
        public event EventHandler TransientDataChanged;

        /// <summary>
        /// 用户所选项目改变了，需要外部进行处理。
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// 用户点击选中了之前已经选中的项时引发；
        /// </summary>
        public event EventHandler DataUnchanged;

        /// <summary>
        /// 用户当前选中的项.
        /// </summary>
        public int CurrentSelectedItemIndex
        {
            get { return _indexCurrentItem; }
        }

        /// <summary>
        /// 当前可能正预览选择的项.
        /// </summary>
        public int TransientSelectedItemIndex
        {
            get { return _indexTransientItem; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectListItemButton"/> class.
        /// </summary>
        public SelectListItemButton()
        {
            _menu = new ContextMenuStrip();
            // AutoSize is off so the menu keeps the size set in UpdateMenuSize rather than
            // measuring its hosted control itself.
            _menu.AutoSize = false;

            // 显示图片区域,这块区域显示为灰色,目前不知道如何显示为透明.
            _menu.ShowImageMargin = false;

            // 选中的项右侧是否显示选中标志,本例不显示.
            _menu.ShowCheckMargin = false;

            // 必须先创建好UCListItemPicker
            CreatePickerUserControl();
            // The host is added once: under Mono a hosted control that is cleared from the menu and
            // added again loses its Parent for good, and the drop-down opens blank.
            _menu.Items.Add(_host);


            // 设置menu为正式下拉控件.
            this.DropDownControl = _menu;
        }

        /// <summary>
        /// 设置按钮的数据源并缓存后续的内容绘制接口。
        /// </summary>
        /// <param name="data">绘制数据接口。</param>
        /// <param name="contentDrawer">提供绘制按钮的功能。</param>
        public void Init(IListItemsDisplayer data, IContentDrawer contentDrawer)
        {
            _data = data;
            // The picker must get the data before UpdateContent asks it for PreferedWidth and
            // PreferedHeight.
            _ucPicker.Init(_data);
            _contentDrawer = contentDrawer;
        }

        /// <summary>
        /// 用以通用模型刷新按钮的状态显示。
        /// </summary>
        public void UpdateContent()
        {
            _ucPicker.Width = _ucPicker.PreferedWidth;
            int preferedHeight = _ucPicker.PreferedHeight;
            // MinimumSize is set to the preferred size so the host cannot shrink the picker below
            // what its content needs.
            // MaximumSize pins it as well: a host that sizes the picker to its preferred size (a
            // drop-down menu under Mono) would otherwise grow it past the menu and cut it off.
            _ucPicker.MaximumSize = Size.Empty;
            _ucPicker.MinimumSize = new Size(_ucPicker.PreferedWidth, preferedHeight);
            _ucPicker.MaximumSize = _ucPicker.MinimumSize;
            _ucPicker.Height = preferedHeight;

            // 让菜单显示为内容的背景色.
            _menu.BackColor = _ucPicker.BackColor;
            // Must come after the picker has been sized, because the menu size is derived from
            // _host's size.
            UpdateMenuSize();
        }

        /// <summary>
        /// 获取用户选中项在列表里的位置序号.
        /// 如果没有选中项，返回-1.
        /// </summary>
        public int GetData()
        {
            return _indexCurrentItem;
        }

        /// <summary>
        /// 设置选择控件选中项的位置序号.
        /// </summary>
        public void SetData(int index)
        {
            _indexCurrentItem = index;
            _ucPicker.CurrentSelectedIndex = index;
        }

        /// <summary>
        /// Menu size is host size plus menu padding on each side; for example a 200x150 host with
        /// padding 2 on every side gives a 204x154 menu.
        /// </summary>
        private void UpdateMenuSize()
        {
            //  host.Size其实是包括了padding的了，不会比content大。所以Menu的尺寸就是host.Size
            _menu.Width = _host.Width + _menu.Padding.Left + _menu.Padding.Right;
            _menu.Height = _host.Height + _menu.Padding.Top + _menu.Padding.Bottom;
        }

        /// <summary>
        /// 创建picker user control 
        /// </summary>
        private void CreatePickerUserControl()
        {
            _ucPicker = new UCListItemPicker();
            _ucPicker.MaxHeight = ContentMaxHeight;
            _ucPicker.DataChanged += _ucPicker_DataChanged;
            _ucPicker.TransientDataChanged += _ucPicker_TransientDataChanged;
            _ucPicker.AskForClose += _ucPicker_AskForClose;

            // The host wraps the picker once here and is reused; UpdateContent only sizes it.
            _host = new ToolStripControlHost(_ucPicker);
            // The picker is placed at the host's top: under Mono the menu lays the host out while
            // the picker still has its old height, and a centred picker then stays that far off.
            _host.ControlAlign = ContentAlignment.TopCenter;
        }

        /// <summary>
        /// 打开下拉菜单时刷新列表选择器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnDropDownControlOpening(object sender, CancelEventArgs e)
        {
            try
            {
                // With no data or an empty list the dropdown is cancelled, so the picker never
                // opens with nothing to pick.
                if (_data == null || _data.Count <= 0)
                {
                    e.Cancel = true;
                    return;
                }

                // 刷新整个列表为新的范围.icon等元素重新读取.
                _indexCurrentItem = -1;
                _indexTransientItem = - 1;
                _closedByCode = false;

                _ucPicker.CurrentSelectedIndex = -1;

                // 刷新列表显示.
                _ucPicker.UpdateUI();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 菜单关闭时如有改变则激发事件 type changed.
        /// </summary>
        protected override void OnDropDownControlClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                // The base handler runs first; the change check below then compares against the
                // picker's final selection.
                base.OnDropDownControlClosed(sender, e);

                // 读取此按钮的数据
                bool changed = _indexCurrentItem != _ucPicker.CurrentSelectedIndex;

                // When the user closes the menu, whatever the picker holds becomes the committed
                // index, even when the menu was closed by clicking outside.
                if (!_closedByCode)
                    _indexCurrentItem = _ucPicker.CurrentSelectedIndex;

                // When the menu was closed by code, the handler that closed it has already raised
                // DataChanged or DataUnchanged, so raising again here would fire twice.
                if (!_closedByCode)
                {
                    if (changed)
                        FireEvent_DataChanged();
                    else
                        FireEvent_DataUnchanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 绘制图片部分用以快速显示内容。
        /// </summary>
        protected override void DrawImage(Graphics g)
        {
            if (_contentDrawer != null)
            {
                var areaContent = GetImageRectangle();
                _contentDrawer.DrawContents(g, areaContent);
            }
        }

        /// <summary>
        /// 根据图片位置，变长宽度高度，控制单个图标显示大小
        /// </summary>
        protected override void DecideImageSize(EImageLocation imagelocation, int offsetX, int offsetY,
            out int wImage, out int hImage)
        {
            switch (imagelocation)
            {

                case EImageLocation.Right:
                case EImageLocation.Left:
                    wImage = this.Width - (offsetX * 2);
                    // A zero in _maxImageSize means no cap, so only a non-zero limit clamps the
                    // width.
                    if (wImage > _maxImageSize.X && _maxImageSize.X != 0)
                    {
                        wImage = _maxImageSize.X;
                    }
                    hImage = this.Height - _splitDistance;
                    break;
                case EImageLocation.Top:
                case EImageLocation.Bottom:
                    hImage = this.Height - (offsetY * 2);
                    // Same rule for height: a zero _maxImageSize.Y leaves the height uncapped.
                    if (hImage > _maxImageSize.Y && _maxImageSize.Y != 0)
                    {
                        hImage = _maxImageSize.Y;
                    }
                    wImage = this.Width - (offsetX * 2) - _splitDistance;
                    break;
                default:
                    wImage = this.Width - _splitDistance;
                    hImage = this.Height - _splitDistance;
                    break;
            }
        }

        public override Rectangle GetImageRectangle()
        {
            // The size is recomputed on every call, so it follows the button's current Width and
            // Height.
            DecideImageSize(_imageLocation, _imageOffsetX, _imageOffsetY, out _imageWidth, out _imageHeight);

            return GetImageRectangle(_imageLocation, _imageWidth, _imageHeight);
        }

        /// <summary>
        /// FIRE事件: 预览的项发生了变化
        /// </summary>
        void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// FIRE事件: 所选项发生了变化
        /// </summary>
        void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// FIRE事件: 所选项没有发生变化
        /// </summary>
        void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        void _ucPicker_TransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // The transient index is copied before the event fires, so handlers that read
                // TransientSelectedItemIndex see the new value.
                _indexTransientItem = _ucPicker.TransientSelectedIndex;
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 选中项改变后发生事件
        /// </summary>
        void _ucPicker_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // 立即响应用户的选择改变.
                _indexCurrentItem = _ucPicker.CurrentSelectedIndex;
                // The preview follows the committed pick, so the two indexes agree after a click.
                _indexTransientItem = _indexCurrentItem;

                // 直接关闭菜单.
                _closedByCode = true;
                UtilUI.CloseDropDown(_menu);
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        /// <summary>
        /// Only an OK result commits the picker's selection; any other result keeps the index the
        /// menu had before.
        /// </summary>
        void _ucPicker_AskForClose(object sender, AskToCloseEventArgs e)
        {
            // 记下菜单打开时的数据.
            int indexOldData = _indexCurrentItem;

            // 保存内容
            if (e.DialogResult == DialogResult.OK)
            {
                _indexCurrentItem = _ucPicker.CurrentSelectedIndex;
                _indexTransientItem = _indexCurrentItem;
            }

            // 关闭
            _closedByCode = true;
            UtilUI.CloseDropDown(_menu);

            // 通知外围代码处理
            if (_indexCurrentItem == indexOldData)
                FireEvent_DataUnchanged();
            else
                FireEvent_DataChanged();
        }
    }
}
