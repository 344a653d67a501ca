/*
 * Hosts an angular dimension settings user control in a fixed dialog with OK and Cancel buttons.
 * Callers load and read settings through SetData and GetData, which pass straight to the user
 * control. When a shape provider was given, each DataChanged from the control copies its settings
 * into a reused settings object. That object is filed under the angular dimension key of a reused
 * ShapeDataSettings, which is handed to the provider as transient data.
 */
using System;
using System.Windows.Forms;
using minoTec.Render;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// 角度标注对话框
    /// </summary>
    public partial class FormAngularDimensionSettings : Form
    {
        #region 定义
        /// <summary>
        /// 图形接口
        /// </summary>
        private IShapeProvider _shapeProvider;

        /// <summary>
        /// 图形数据集合
        /// </summary>
        private ShapeDataSettings _dataSettings;

        /// <summary>
        /// 角度标注数据
        /// </summary>
        private AngularDimensionSettings _data;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shapeProvider"></param>
        public FormAngularDimensionSettings( ISpecialCharSymbolSettings specialCharSymbols,
                                            IShapeProvider  shapeProvider,
                                            IAngularDimensionProvider angularDimensionProvider)
        {
            // InitializeComponent must run first, since it creates the user control that Init
            // configures.
            this.InitializeComponent();

            this._ucAngularDimensionSettings.Init(specialCharSymbols, angularDimensionProvider);

            this._shapeProvider = shapeProvider;

            // 初始化，确定引用对象
            this._dataSettings    = new ShapeDataSettings();
            // Both objects are created once and refilled on every DataChanged, so the provider is
            // given the same ShapeDataSettings instance each time.
            this._data = new AngularDimensionSettings();
        }
        #endregion

        #region 外部调用
        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetData( AngularDimensionSettings data)
        {
            // The form keeps no copy of its own; GetData reads whatever the user control currently
            // holds.
            this._ucAngularDimensionSettings.SetData(data);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData(AngularDimensionSettings data)
        {
           this._ucAngularDimensionSettings.GetData(data);
        }
        #endregion

        #region UI事件响应
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormAngularDimensionSettings_Load(object sender, EventArgs e)
        {
            try
            {
                this._ucAngularDimensionSettings.StartInput();

                // The buttons are centred in the bottom panel on load and again on every resize,
                // so they stay centred as the panel width changes.
                UtilUI.HCenterControls(this._pnlBottom, this.btnOK, this.btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 窗体大小改变事件
        /// </summary>
        private void FormAngularDimensionSettings_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(this._pnlBottom, this.btnOK, this.btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// 数据改变事件
        /// </summary>
        private void _ucAngularDimensionSettings_DataChanged(object sender, EventArgs e)
        {
            try
            {
                // 数据改变，通知外部
                if (this._shapeProvider != null)
                {
                    // With no shape provider the change is not forwarded; the settings are read
                    // only later through GetData.
                    this._ucAngularDimensionSettings.GetData(this._data);

                    this._dataSettings.SetItem(ShapeSettingsType.AngularDimension, this._data);
                    this._shapeProvider.OnTransientDataChanged(this._dataSettings, false);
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
