/*
 * Couples a UCLineDash pattern editor with a horizontal scroll bar that pages through its boxes,
 * and relays the editor's changes to listeners. Init must run first: it stores both controls and,
 * when both are non-null, hooks the editor's DataChanged and TransientDataChanged and the scroll
 * bar's ValueChanged. Every path that changes the pattern, the interval count or the start box
 * ends in Refresh. Refresh pins the view to box 0 when the whole pattern fits, repaints the editor
 * and resizes or hides the scroll bar. Handlers report exceptions through LogHelper instead of
 * letting them escape.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Controls
{
    // 虚线组合控件
    class DashPtnCtrl
    {
        UCLineDash _ucLineDash;
        System.Windows.Forms.HScrollBar _sbarDashPattern;

        /// <summary>
        /// 虚线组合模式
        /// </summary>
        public string DashPatterns
        {
            get { return _ucLineDash.Pattern; }
            set 
            { 
                _ucLineDash.Pattern = value;
                Refresh();
            }
        }
        public int DashIntervalNumber
        {
            get { return _ucLineDash.IntervalNum; }
            set 
            {
                _ucLineDash.IntervalNum = value; 
                Refresh();
            }
        }

        // 初始化虚线组合范例。如果任何参数为空，将会禁止设置虚线组合。
        public void Init(UCLineDash ucLineDash, System.Windows.Forms.HScrollBar sbarDashPattern)
        {
            _ucLineDash = ucLineDash;
            _sbarDashPattern = sbarDashPattern;
            if ((ucLineDash != null) && (sbarDashPattern != null))
            {
                ucLineDash.DataChanged += new System.EventHandler(OnDashPattern_DataChanged);
                ucLineDash.TransientDataChanged += new System.EventHandler(OnDashPattern_TransientDataChanged);

                sbarDashPattern.ValueChanged += new System.EventHandler(sbarDashPattern_ValueChanged);
            }
        }

        void sbarDashPattern_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The scroll position becomes the first visible box, and the editor is refreshed
                // before DashValueChanged so listeners see the scrolled state.
                _ucLineDash.StartBoxIndex = _sbarDashPattern.Value;
                Refresh();

                FireEvent_DashValueChanged();
            }
            catch(Exception err)
            {
                LogHelper.ShowError(err);
            }            
        }

        void OnDashPattern_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // Dash数据已经发生变化，向外发送此变化信息
                FireEvent_DashValueChanged();

                // Here the event goes out before the refresh, the reverse of the scroll bar
                // handler's order.
                Refresh();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        void OnDashPattern_TransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // Dash数据已经发生变化，向外发送此变化信息
                FireEvent_DashTransientValueChanged();
                Refresh();
            }
            catch (Exception err)
            {
                LogHelper.ShowError(err);
            }
        }

        // 根据虚线组合信息，更新滑动条
        void UpdateScrollBar()
        {
            int len = _ucLineDash.DashTotalLength;
            // The bar is hidden only when the view starts at box 0 and the whole pattern fits. A
            // nonzero start keeps it visible so the user can scroll back.
            if ((_ucLineDash.StartBoxIndex <= 0) && (len <= _ucLineDash.BoxNumbersInView))
            {
                _sbarDashPattern.Visible = false;
            }
            else
            {
                _sbarDashPattern.Minimum = 0;
                _sbarDashPattern.Maximum = len;
                _sbarDashPattern.SmallChange = 1;
                // With a WinForms scroll bar, the highest value the user can reach is Maximum -
                // LargeChange + 1; for a length of 20 and 8 boxes in view, that is 13.
                _sbarDashPattern.LargeChange = _ucLineDash.BoxNumbersInView;
                // Assigning a different Value raises ValueChanged, which re-enters
                // sbarDashPattern_ValueChanged and fires DashValueChanged.
                _sbarDashPattern.Value = _ucLineDash.StartBoxIndex;
                _sbarDashPattern.Visible = true;
            }
        }

        // 更新并显示和虚线组合相关信息，依次是：虚线组合区域、虚线组合滑动条；
        public void Refresh()
        {
            if (_ucLineDash.DashTotalLength <= _ucLineDash.BoxNumbersInView)
            {   // 强制使虚线组合显示完整
                _ucLineDash.StartBoxIndex = 0;
            }
            _ucLineDash.Invalidate();
            UpdateScrollBar();

        }
        public void UpdateBoxNumInView()
        {
            _ucLineDash.UpdateBoxNumInView();
        }

        public void SetControlStatus()
        {
            // Both controls are enabled only while the interval count is positive; zero or less
            // disables editing and scrolling.
            bool enabled = _ucLineDash.IntervalNum > 0;
            _ucLineDash.IsEnabled = enabled;
            _sbarDashPattern.Enabled = enabled;
        }

        /*!
          清除数据。
         */
        public void Clear()
        {
            // Clearing goes through Refresh so the start box and the scroll bar follow the emptied
            // pattern.
            _ucLineDash.Pattern = "";
            Refresh();
        }

        #region 事件

        // 当虚线组合数据发生变化时，此事件被触发

        public EventHandler DashValueChanged;

        void FireEvent_DashValueChanged()
        {
            // Both Fire methods check for null because the events are plain delegate fields that
            // have no subscribers until a caller assigns one.
            if (DashValueChanged != null)
            {
                DashValueChanged(this, new EventArgs());
            }
        }

        // 当虚线组合数据短暂发生变化时，此事件被触发
        public EventHandler DashTransientValueChanged;

        void FireEvent_DashTransientValueChanged()
        {
            if (DashTransientValueChanged != null)
            {
                DashTransientValueChanged(this, new EventArgs());
            }
        }
        #endregion
    }
}
