/*
 * Base user control for one page of the property dialog. Subclasses override the empty virtual
 * collect, update and preprocess hooks and route their child controls' events to the three
 * protected handlers. Each handler is gated by _changedByCode. The gate starts closed, so events
 * raised while code fills the page are ignored until StartInput opens it, and each handler closes
 * it while it runs so that control changes made by UpdateUI do not re-enter. A change marks the
 * page dirty and raises DataChanged, a transient edit collects transient data and raises
 * TransientDataChanged, and an unchanged notice clears the dirty flag and raises DataUnchanged.
 */
using System;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// PropertyDialog中某个属性类别的界面类
    /// </summary>
    public class SettingsControl : UserControl
    {
        /// <summary>
        /// This starts true, so the page ignores input events until StartInput sets it to false.
        /// </summary>
        protected bool _changedByCode = true;
        protected bool _isDirty = false;

        /// <summary>
        /// Set by OnDataChanged, cleared by OnDataUnchanged, Clear and StartInput, and writable by
        /// outside code.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>
        /// 非保存型数据(如鼠标刚进入picBox还未进行绘制操作形状就已经改变属性的那种情况)的改变事件
        /// </summary>
        public event EventHandler TransientDataChanged;

        /// <summary>
        /// 保存型数据的改变事件(此类属性数值改变后鼠标不进行绘制直接离开picBox，属性设置还是生效)
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// 属性值未发生改变事件(这种情况下Cancel一次属性设置，同时可以直接保存一次属性设置)
        /// </summary>
        public event EventHandler DataUnchanged;

        /// <summary>
        /// 执行非保存型数据的改变事件的方法
        /// </summary>
        protected void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                // These null checks skip raising an event that has no subscribers.
                TransientDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 执行保存型数据的改变事件的方法
        /// </summary>
        protected void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 执行属性未改变事件的方法
        /// </summary>
        protected void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 搜集此界面的属性类别下的数据
        /// </summary>
        public virtual void CollectData()
        {
        }

        /// <summary>
        /// 更新此界面的属性类别下显示的数据
        /// </summary>
        protected virtual void UpdateUI()
        {
        }

        /// <summary>
        /// 搜集此界面的属性类别下的数据(非保存型)
        /// </summary>
        protected virtual void CollectTransientData()
        {
        }

        /// <summary>
        /// 设定此界面的属性类别下的数据的初始状态
        /// </summary>
        protected virtual void SetControlStatus()
        {
        }

        /// <summary>
        /// DataChanged事件的执行函数
        /// </summary>
        /// <param name="sender">控件自己</param>
        /// <param name="e">事件参数</param>
        protected virtual void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {//如果是代码引起的改变，则不需要调用任何函数。
                return;
            }

            // The gate is closed before any work, so control events raised by CollectData or
            // UpdateUI return at the check above instead of recursing.
            _changedByCode = true;
            try
            {
                _isDirty = true;

                // Preprocessing comes first, then collect and update, so DataChanged subscribers
                // see data that is already collected and a page that is already refreshed.
                PreprocessDataChangeEvent(sender);

                CollectData(); //收集此界面的属性类别下的数据
                UpdateUI();    //更新此界面的属性类别下显示的数据

                FireEvent_DataChanged(); //执行保存型数据的改变事件
            }
            catch (Exception ex)
            {
                // If a step throws, the error is shown and DataChanged is not raised, but _isDirty
                // has already been set to true.
                LogHelper.ShowError(ex);
            }
            // The handler is entered only when the gate is open, so setting it to false here
            // restores its state on entry, whether or not an exception was caught.
            _changedByCode = false;
        }
        /// <summary>
        /// DataUnchanged事件的执行函数
        /// </summary>
        /// <param name="sender">控件自己</param>
        /// <param name="e">事件参数</param>
        protected virtual void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            _changedByCode = true;
            try
            {
                UpdateUI();  //更新此界面的属性类别下显示的数据

                // The dirty flag is cleared only after UpdateUI succeeds. If UpdateUI throws, the
                // page stays dirty and DataUnchanged is not raised.
                _isDirty = false;
                FireEvent_DataUnchanged(); //执行属性未改变事件
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        /// <summary>
        /// TransientDataChanged事件的执行函数
        /// </summary>
        /// <param name="sender">控件自己</param>
        /// <param name="e">事件参数</param>
        protected virtual void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            _changedByCode = true;

            try
            {
                // Unlike OnDataChanged, the transient path does not set the dirty flag or call
                // UpdateUI.
                PreprocessTransientDataChangeEvent(sender);
                CollectTransientData();                          //搜集此界面的属性类别下的数据(非保存型)
                FireEvent_TransientDataChanged(); //执行非保存型数据的改变事件
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        /// <summary>
        /// GetSettingsData,用于组装已经编辑好的最终数据
        /// </summary>
        /// <param name="data">输出参数</param>
        public virtual void GetSettingsData(IDataSettings data)
        {

        }

        /// <summary>
        /// GetTransientData,用于组装未编辑完成的临时数据
        /// </summary>
        /// <param name="data">输出参数</param>
        public virtual void GetTransientData(out ShapeDataSettings data)
        {
            // The base class yields null, so callers must handle null from any page that does not
            // override this method.
            data = null;
        }

        /// <summary>
        /// 获取Settings数据的Copy，用于Preview动作
        /// </summary>
        /// <param name="data"></param>
        public virtual void GetSettingsDataCopy(out IDataSettings data)
        {
            data = null;
        }

        /// <summary>
        /// 清除关联的资源
        /// </summary>
        public virtual void Clear()
        {
            // Only the dirty flag is reset here. The _changedByCode gate keeps its current state.
            _isDirty = false;
        }

        /// <summary>
        /// 一般用于DataChanged事件的执行函数中
        /// 在真正执行这类事件前做一些必要的前期处理
        /// 这一步很重要，不一定需要重写这个方法。
        /// </summary>
        /// <param name="sender">从sender中获取必要的参数已经数据，方便事件的执行</param>
        protected virtual void PreprocessDataChangeEvent(object sender)
        {

        }

        /// <summary>
        /// PreprocessTransientDataChangeEvent
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void PreprocessTransientDataChangeEvent(object sender)
        {

        }

        /// <summary>
        /// 开始进行界面的内部控件的消息响应
        /// </summary>
        public void StartInput()
        {
            // Call this after the page has been filled by code. From then on, user edits reach the
            // handlers, and the page starts out clean.
            _changedByCode = false;
            _isDirty = false;
        }
        
        /// <summary>
        /// 控件的初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SettingsControl
            // 
            this.Name = "SettingsControl";
            this.ResumeLayout(false);
        }
    }
}
