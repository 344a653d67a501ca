/*
 * Keeps a vertical scroll bar and a custom horizontal scroll bar in step with the image's display
 * position, which it reads from an IImageSpaceConverter. Update copies the display size, view size
 * and position into each bar's Maximum, LargeChange and Value. While it does so it raises
 * _isChangedByCode, so the ValueChanged handlers ignore those writes. When a bar's value changes
 * any other way, its handler moves the picture box to the negated bar value on that axis.
 * DetermineScrollBarsVisibility works out from the zoom factor which bars should show, and
 * SetVisible applies the result. The Scroll and MicroScroll methods step a visible bar by a full
 * or a fifth LargeChange, and those changes reach the picture box through the same handlers.
 */
using System;

using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

//
//图像水平和竖直方向滚动条控制器
//负责图像的显示区域原始图像的坐标位置转换
//
//图像的显示分以下3个区域：
//1. 图像初始区域
//2. 图像显示区域，对初始区域缩放并平移后
//3. 窗口区域，即经缩放平移的区域与窗口后的交集区域
namespace minoTec.ImageViewer
{
    //图像滚动条相关的控制器
    public class ImageScrollBarControl
    {
        #region --- 数据成员 ---
        //滚动条控件
        private VScrollBar _vScrollBar;
        private HScrollBarImageControl _hScrollBarCtrl;

        // 图像内外坐标转换器
        private IImageSpaceConverter _imageSpaceConverter;

        //图像数据提供器
        private ImageProvider _imageProvider;

        //绘制控件
        private IPicBox _picBox;

        //标志滚动条位置是程序产生还是用户拖动引起
        bool _isChangedByCode;
        #endregion

        #region --- 公有属性 ---

        // 竖直滚动条的宽度
        public int WidthVScrollBar
        {
            get { return _vScrollBar.Width; }
            // Changing the width here does not update the horizontal bar's right padding; that
            // happens only when Clear or SetVisible runs.
            set { _vScrollBar.Width = value; }
        }

        // 水平滚动条的高度
        public int HeightHScrollBar
        {
            get { return _hScrollBarCtrl.Height; }
            set { _hScrollBarCtrl.Height = value; }
        }

        //竖直滚动条是否可见
        public bool VScrollBarVisible
        {
            get { return _vScrollBar.Visible; }
        }

        //水平滚动条是否可见
        public bool HScrollBarVisible
        {
            get { return _hScrollBarCtrl.Visible; }
        }
        #endregion

        #region --- 构造、析构函数 ----
        //构造初始化
        public ImageScrollBarControl(VScrollBar vScrollBar,
                                     HScrollBarImageControl hScrollBarCtrl,
                                     IImageSpaceConverter imageSpaceConverter,
                                     ImageProvider imageProvider,
                                     IPicBox picBox)
        {
            _vScrollBar = vScrollBar;
            _hScrollBarCtrl = hScrollBarCtrl;

            _imageSpaceConverter = imageSpaceConverter;
            _imageProvider = imageProvider;

            _picBox = picBox;   

            // 捆绑滚动条的变化事件
            _vScrollBar.ValueChanged += OnVScrollBarValueChanged;
            // The handlers move the picture box only while _isChangedByCode is false, which is the
            // state outside Update.
            _hScrollBarCtrl.ValueChanged += OnHScrollBarCtrlValueChanged;

            // Starts with both bars hidden and the horizontal bar's right padding at 0.
            Clear();
        }
        #endregion

        #region ----- 滚动条事件触发方法 ------
        //竖直滚动条值变化引发的事件
        private void OnVScrollBarValueChanged(object sender, EventArgs e)
        {
            //若该事件是由程序设置滚动条产生的
            if (_isChangedByCode)
            {
                //已经设置过显示图像的位置，不需要重复设置
                return;
            }

            try
            {
                int xDisp = 0;
                int yDisp = 0;
                // The current horizontal position is read so that only the vertical coordinate
                // changes. For example, a bar value of 120 gives yDisp -120, placing the image 120
                // pixels above the view top.
                _imageSpaceConverter.GetDisplayPosition(out xDisp, out yDisp);
                yDisp = -_vScrollBar.Value;
                _picBox.DisplayAt(xDisp, yDisp);
            }
            catch (Exception ex)
            {
                // Failures here go through LogHelper.ShowError, while the horizontal handler uses
                // LogError.
                LogHelper.ShowError(ex);
            }
        }

        //水平滚动条值变化引发的事件
        private void OnHScrollBarCtrlValueChanged(object sender, EventArgs e)
        {
            //若该事件是由程序设置滚动条产生的
            if (_isChangedByCode)
            {
                //已经设置过显示图像的位置，不需要重复设置
                return;
            }

            try
            {
                int xDisp = 0;
                int yDisp = 0;
                _imageSpaceConverter.GetDisplayPosition(out xDisp, out yDisp);
                // Mirrors the vertical handler: a value of 50 gives xDisp -50 and leaves yDisp as
                // it was.
                xDisp = -_hScrollBarCtrl.Value;
                _picBox.DisplayAt(xDisp, yDisp);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex);
            }
        }
        #endregion

        #region ------- 滚动条控件相关操作方法. ----
        /// <summary>
        /// 将垂直和水平滚动条控件不可见且值设为默认值
        /// </summary>
        public void Clear()
        {
            // Hiding the vertical bar before recomputing the padding makes the padding come out as
            // 0.
            _vScrollBar.Visible = false;
            _hScrollBarCtrl.Visible = false;

            SetHScrollBarRightPaddings();
        }

        /// <summary>
        /// 根据图像的尺寸，显示图像的比例和滚动条的大小
        /// 确定哪些滚动条应该显示
        /// 用当前的状态来判断将来的状态
        /// 后果是使显示的图像边距远小于固定值
        /// </summary>
        /// <param name="zoomFactor">图像的放大比例</param>
        /// <param name="visibleH">返回结果：水平滚动条是否可见</param>
        /// <param name="visibleV">返回结果：垂直滚动条是否可见</param>
        /// <returns>返回值：滚动条的可见性是否发生了变化</returns>
        public bool DetermineScrollBarsVisibility(double zoomFactor,
                                                  out bool visibleH,
                                                  out bool visibleV)
        {
            // Both results start false. That is the answer for full-extent display, where no bar
            // is needed.
            visibleH = false;
            visibleV = false;
            // The visibility before any change is captured here. The helpers also read the live
            // Visible flags to adjust the view size for bars that would appear or disappear.
            bool hBarVisibleOld = _hScrollBarCtrl.Visible;
            bool vBarVisibleOld = _vScrollBar.Visible;

            // A zoom factor of zero or less means full-extent display. The return value then only
            // reports whether either bar is currently showing.
            if (zoomFactor <= 0)
            {
                //是全屏显示的情形
                if (hBarVisibleOld != visibleH || vBarVisibleOld != visibleV)
                {
                    return true;
                }

                return false;
            }

            //计算垂直滚动条的可见性
            visibleV = DetermineVScrollBarVisible(zoomFactor, hBarVisibleOld);

            //计算水平滚动条的可见性
            visibleH = DetermineHScrollBarVisible(zoomFactor, visibleV);

            //不用修改水平滚动条的时候，再次尝试修改垂直滚动条可见性
            //即：改变了水平滚动条的可见性后因而影响了垂直滚动条的可见性，
            //有必要再检查一次垂直方向是否可以再次改变可见性
            if (vBarVisibleOld == visibleV && hBarVisibleOld != visibleH)
            {
                // The vertical bar was first decided with the old horizontal state. If the
                // horizontal bar has just flipped while the vertical did not, the vertical is
                // decided again. For example, an image slightly shorter than the view needs a
                // vertical bar only once a horizontal bar takes up height.
                visibleV = DetermineVScrollBarVisible(zoomFactor, visibleH);
            }

            // True when either bar's visibility would differ from now. The out values can then be
            // handed to SetVisible.
            if (hBarVisibleOld != visibleH || vBarVisibleOld != visibleV)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 更新垂直和水平滚动条控件
        /// </summary>
        public void Update()
        {
            // The previous flag is saved and restored in finally. This lets Update run inside
            // another code-driven change and still resets the flag if a setter throws.
            bool isChangedOld = _isChangedByCode;
            _isChangedByCode = true;
            try
            {
                int widthDisp = 0, heightDisp = 0;
                int widthView = 0, heightView = 0;
                int xDisp = 0, yDisp = 0;

                //图像显示物理坐标范围
                _imageSpaceConverter.GetDisplaySize(out widthDisp, out heightDisp);

                //有效内容区域坐标
                _imageSpaceConverter.GetViewSize(out widthView, out heightView);

                //图像显示的位置坐标
                _imageSpaceConverter.GetDisplayPosition(out xDisp, out yDisp);

                // Maximum is the full displayed extent and LargeChange the visible extent. Maximum
                // is assigned before Value because a WinForms scroll bar rejects a Value outside
                // its range. Example: display height 2000, view 500 and image top at -300 give
                // Maximum 2000, LargeChange 500 and Value 300. The Max calls turn negative sizes
                // and positive offsets (a centred image) into 0.
                _vScrollBar.Maximum = Math.Max(heightDisp, 0);
                _vScrollBar.LargeChange = Math.Max(heightView, 0);
                _vScrollBar.Value = Math.Max(-yDisp, 0);

                _hScrollBarCtrl.Maximum = Math.Max(widthDisp, 0);
                _hScrollBarCtrl.LargeChange = Math.Max(widthView, 0);
                _hScrollBarCtrl.Value = Math.Max(-xDisp, 0);
            }
            finally
            {
                _isChangedByCode = isChangedOld;
            }
        }

        /// <summary>
        /// 根据相关设置，修改滚动条的可见性
        /// </summary>
        /// <param name="visibleHBar">true:水平滚动条可见；false:不可见</param>
        /// <param name="visibleVBar">true:垂直滚动条可见；false:不可见</param>
        public void SetVisible(bool visibleHBar, bool visibleVBar)
        {
            // Visibility is set first because SetHScrollBarRightPaddings reads the vertical bar's
            // Visible flag.
            _vScrollBar.Visible = visibleVBar;
            _hScrollBarCtrl.Visible = visibleHBar;

            SetHScrollBarRightPaddings();
        }

        //竖直滚动条向上滚动
        public void ScrollUp()
        {
            if (!_vScrollBar.Visible)
                return;

            // Moves up one page, clamped to Minimum so the value never goes below the bar's range.
            int value = _vScrollBar.Value - _vScrollBar.LargeChange;
            int minimum = _vScrollBar.Minimum;
            if (value < minimum)
            {
                value = minimum;
            }

            _vScrollBar.Value = value;
        }

        //竖直滚动条向下滚动
        public void ScrollDown()
        {
            if (!_vScrollBar.Visible)
                return;

            int value = _vScrollBar.Value + _vScrollBar.LargeChange;
            // The upper limit is Maximum minus LargeChange, the value that shows the last page.
            // For example, Maximum 2000, LargeChange 500 and Value 1300 would give 1800, which is
            // clamped to 1500.
            int maximum = _vScrollBar.Maximum - _vScrollBar.LargeChange;
            if (value > maximum)
            {
                value = maximum;
            }

            _vScrollBar.Value = value;
        }

        //水平滚动条向左滚动
        public void ScrollLeft()
        {
            if (!_hScrollBarCtrl.Visible)
                return;

            int value = _hScrollBarCtrl.Value - _hScrollBarCtrl.LargeChange;
            int minimum = _hScrollBarCtrl.Minimum;
            if (value < minimum)
            {
                value = minimum;
            }

            _hScrollBarCtrl.Value = value;
        }

        //水平滚动条向右滚动
        public void ScrollRight()
        {
            if (!_hScrollBarCtrl.Visible)
                return;

            int value = _hScrollBarCtrl.Value + _hScrollBarCtrl.LargeChange;
            int maximum = _hScrollBarCtrl.Maximum - _hScrollBarCtrl.LargeChange;
            if (value > maximum)
            {
                value = maximum;
            }

            _hScrollBarCtrl.Value = value;
        }

        //竖直滚动条向上滚动极小幅度
        public void MicroScrollUp()
        {
            if (!_vScrollBar.Visible)
                return;

            // Steps by a fifth of a page using integer division. LargeChange 500 moves 100, while
            // a LargeChange below 5 moves nothing.
            int value = _vScrollBar.Value - _vScrollBar.LargeChange / 5;
            int minimum = _vScrollBar.Minimum;
            if (value < minimum)
            {
                value = minimum;
            }

            _vScrollBar.Value = value;
        }

        //竖直滚动条向下滚动极小幅度
        public void MicroScrollDown()
        {
            if (!_vScrollBar.Visible)
                return;

            int value = _vScrollBar.Value + _vScrollBar.LargeChange / 5;
            // The lower bound is the same last-page limit used by ScrollDown.
            int maximum = _vScrollBar.Maximum - _vScrollBar.LargeChange;
            if (value > maximum)
            {
                value = maximum;
            }

            _vScrollBar.Value = value;
        }

        //水平滚动条向左滚动极小幅度
        public void MicroScrollLeft()
        {
            if (!_hScrollBarCtrl.Visible)
                return;

            // Same fifth-of-a-page step as MicroScrollUp, applied to the horizontal bar and
            // clamped to Minimum.
            int value = _hScrollBarCtrl.Value - _hScrollBarCtrl.LargeChange / 5;
            int minimum = _hScrollBarCtrl.Minimum;
            if (value < minimum)
            {
                value = minimum;
            }

            _hScrollBarCtrl.Value = value;
        }

        //水平滚动条向右滚动极小幅度
        public void MicroScrollRight()
        {
            if (!_hScrollBarCtrl.Visible)
                return;

            // Clamped to Maximum minus LargeChange, as in ScrollRight.
            int value = _hScrollBarCtrl.Value + _hScrollBarCtrl.LargeChange / 5;
            int maximum = _hScrollBarCtrl.Maximum - _hScrollBarCtrl.LargeChange;
            if (value > maximum)
            {
                value = maximum;
            }

            _hScrollBarCtrl.Value = value;
        }
        #endregion

        #region ------- 操作滚动条控件的辅助方法. ----------
        //判断是否图像是否存在
        private bool HasImage()
        {
            return _imageProvider.HasImage;
        }

        //根据图像和视图的大小的对比，确定水平滚动条是否应该可见
        private bool DetermineHScrollBarVisible(double zoomFactor,
                                                bool visibleVBarWouldbe)
        {
            int vBarWidth = _vScrollBar.Width;

            //去掉滚动条，有效视区的范围
            int widthView = _imageSpaceConverter.ViewWidth;
            // The adjustment treats ViewWidth as measured with the vertical bar's current
            // visibility. It adds the bar width back when a showing bar would be hidden, subtracts
            // it when a hidden bar would appear, and leaves the width as is otherwise.
            int widthViewValid = widthView;

            //滚动条真实可见性的判断
            if (_vScrollBar.Visible && visibleVBarWouldbe)
            {
                //目前存在，还应该显示时，不用加
            }
            else if (_vScrollBar.Visible && !visibleVBarWouldbe)
            {
                //目前存在，不应该显示时，有效视区增加
                widthViewValid = widthView + vBarWidth;
            }
            else if (!_vScrollBar.Visible && visibleVBarWouldbe)
            {
                //目前不存在，应该显示时，有效视区减少
                widthViewValid = widthView - vBarWidth;
            }

            //用当前的状态来判断将来的状态
            //后果是使显示的图像边距远小于固定值
            if ((int)(_imageSpaceConverter.CanvasWidth * zoomFactor) > widthViewValid)
            {
                // The bar is needed when the scaled canvas width, truncated to int, exceeds the
                // adjusted width. For example, a canvas 800 wide at zoom 1.5 gives 1200, which
                // needs a bar in a view 1000 wide.
                return true;
            }

            return false;
        }

        //根据图像和视图的大小的对比，确定垂直滚动条是否应该可见
        private bool DetermineVScrollBarVisible(double zoomFactor,
                                                bool visibleHBarWouldbe)
        {
            // Same adjustment as the horizontal case, using the horizontal bar's height. Here the
            // local named widthView holds the view height.
            int hBarHeight = _hScrollBarCtrl.Height;

            //去掉滚动条，有效视区的范围
            int widthView = _imageSpaceConverter.ViewHeight;
            int widthViewValid = widthView;

            //滚动条真实可见性的判断
            if (_hScrollBarCtrl.Visible && visibleHBarWouldbe)
            {
                //目前存在，还应该显示时，不用加
            }
            else if (_hScrollBarCtrl.Visible && !visibleHBarWouldbe)
            {
                //目前存在，不应该显示时，有效视区增加
                widthViewValid = widthView + hBarHeight;
            }
            else if (!_hScrollBarCtrl.Visible && visibleHBarWouldbe)
            {
                //目前不存在，应该显示时，有效视区减少
                widthViewValid = widthView - hBarHeight;
            }

            //用当前的状态来判断将来的状态
            //后果是使显示的图像边距远小于固定值
            if ((int)(_imageSpaceConverter.CanvasHeight * zoomFactor) > widthViewValid)
            {
                // For example, a canvas 400 high at zoom 1.2 gives 480, which needs no bar in a
                // view 500 high.
                return true;
            }

            return false;
        }

        //设置水平滚动条右边的一个Padding,依赖于竖直滚动条的可见性
        private void SetHScrollBarRightPaddings()
        {
            // Right padding equals the vertical bar's width while that bar is visible and 0
            // otherwise. It is recomputed after each visibility change made by Clear and
            // SetVisible.
            _hScrollBarCtrl.RightPaddings = _vScrollBar.Visible ? _vScrollBar.Width : 0;
        }
        #endregion
    }
}
