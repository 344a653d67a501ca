/*
 * Edits a LineArrowHead object in place. SetCurrentData stores the reference, UpdateUI copies its
 * values into the widgets, and the widget change events wired in the designer call OnDataChanged,
 * which writes the widgets back through CollectDataFromUI, refreshes the previewer and raises
 * DataChanged. _changedByCode stops that write-back while code itself is setting widgets. It
 * starts true, so nothing is collected until the Load handler clears it. The color and opacity
 * buttons also raise transient and unchanged events, which rewrite the data and preview without
 * raising DataChanged. Init supplies the dialog factory and document that the shape search button
 * needs.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;

namespace minoTec.Controls
{
    public partial class UCConfigLineArrowHead : UserControl
    {
        // 全局标志
        private bool _changedByCode = true;

        // 引用外部数据
        private LineArrowHead _currentDataRef = null;
        /// <summary>
        /// Set only through Init and read only by the shape search handler.
        /// </summary>
        private IDialogFactory _dialogFactory;
        private IPicDocument _picDoc;

        // 文内部局变量
        private ComboDropList _cbListLineJoin;
        /// <summary>
        /// Maps the two preview tool strip buttons to EPreviewArrowType values. PreviewArrow reads
        /// CurrentPushedButton from it to decide where the arrow is drawn.
        /// </summary>
        private ButtonGroupController _previewTypeController;

        // 事件
        public event EventHandler DataChanged;

        // 构造函数
        public UCConfigLineArrowHead()
        {
            // InitializeComponent must run first, because InitMembers configures the controls it
            // creates. _changedByCode is still true here, so value events raised while ranges are
            // set are ignored.
            InitializeComponent();
            InitMembers();
        }

        // 初始化
        private void InitMembers()
        {
            // 参数设定范围
            UtilUI.SetValueRange(_spinShapeWidth, 0, 10000000);
            // These ranges bound what UpdateUI can display. Assigning a NumericUpDown.Value
            // outside Minimum..Maximum throws ArgumentOutOfRangeException, so data with, for
            // example, IncreaseRate 250 makes UpdateUI throw.
            UtilUI.SetValueRange(_spinShapeHeight, 0, 10000000);
            UtilUI.SetValueRange(_spinSizeIncreaseRate, 0, 200);
            UtilUI.SetValueRange(_spinAlignmentX, -100, 100);
            UtilUI.SetValueRange(_spinAlignmentY, -100, 100);
            UtilUI.SetValueRange(_spinLineThickness, 0, 1000000);
            UtilUI.SetValueRange(_spinEndPointOffset, 0, 100);

            // 线的连接类型
            _cbListLineJoin = new ComboDropList();
            // Items are keyed by the integer value of LineJoin, so CurrentItemInt casts straight
            // back to LineJoin when the UI is read and written. Only Round, Bevel and Miter are
            // offered.
            _cbListLineJoin.Init(_cboxLineJoin);
            _cbListLineJoin.AddItem((int)System.Drawing.Drawing2D.LineJoin.Round, Properties.Resources.UCConfigLineArrowHead_Round);
            _cbListLineJoin.AddItem((int)System.Drawing.Drawing2D.LineJoin.Bevel, Properties.Resources.UCConfigLineArrowHead_Bevel);
            _cbListLineJoin.AddItem((int)System.Drawing.Drawing2D.LineJoin.Miter, Properties.Resources.UCConfigLineArrowHead_Miter);

            // 预览箭头类型
            _previewTypeController = new ButtonGroupController();
            _previewTypeController.AddButton((int)EPreviewArrowType.AsHead, _btnPreviewArrowAsHead);
            _previewTypeController.AddButton((int)EPreviewArrowType.AsTail, _btnPreviewArrowAsTail);
            // The head button is pushed before the handler is attached, so the initial selection
            // triggers no preview. Previewing as head is the default.
            _previewTypeController.ClickOnButton(_btnPreviewArrowAsHead);
            _previewTypeController.SelectedButtonChanged += new EventHandler(OnPreviewTypeController_SelectedButtonChanged);

            // 工具条
            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
        }

        // 当对箭头进行预览时，所用到的线的颜色可能是变化的。该方法用于设置预览过程中线的颜色
        public void SetPreviewLineColor(SimpleColor cr)
        {
            // Passes straight through to the previewer. The stored LineArrowHead is not touched.
            this._ucArrowHeadPreviewer.SetPreviewLineColor(cr);
        }

        // 更新 UI
        private void UpdateUI()
        {
            // The old value is restored rather than forced to false. Before Load the flag
            // therefore stays true, and after Load it returns to false. Without the flag, each
            // assignment below would fire OnDataChanged and write a half-updated UI back into the
            // data.
            bool oldValue = _changedByCode;
            _changedByCode = true;
            try
            {
                if (_currentDataRef != null)
                {
                    // 标志
                    _cboxRotateWithLine.Checked = _currentDataRef.RotateWithLine;

                    // 旋转角
                    _ucAngle.Value = _currentDataRef.ArrowShape.Rotation;

                    // 箭头大小
                    System.Drawing.SizeF shapeSize;
                    // The size comes from the helper rather than from the shape directly.
                    // LineArrowHeadHelper.SetShapeSize in CollectDataFromUI is its counterpart.
                    LineArrowHeadHelper.GetShapeSize(_currentDataRef, out shapeSize);

                    _spinShapeWidth.Value = (decimal)shapeSize.Width;
                    _spinShapeHeight.Value = (decimal)shapeSize.Height;

                    _cboxIncreaseWithLineThickness.Checked = _currentDataRef.IncreasedWithLineThickness;
                    _spinSizeIncreaseRate.Value = (decimal)_currentDataRef.IncreaseRate;

                    // 图形样式
                    StyleSettings styleSettings = _currentDataRef.ArrowShape.StyleSettings;

                    // 填充前景
                    UIControlHelper.UpdateColorAndAlphaButtons(styleSettings.FillSettings.Color, _btnFillColor, _btnFillOpacity);
                    _cboxFillSameColorAsLine.Checked = _currentDataRef.FilledWithLineColor;

                    // 描边
                    UIControlHelper.UpdateColorAndAlphaButtons(styleSettings.LineSettings.Color, _btnLineColor, _btnLineOpacity);

                    _cbListLineJoin.CurrentItemInt = (int)styleSettings.LineSettings.Join;
                    _spinLineThickness.Value = (decimal)styleSettings.LineSettings.Thickness;
                    _cboxOutlineSameColorAsLine.Checked = _currentDataRef.OutlineSameColorAsLine;

                    // 对齐
                    _spinAlignmentX.Value = (decimal)_currentDataRef.XCenterOffset;
                    _spinAlignmentY.Value = (decimal)_currentDataRef.YCenterOffset;

                    // 连线终点在 X 轴的偏移值
                    _spinEndPointOffset.Value = (decimal)_currentDataRef.EndPointOffset;

                }
            }
            finally
            {
                _changedByCode = oldValue;
            }
        }

        // 收集 UI 数据
        private void CollectDataFromUI(bool transient = false)
        {
            // With no bound data nothing is collected, so handlers that run before SetCurrentData
            // only refresh the preview.
            if (_currentDataRef != null)
            {
                // 标志
                _currentDataRef.RotateWithLine = _cboxRotateWithLine.Checked;

                // 旋转角
                _currentDataRef.ArrowShape.Rotation = _ucAngle.Value;

                // 箭头大小
                SizeF shapeSize = new SizeF((float)_spinShapeWidth.Value, (float)_spinShapeHeight.Value);
                LineArrowHeadHelper.SetShapeSize(_currentDataRef, shapeSize);

                _currentDataRef.IncreasedWithLineThickness = _cboxIncreaseWithLineThickness.Checked;
                _currentDataRef.IncreaseRate = (double)_spinSizeIncreaseRate.Value;

                // 收集样式设置
                ShapeDataSettings newSettings = transient ?
                    GetTransientShapePropertiesFromUI(_currentDataRef.ArrowShape.StyleSettings) :
                    GetShapePropertiesFromUI(_currentDataRef.ArrowShape.StyleSettings);

                // The transient flag chooses which reader builds the fill and outline settings.
                // Either way, the result is applied to ArrowShape as two items, one fill and one
                // outline.
                ShapeSettingsHelper.UpdateShapeSettings(_currentDataRef.ArrowShape, newSettings);

                _currentDataRef.FilledWithLineColor = _cboxFillSameColorAsLine.Checked;
                _currentDataRef.OutlineSameColorAsLine = _cboxOutlineSameColorAsLine.Checked;

                // 对齐
                _currentDataRef.XCenterOffset = (double)_spinAlignmentX.Value;
                _currentDataRef.YCenterOffset = (double)_spinAlignmentY.Value;

                // 连线终点在 X 轴的偏移值
                _currentDataRef.EndPointOffset = (int)_spinEndPointOffset.Value;
            }
        }

        // 外部系统使用
        public void Init(IDialogFactory dialogFactory, IPicDocument picDoc)
        {
            // Only stores the references. It can be called before or after SetCurrentData.
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;
        }

        // 外部系统使用
        public void SetCurrentData(LineArrowHead data)
        {
            // Null is accepted. UpdateUI then sets nothing, PreviewArrow passes null to the
            // previewer, and SetControlStatus disables the settings panel.
            _currentDataRef = data;

            UpdateUI();
            PreviewArrow();
            SetControlStatus();
        }

        // 获取图形属性数据
        private ShapeDataSettings GetShapePropertiesFromUI(StyleSettings originalSettings)
        {
            // Fill and outline are copied from the original style first, so properties this
            // control does not edit keep their values. Only color, opacity, join and thickness are
            // overwritten.
            ShapeDataSettings shapeSettings = new ShapeDataSettings();

            // ======== 填充属性 ========
            FillSettings fillSettings = new FillSettings();
            fillSettings.CopyFrom(originalSettings.FillSettings);

            UIControlHelper.CollectColorData(fillSettings.Color, _btnFillColor, _btnFillOpacity);

            // 这里需要指定为纯色填充
            fillSettings.FillType = FillType.Color;
            ShapeDataSettingItem fillSettingsItem = new ShapeDataSettingItem(ShapeSettingsType.Fill, fillSettings);

            // ======== 描边属性 ========
            OutlineSettings outlineSettings = new OutlineSettings();
            outlineSettings.CopyFrom(originalSettings.LineSettings);

            UIControlHelper.CollectColorData(outlineSettings.Color, _btnLineColor, _btnLineOpacity);

            outlineSettings.Join = (System.Drawing.Drawing2D.LineJoin)_cbListLineJoin.CurrentItemInt;
            outlineSettings.Thickness = (double)_spinLineThickness.Value;
            ShapeDataSettingItem outlineSettingsItem = new ShapeDataSettingItem(ShapeSettingsType.Outline, outlineSettings);

            // ======== 添加数据 ========
            shapeSettings.AddItem(fillSettingsItem);
            shapeSettings.AddItem(outlineSettingsItem);

            return shapeSettings;
        }

        // 获取图形属性数据（当数据变化时，此方法收集的数据用于引发暂时数据改变事件）
        private ShapeDataSettings GetTransientShapePropertiesFromUI(StyleSettings originalSettings)
        {
            // Identical to GetShapePropertiesFromUI except for CollectTransientColorData, which
            // reads the buttons' transient color rather than the committed one.
            ShapeDataSettings shapeSettings = new ShapeDataSettings();

            // ======== 填充属性 ========
            FillSettings fillSettings = new FillSettings();
            fillSettings.CopyFrom(originalSettings.FillSettings);

            UIControlHelper.CollectTransientColorData(fillSettings.Color, _btnFillColor, _btnFillOpacity);

            // 这里需要指定为纯色填充
            fillSettings.FillType = FillType.Color;
            ShapeDataSettingItem fillSettingsItem = new ShapeDataSettingItem(ShapeSettingsType.Fill, fillSettings);

            // ======== 描边属性 ========
            OutlineSettings outlineSettings = new OutlineSettings();
            outlineSettings.CopyFrom(originalSettings.LineSettings);

            UIControlHelper.CollectTransientColorData(outlineSettings.Color, _btnLineColor, _btnLineOpacity);

            outlineSettings.Join = (System.Drawing.Drawing2D.LineJoin)_cbListLineJoin.CurrentItemInt;
            outlineSettings.Thickness = (double)_spinLineThickness.Value;
            ShapeDataSettingItem outlineSettingsItem = new ShapeDataSettingItem(ShapeSettingsType.Outline, outlineSettings);

            // ======== 添加数据 ========
            shapeSettings.AddItem(fillSettingsItem);
            shapeSettings.AddItem(outlineSettingsItem);

            return shapeSettings;
        }

        // 引发事件
        private void FireEvent_DataChanged()
        {
            // With no subscriber the event is skipped.
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        // 设置当前控件状态
        private void SetControlStatus()
        {
            // 数据引用是否赋值
            bool hasData = _currentDataRef != null;
            // Disabling the panel also disables every setting and the search button inside it.
            // SetCustomArrowShape relies on this when it uses _currentDataRef.
            _pnlSettings.Enabled = hasData;
        }

        // 预览箭头
        private void PreviewArrow()
        {
            // As head, the arrow is passed as the second SetData argument with End focus.
            // Otherwise it is passed as the first argument with Begin focus.
            if (_previewTypeController.CurrentPushedButton == (int)EPreviewArrowType.AsHead)
            {
                _ucArrowHeadPreviewer.ArrowFocus = PreviewArrowFocus.End;
                _ucArrowHeadPreviewer.SetData(null, _currentDataRef);
            }
            else
            {
                _ucArrowHeadPreviewer.ArrowFocus = PreviewArrowFocus.Begin;
                _ucArrowHeadPreviewer.SetData(_currentDataRef, null);
            }
        }

        // 设置自定义箭头图形
        private void SetCustomArrowShape(IShape shape)
        {
            if (shape != null)
            {
                // A null shape leaves the current arrow shape unchanged.
                _currentDataRef.AssignShape(shape);
            }
        }

        #region 事件处理

        // 当数据改变时候，调用此方法
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Only user edits reach here, because code-driven widget updates run with
            // _changedByCode set to true.
            if (_changedByCode == false)
            {
                try
                {
                    CollectDataFromUI();
                    PreviewArrow();
                    FireEvent_DataChanged();
                }
                catch (Exception exp)
                {
                    LogHelper.ShowError(exp);
                }
            }
        }

        // 当数据无改变，但是数据需要重新获取
        private void OnDataUnchanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike OnDataChanged, there is no _changedByCode check and no DataChanged event.
                // Data and preview are refreshed silently.
                CollectDataFromUI();
                PreviewArrow();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        // 颜色选择暂时改变
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // Transient color changes update the data and the preview but are not reported to
                // listeners through DataChanged.
                CollectDataFromUI(true);
                PreviewArrow();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void UCConfigLineArrow_Load(object sender, EventArgs e)
        {
            try
            {
                // Clearing the flag here turns on user-edit handling. UpdateUI then restores false
                // when it finishes.
                _changedByCode = false;
                UpdateUI();
                PreviewArrow();
                SetControlStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        // 搜索图形
        private void _btnSearchShape_Click(object sender, EventArgs e)
        {
            try
            {
                // 如果当前文档中没有图形，那么直接给出提示
                if (_picDoc == null ||
                    _picDoc.ActiveLayerShapeCount <= 0)
                {
                    // With no document, or an active layer with zero shapes, only a warning is
                    // shown.
                    UtilMsgBox.ShowWarningMsg(Properties.Resources.UCConfigLineArrowHead_WarningNoShape);
                    return;
                }

                // 选择图形
                using (Form dlg = _dialogFactory.CreateNewDialog("Dialog_ChooseShape"))
                {
                    (dlg as IChooseShape).Init(_picDoc.ActiveLayerShapes);

                    // The dialog is created by name through the factory and cast to IChooseShape.
                    // It is initialized with the active layer's shapes.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        IShape shape = (dlg as IChooseShape).GetSelectedShape();
                        if (shape != null)
                        {
                            // 设置图形，并且刷新界面
                            SetCustomArrowShape(shape);

                            // The new shape brings its own size and style, so the widgets are
                            // refreshed. DataChanged is raised explicitly, because UpdateUI
                            // suppresses OnDataChanged.
                            UpdateUI();
                            PreviewArrow();
                            SetControlStatus();
                            FireEvent_DataChanged();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        // 预览控件的箭头指示变化
        private void OnPreviewTypeController_SelectedButtonChanged(object sender, EventArgs e)
        {
            try
            {
                // Switching between head and tail only redraws the preview. The data is not
                // collected or changed.
                PreviewArrow();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }
        #endregion
    }
}
