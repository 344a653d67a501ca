/*
 * Dialog for editing bulleted list settings, where a bullet type list chooses which of two
 * editors, symbol or image, is shown. It keeps a committed copy and a preview copy of the
 * settings. A committed edit is collected into the committed copy, mirrored into the preview copy
 * and sent to the listener. A symbol preview edit updates only the preview copy and sends that,
 * and DataUnchanged resends the committed copy. The load handler builds the display from whatever
 * the committed copy holds at that time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 设置项目符号
    /// </summary>
    public partial class FormEditBulletedList : Form
    {
        #region 定义
        /// <summary>
        /// 当前数据
        /// </summary>
        private BulletedListSettings _currentData;

        /// <summary>
        /// 临时数据
        /// </summary>
        private BulletedListSettings _transientData;

        /// <summary>
        /// 编号格式
        /// </summary>
        private NumeralSystem _symbolCharFormat;

        /// <summary>
        /// 事件触发接口
        /// </summary>
        private IDataEventListener _dataEventListener;

        /// <summary>
        /// 列表：项目符号类型
        /// </summary>
        private ComboDropList _clistBulletType;

        /// <summary>
        /// 代码中修改控件数据，不触发事件
        /// </summary>
        private bool _changedByCode = true;

        /// <summary>
        /// 是否显示保存按钮
        /// </summary>
        private bool _showSaveButton = true;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormEditBulletedList(IDataEventListener dataEventListener,
                                    bool showSaveButton = true)
        {
            // The flag starts true, so any combo box event raised during InitializeComponent or
            // InitMembers is ignored by OnDataChanged; it is cleared once setup is done.
            this._dataEventListener = dataEventListener;
            this.InitializeComponent();
            this.InitMembers();
            // Stored after InitMembers; it takes effect when SetControlStatus runs on load.
            this._showSaveButton = showSaveButton;
            this._changedByCode = false;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitMembers()
        {
            this._currentData = new BulletedListSettings();
            this._transientData = new BulletedListSettings();

            this._clistBulletType = new ComboDropList();
            this._clistBulletType.Init(this._cboxBulletType);
            // Each list item carries its BulletType value as an integer key, which UpdateUI and
            // CollectDataFromUI convert back and forth.
            this._clistBulletType.AddItem((int)BulletType.Symbol, Properties.Resources.FormEditBulletedList_Symbol);
            this._clistBulletType.AddItem((int)BulletType.Image, Properties.Resources.FormEditBulletedList_Image);

            // 修改菜单的渲染模式
            this._toolStrip.Renderer = new CustomToolStripSystemRenderer();

            // 修改子控件
            this._ucEditImageBullet.Dock = DockStyle.Fill;
            // Both editors fill the main panel; SetControlStatus leaves only the one for the
            // current type visible.
            this._ucEditSymbolBullet.Dock = DockStyle.Fill;

        }
        #endregion

        #region 外部接口
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetData( BulletedListSettings data,
                            NumeralSystem symbolCharFormat)
        {
            // The numbering format is only stored here and is handed back unchanged by GetData.
            this._symbolCharFormat = symbolCharFormat;

            // 复制数据
            this._currentData.CopyFrom(data);
            // Committed and preview copies start equal, and both editors are loaded from the
            // caller's object whatever its type, so either can be shown after a type switch.
            this._transientData.CopyFrom(data);

            // 子控件获取数据
            this._ucEditSymbolBullet.SetData(data);
            this._ucEditImageBullet.SetData(data);
        }

        /// <summary>
        /// 获取设置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void GetData(BulletedListSettings data,
                            out NumeralSystem symbolCharFormat)
        {
            // 复制数据
            if ( data != null )
            {
                // A null target is skipped, but the numbering format is still returned.
                data.CopyFrom(this._currentData);
            }

            symbolCharFormat = this._symbolCharFormat;
        }
        #endregion

        #region 数据改变操作
        /// <summary>
        /// 更新UI
        /// </summary>
        private void UpdateUI()
        {
            bool oldMode = this._changedByCode;
            // Setting the list's current item from code can raise SelectedIndexChanged, so the
            // flag keeps OnDataChanged from recollecting, and finally restores it even on error.
            this._changedByCode = true;

            try
            {
                // 子控件数据更新
                this._clistBulletType.CurrentItemInt = (int)this._currentData.BulletType;
            }
            finally
            {
                this._changedByCode = oldMode;
            }
        }

        /// <summary>
        /// 收集数据
        /// </summary>
        private void CollectDataFromUI()
        {
            // Only the editor for the chosen type is read; a type other than Symbol or Image
            // collects nothing beyond the type itself.
            this._currentData.BulletType = (BulletType)this._clistBulletType.CurrentItemInt;

            switch (this._currentData.BulletType)
            {
                case BulletType.Symbol:
                    this._ucEditSymbolBullet.GetData(this._currentData);
                    break;
                case BulletType.Image:
                    this._ucEditImageBullet.GetData(this._currentData);
                    break;
            }
        }

        /// <summary>
        /// 收集临时变量
        /// </summary>
        private void CollectTransientDataFromUI()
        {
            // Previews exist only for symbol bullets; with image bullets the preview copy stays as
            // last synchronized, and OnTransientDataChanged resends it unchanged.
            if ( this._currentData.BulletType != BulletType.Symbol )
            {
                return;
            }

            this._ucEditSymbolBullet.GetTransientData(this._transientData);
        }

        /// <summary>
        /// 根据数据，设置控件状态
        /// </summary>
        private void SetControlStatus()
        {
            this._btnAddToList.Visible = this._showSaveButton;

            // At most one editor is visible; a type outside Symbol and Image hides both.
            this._ucEditSymbolBullet.Visible =  (this._currentData.BulletType == BulletType.Symbol);
            this._ucEditImageBullet.Visible = (this._currentData.BulletType == BulletType.Image);
        }

        /// <summary>
        /// 将数据同步修改到临时数据中
        /// </summary>
        private void SynchronizeData()
        {
            // 拷贝数据
            this._transientData.CopyFrom(this._currentData);
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// 窗体加载
        /// </summary>
        private void FormEditBulletedList_Load(object sender, EventArgs e)
        {
            try
            {
                // Both calls read the committed copy, so what appears on load is what SetData
                // supplied, or defaults if it was not called.
                this.UpdateUI();
                this.SetControlStatus();

                UtilUI.HCenterControls(this._pnlBottom, this._btnOK, this._btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 保存到列表
        /// </summary>
        private void _btnAddToList_Click(object sender, EventArgs e)
        {
            try
            {
                SystemEnv env = SystemEnv.GetInstance();
                // Saves the committed settings, not the preview, to the shared text list store,
                // then confirms with a balloon.
                env.TextLists.AddCustomBulletedList(this._currentData);
                env.ShowInfoBalloon(Properties.Resources.FormEditBulletedList_SaveInfo);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #region 数据改变事件
        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            // 代码导致的事件，不触发处理
            if (this._changedByCode)
            {
                return;
            }

            try
            {
                // 收集数据
                this.CollectDataFromUI();
                // Mirroring the committed copy into the preview copy discards any earlier preview,
                // so later previews start from the committed state.
                this.SynchronizeData();

                // Refreshes which editor is visible, since this handler also runs when the bullet
                // type list changes.
                this.SetControlStatus();

                // 触发事件
                if (this._dataEventListener != null)
                {
                    this._dataEventListener.OnDataChanged(this._currentData);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 数据没有改变
        /// </summary>
        private void OnDataUnchanged(object sender, EventArgs e)
        {
            try
            {
                // 同步数据
                this.SynchronizeData();

                // 触发事件
                if (this._dataEventListener != null)
                {
                    this._dataEventListener.OnDataChanged(this._currentData);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 临时数据改变事件
        /// </summary>
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // 收集数据
                this.CollectTransientDataFromUI();

                // 触发事件
                if (this._dataEventListener != null)
                {
                    // Previews go through the same listener method as committed changes; only the
                    // object passed, the preview copy here, tells them apart.
                    this._dataEventListener.OnDataChanged(this._transientData);
                }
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
