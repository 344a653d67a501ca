/*
 * Opens the shape property dialog for the shapes the shape provider currently has selected, then
 * reports the result back to that provider. Before the dialog is shown, static helpers gather the
 * supported setting types, a per-shape settings map, a merged bucket, a group-level bucket and
 * basic settings for shapes inside groups, and all of these go to the dialog through SetData. When
 * the modal dialog closes, the provider (cast to IPropertyEventListener) gets OnDataChanged with
 * the edited bucket if OK was pressed and the dialog reports a change. Otherwise it gets
 * OnDataUnchanged, and the picture box image is redone if any selected shape is an image region
 * modifier.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
    /// <summary>
    /// PropertyDialog控制类
    /// </summary>
    public class PropertyDialogController : IPropertyDialogController
    {
        private IShapeProvider _shapeProvider; //形状数据提供者
        private IFileService _service; //文件服务
        private IGradientCollections _presetGradients; //渐变色集合
        private IDashCollections _dashCollections; //虚线集合
        private ISpecialCharSymbolSettings _specialCharSymbols; //特殊符号列表
        private IStyleItemCollection _lineArrowHeads; //线端箭头样式集合
        private ILineStyleCollection _lineStyles; //线风格样式集合
        private IDialogFactory _dialogFactory; //PropertyDialog工厂
        private IPicDocument _picDoc; //框图文档
        /// <summary>
        /// GetPropertyDialog reads this flag, and on every fetch where it is false the dialog's
        /// Init is called again with all the collaborators.
        /// </summary>
        private bool _bPropertyDialogInited = false; //属性对话框是否已初始化
        /// <summary>
        /// Copied onto the dialog only inside the Init branch of GetPropertyDialog, so a later
        /// change reaches the dialog only on a fetch where the init flag is still false.
        /// </summary>
        private bool _variableButtonVisible = false; //变量按钮功能是否可见

        /// <summary>
        /// 变量按钮功能是否可见的属性
        /// </summary>
        public bool VariableButtonVisible
        {
            get { return _variableButtonVisible; }
            set { _variableButtonVisible = value; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="shapeProvider">形状数据提供者</param>
        /// <param name="service">文件服务</param>
        /// <param name="dialogFactory">PropertyDialog工厂</param>
        /// <param name="picDoc">框图文档</param>
        /// <param name="presetGradients">渐变色集合</param>
        /// <param name="dashCollections">虚线集合</param>
        /// <param name="specialCharSymbols">特殊符号列表</param>
        /// <param name="lineArrowHeads">线端箭头样式集合</param>
        /// <param name="lineStyles">线风格样式集合</param>
        public PropertyDialogController(IShapeProvider shapeProvider,
                                        IFileService service,
                                        IDialogFactory dialogFactory,
                                        IPicDocument picDoc,
                                        IGradientCollections presetGradients,
                                        IDashCollections dashCollections,
                                        ISpecialCharSymbolSettings specialCharSymbols,
                                        IStyleItemCollection lineArrowHeads,
                                        ILineStyleCollection lineStyles)
        {
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;
            _shapeProvider = shapeProvider;
            _service = service;
            _presetGradients = presetGradients;
            _dashCollections = dashCollections;
            _specialCharSymbols = specialCharSymbols;
            _lineArrowHeads = lineArrowHeads;
            _lineStyles = lineStyles;
        }

        /// <summary>
        /// 显示PropertyDialog的方法
        /// </summary>
        /// <param name="owner">对话框的拥有者</param>
        /// <param name="typeForCurrentPage">先打开的页类型</param>
        /// <returns>PropertyDialog的返回值(接受或取消)</returns>
        public bool ShowProperties(IWin32Window owner, ShapeSettingsType typeForCurrentPage = ShapeSettingsType.None)
        {
            // A null selection returns false at once with no dialog shown, the same result as
            // Cancel. An empty list is not caught here and goes on to the helpers.
            List<IShape> selectedShapes = _shapeProvider.SelectedShapes;
            if (selectedShapes == null)
            {
                return false;
            }

            //属性对话框中要显示的数据类型
            ShapeSettingsType supportedSettings = ShapeTypeInfo.GetSupportedSettings(selectedShapes);
            //各种形状的Settings数据
            ISettingBucketMap settingsBucketMap = ShapeSettingsHelper.GetSettingsForShapes(selectedShapes);
            //设置形状的各个Settings。根据每个形状的各种ISettings和ISettingBucketMap对象初始化数据。
            ISettingBucket settingBucketTemp = ShapeSettingsHelper.GetUnionSettingsForShapes(selectedShapes);
            //设置组图形状的各个Settings
            ISettingBucket settingBucketGroup = ShapeSettingsHelper.GetGroupSettings(selectedShapes);
            //设置组图内的各个形状(Base)的ISetting
            var basicSettingsForGroup = ShapeSettingsHelper.GetBasicSettingsForGroupShapes(selectedShapes);
            //设置组图标志
            settingBucketGroup.IsGroupLevel = true;
            //判断所选形状中是否有变换图形(图像调整)
            bool selectedShapesContainsImageRegionModifier = ShapeHelper.ContainsImageRegionModifier(selectedShapes);
            // The dialog comes from the factory on every call, and SetData must run before
            // ShowDialog so the pages show the values of the current selection.
            FormShapeProperties dlg = GetPropertyDialog();
            dlg.SetData(supportedSettings, settingBucketTemp, settingsBucketMap, settingBucketGroup, basicSettingsForGroup); //在对话框中设置属性信息            
            // None names no page, so the dialog opens on its first page.
            dlg.SetCurrentTabPage(typeForCurrentPage);
            //显示对话框
            bool dialogOKClicked = (dlg.ShowDialog(owner) == DialogResult.OK);
            //确定了新属性设置，则发生改变属性通知事件
            if (dialogOKClicked && dlg.IsDataChanged)
            {
                ISettingBucket newSettings;
                // The listener receives the edited bucket together with the same per-shape map
                // object that was handed to SetData before the dialog opened.
                dlg.GetData(out newSettings);
                ((IPropertyEventListener)_shapeProvider).OnDataChanged(newSettings, settingsBucketMap);
                // Always true on this path.
                return dialogOKClicked;
            }
            else //没有确定新属性设置或者没有发生修改，则发生属性值没改变通知事件。
            {
                ((IPropertyEventListener)_shapeProvider).OnDataUnchanged(settingsBucketMap);
                //如果是变换图像，需要重设一下图像
                if (selectedShapesContainsImageRegionModifier)
                {
                    // The image is redone through the global SystemEnv picture box, and only when
                    // the selection includes an image region modifier.
                    SystemEnv.GetInstance().PicBox.UpdateImage();
                }
                // This can be true: when OK was pressed but the dialog reports no change, the
                // caller still gets true while the listener is sent OnDataUnchanged.
                return dialogOKClicked;
            }
        }

        /// <summary>
        /// 根据变换集合更新指定Shape的图像   
        /// </summary>
        /// <param name="modifiers">变换集合</param>
        public void UpdateImage(List<IImageRegionModifier> modifiers)
        {
            // Forwards the modifier list unchanged to the global picture box. The controller
            // passes itself to the dialog's Init, which gives the dialog a route to this method.
            SystemEnv.GetInstance().PicBox.UpdateImageWithModifiers(modifiers);
        }

        /// <summary>
        /// 获取属性对话框
        /// </summary>
        /// <returns>属性对话框</returns>
        private FormShapeProperties GetPropertyDialog()
        {
            // The explicit cast throws InvalidCastException if the factory returns a different
            // form type for this key.
            FormShapeProperties dlg = (FormShapeProperties)_dialogFactory.FetchDialog("Dialog_Properties");
            //为属性对话框进行数据初始化            
            if (!_bPropertyDialogInited)
            {
                // The controller passes itself as one of the arguments, so the dialog holds a
                // reference back to this object.
                dlg.Init(_shapeProvider, _service, _dialogFactory, _picDoc, this, _presetGradients, _dashCollections, _specialCharSymbols, _lineArrowHeads, _lineStyles);
                dlg.VariableButtonVisible = _variableButtonVisible;
            }
            return dlg;
        }
    }
}
