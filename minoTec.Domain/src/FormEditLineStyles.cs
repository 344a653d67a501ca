/*
 * Edits one line style, made of a stack of basic lines (basic, track or marker layers), through a
 * layer list, per-layer settings tabs and a preview panel. SetData fills the form's own _data and
 * binds its line collection to the layer list through a provider. Edits are written into the layer
 * list's current item, and UpdateUI then rebuilds _data.Data from the list, refreshes the controls
 * and repaints. Two snapshots of the current layer exist: _originalBasicLine restores it when a
 * child control reports DataUnchanged, and _transientBasicLine carries live, uncommitted edits.
 * The _changedByCode flag keeps every handler idle during load and while controls are filled from
 * data. Committed changes go to the optional subscriber, and the toolbar button can publish a copy
 * of the style to the system library.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;

using minoTec.Render;


namespace minoTec.Domain
{
    /// <summary>
    /// 线型编辑窗口。
    /// </summary>
    public partial class FormEditLineStyle : Form, ISupportLayoutPersist, IShapeProvider, IPropertyEventListener
    {
        #region Fields

        /// <summary>
        /// LineStyle当前数据
        /// </summary>
        LineStyleGalleryItem _data;

        /// <summary>
        /// 基础线类型下拉框
        /// </summary>
        ComboDropList _cbListBasicLineType;

        /// <summary>
        /// 基础线数据驱动对象
        /// </summary>
        BasicLinesProvider _basicLinesProvider;

        /// <summary>
        /// Tab切换控制对象。
        /// </summary>
        TabPageController _tabPageController;

        /// <summary>
        /// 原始基础线数据，用于撤销临时修改。
        /// </summary>
        BasicLine _originalBasicLine;

        /// <summary>
        /// 当前基础线的临时数据。
        /// </summary>
        BasicLine _transientBasicLine;

        /// <summary>
        /// 数据订阅者对象。
        /// </summary>
        ILineStyleEventSubscriber _subscriber;

        /// <summary>
        /// 是否允许手动添加到系统。
        /// </summary>
        bool _allowAddToSystem;

        /// <summary>
        /// Dialog/Popup对象的工厂类。
        /// </summary>
        IDialogFactory _dialogFactory;
        #endregion


        #region Properties

        /// <summary>
        /// Starts as true so that events raised by InitializeComponent, InitMembers and SetData are
        /// ignored. FormEditLineStyle_Load sets it to false in its finally block, and from then on
        /// UpdateUI raises it only while it writes values into the controls.
        /// </summary>
        bool _changedByCode = true;
        public IShape CurrentShape
        {
            // Only a marker layer exposes a shape. For a basic or track layer, or when no layer is
            // selected, this returns null, and SelectedShapes and GetSelectedShapesInZOrder then
            // return empty lists.
            get 
            {
                IShape shape = null;
                BasicLine line = _ucLayers.CurrentItem as BasicLine;
                if (line != null && line.BasicLineType == BasicLineType.Marker)
                {
                    shape = line.Marker.Shape;
                }
                return shape;
            }
        }

        /// <summary>
        /// 返回选中的图形列表
        /// </summary>
        public List<IShape> SelectedShapes
        {
            get
            {
                var list = new List<IShape>();
                IShape shape = this.CurrentShape;
                if (shape != null)
                {
                    list.Add(shape);
                }
                return list;
            }
        }

        /// <summary>
        /// 返回选中的尺寸标注对象。
        /// </summary>
        public IAngularDimensionProvider AngularDimensionProvider 
        {
            // This dialog never provides angular dimensions, so callers always receive null.
            get { return null; }
        }
        #endregion Properties


        #region Actions

        /// <summary>
        /// 构造函数。
        /// </summary>
        public FormEditLineStyle(IDialogFactory dialogFactory,
            ILineStyleEventSubscriber subscriber = null, bool allowAddToSystem = false)
        {
            _dialogFactory = dialogFactory;

            _subscriber = subscriber;
            _allowAddToSystem = allowAddToSystem;

            // The subscriber and the add-to-system flag are stored before the controls are built,
            // so Init can still replace them later without any effect on construction.
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// 初始化类的内部变量
        /// </summary>
        void InitMembers()
        {
            // These two snapshots belong to the form and are disposed in Dispose. They only
            // receive content through the CopyTo helpers, starting when the form loads.
            _originalBasicLine = new BasicLine();
            _transientBasicLine = new BasicLine();

            _data = new LineStyleGalleryItem();
            _basicLinesProvider = new BasicLinesProvider();
            // This replaces the designer value of 13 so that each layer row has room for its line
            // sample.
            _ucLayers.ItemHeight = 28;

            _tabPageController = new TabPageController(_tabSettings);

            // 初始化基础线类别控件
            _cbListBasicLineType = new ComboDropList();
            // Each combo entry is keyed by the integer value of BasicLineType. CurrentItemInt is
            // cast back to that enum in CollectData and CollectTransientData, so the keys must
            // stay in step with the enum.
            _cbListBasicLineType.Init(_cboxBasicLineType);
            _cbListBasicLineType.AddItem((int)BasicLineType.Basic, Properties.Resources.FormEditLineStyles_LineTypeBasic);
            _cbListBasicLineType.AddItem((int)BasicLineType.Track, Properties.Resources.FormEditLineStyles_LineTypeTrack);
            _cbListBasicLineType.AddItem((int)BasicLineType.Marker, Properties.Resources.FormEditLineStyles_LineTypeMarker);


            // 初始化线条宽度的设置
            UtilUI.SetMaxUnlimitedRange(_spinThickness);
            // These range settings have to be in place before UpdateUI runs, because assigning a
            // NumericUpDown.Value outside Minimum and Maximum throws ArgumentOutOfRangeException.
            UtilUI.SetMaxUnlimitedRange(_spinTrackHeight);
            UtilUI.SetMaxUnlimitedRange(_spinTrackOffset);
            UtilUI.SetMaxUnlimitedRange(_spinTrackSpacing, 1);

            SystemEnv env = SystemEnv.GetInstance();


            UtilUI.SetMaxUnlimitedRange(_spinMarkerShapeWidth);
            UtilUI.SetMaxUnlimitedRange(_spinMarkerShapeHeight);
            UtilUI.SetMaxUnlimitedRange(_spinMarkerOffset);
            UtilUI.SetMaxUnlimitedRange(_spinMarkerSpacing, 1);
            // The marker fill editor is initialised with the environment's file service and
            // gradient collection before any fill settings are handed to it in UpdateMarkerUI.
            _ucMarkerFillSettings.Init(env.FileService, env.Gradients);
            // The shape view is initialised with this form, which implements IShapeProvider, and
            // Preview refreshes it after each change.
            _ucSingleShapeView.Init(this, null);

            _toolStrip.Renderer = new CustomToolStripSystemRenderer();
            _toolStripMarkerShapes.Renderer = new CustomToolStripSystemRenderer();

            // The preview panel is repainted on every update, so double buffering is switched on
            // here for it.
            UtilUI.SetDoubleBuffer(_panelPreview);
        }

        /// <summary>
        /// 初始化对象的接口。
        /// </summary>
        /// <param name="subscriber"></param>
        public void Init(ILineStyleEventSubscriber subscriber, bool allowAddToSystem)
        {
            // This lets a caller replace the subscriber and the add-to-system flag after
            // construction. The flag takes effect the next time SetControlStatus runs.
            _subscriber = subscriber;
            _allowAddToSystem = allowAddToSystem;
        }

        /// <summary>
        /// 设置LineStyleGalleryItem数据。
        /// </summary>
        /// <param name="data"></param>
        public void SetData(LineStyleGalleryItem data)
        {
            // The argument is read through CopyFrom into the form's own _data, and all edits act
            // on _data. GetData is the way to read the result back.
            _data.CopyFrom(data);

            // 将基础线集合绑定到数据驱动上。
            _basicLinesProvider.SetData(_data.Data);

            // 把数据驱动绑定到基础线图案编辑器上。
            _ucLayers.DataProvider = _basicLinesProvider;
        }

        /// <summary>
        /// 获取LineStyleGalleryItem数据。
        /// </summary>
        /// <param name="data"></param>
        public void GetData(LineStyleGalleryItem data)
        {
            // A null target is ignored. Otherwise the edited style is written into the caller's
            // object through CopyFrom.
            if (data != null)
            {
                data.CopyFrom(_data);
            }
        }

        /// <summary>
        /// 根据业务，设置控件的可见性和可用性
        /// </summary>
        void SetControlStatus()
        {
            // This is applied before the early return below, so the button's visibility is correct
            // even when no layer is selected.
            _btnAddToList.Visible = _allowAddToSystem;

            BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
            if (basicLine == null)
            {
                return;
            }

            // Layout is suspended while as many as six tab pages are shown or hidden, and the
            // finally block resumes it even if one call throws.
            _tabSettings.SuspendLayout();
            try
            {
                switch (basicLine.BasicLineType)
                {
                    case BasicLineType.Basic:
                        _tabPageController.SetTabPageVisible(_tabPageBasic, true);
                        _tabPageController.SetTabPageVisible(_tabPageDash, true);
                        _tabPageController.SetTabPageVisible(_tabPageTrack, false);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerBasic, false);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerFill, false);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerLine, false);
                        break;
                    case BasicLineType.Track:
                        _tabPageController.SetTabPageVisible(_tabPageBasic, true);
                        _tabPageController.SetTabPageVisible(_tabPageDash, false);
                        _tabPageController.SetTabPageVisible(_tabPageTrack, true);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerBasic, false);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerFill, false);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerLine, false);
                        break;
                    case BasicLineType.Marker:
                        _tabPageController.SetTabPageVisible(_tabPageBasic, false);
                        _tabPageController.SetTabPageVisible(_tabPageDash, false);
                        _tabPageController.SetTabPageVisible(_tabPageTrack, false);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerBasic, true);

                        // The fill and outline tabs depend on what the current marker shape
                        // supports. Size, rotation and the style editors are disabled when the
                        // marker has no shape, because the collect methods write them only into an
                        // existing shape.
                        bool hasShape = basicLine.Marker.Shape != null;
                        bool shapeSuppFill = ShapeTypeInfo.SupportFillForShape(basicLine.Marker.Shape);
                        bool shapeSuppOutline = ShapeTraverseHelper.SupportOutline(basicLine.Marker.Shape);

                        _tabPageController.SetTabPageVisible(_tabPageMarkerFill, shapeSuppFill);
                        _tabPageController.SetTabPageVisible(_tabPageMarkerLine, shapeSuppOutline);

                        _gboxSize.Enabled = hasShape;
                        _gboxRotation.Enabled = hasShape;
                        _ucMarkerFillSettings.Enabled = hasShape;
                        _ucMarkerLineSettings.Enabled = hasShape;

                        break;
                    default:
                        break;
                }
            }
            finally
            {
                _tabSettings.ResumeLayout();
            }
        }

        /// <summary>
        /// 根据数据更新界面。
        /// </summary>
        void UpdateUI(object requester = null)
        {
            // The previous value is saved and restored in finally. A nested call made from inside
            // a handler therefore leaves the flag as the caller had it, instead of forcing it to
            // false.
            bool preState = _changedByCode;
            _changedByCode = true;

            try
            {
                // _data.Data is rebuilt from the layer list before anything else. The name text
                // box and the preview painter then see the current layers, including any added,
                // removed or reordered in the list.
                SynchronizeFromLayers();

                // 设置名称
                if (_txtName.Text.Trim() != _data.Name)
                    _txtName.Text = _data.Name;

                // 显示ComboBox
                BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
                if (basicLine != null)
                {
                    // Each assignment below raises the control's change event, which reaches
                    // OnDataChanged or OnTransientDataChanged. Those handlers return at once
                    // because _changedByCode is true here.
                    _cbListBasicLineType.CurrentItemInt = (int)basicLine.BasicLineType;

                    _spinThickness.Value = (decimal)basicLine.Thickness;
                    // When a color or alpha button started a transient update, that button is not
                    // refreshed, so the value the user is still picking is not overwritten while
                    // the popup is open.
                    if (requester != _btnLineColor && requester != _btnLineAlpha)
                    {
                        UIControlHelper.UpdateColorAndAlphaButtons(basicLine.Color, _btnLineColor, _btnLineAlpha);
                    }
                    _dashEditor.DashPatterns = basicLine.Dash;
                    _dashEditor.DashOffset = basicLine.DashOffset;
                    _spinTrackHeight.Value = (decimal)basicLine.BasicTrack.Height;
                    _spinTrackOffset.Value = (decimal)basicLine.BasicTrack.Offset;
                    _spinTrackSpacing.Value = (decimal)basicLine.BasicTrack.Spacing;

                    // The marker fields are loaded only for marker layers. For other layer types
                    // the marker controls keep whatever values they showed before.
                    if (basicLine.BasicLineType == BasicLineType.Marker)
                    {
                        UpdateMarkerUI(basicLine);
                    }

                    // Only the preview panel, the shape view and the layer rows are repainted. Tab
                    // visibility is left to SetControlStatus, which the callers run afterwards.
                    Preview();

                    _ucLayers.RedrawItems();
                }
            }
            finally
            {
                _changedByCode = preState;
            }
        }

        /// <summary>
        /// 根据几何图更新属性UI。
        /// </summary>
        /// <param name="data"></param>
        void UpdateMarkerUI(BasicLine data)
        {
            MarkerData marker = data.Marker;

            // When the marker has no shape, width, height and angle show 0, and the fill and line
            // editors are left holding their previous data.
            bool existShape = marker.Shape != null;

            _spinMarkerShapeWidth.Value = (decimal)(existShape ? marker.Shape.BodyBox.Width : 0);
            _spinMarkerShapeHeight.Value = (decimal)(existShape ? marker.Shape.BodyBox.Height : 0);
            _spinMarkerOffset.Value = (decimal)marker.Offset;
            _spinMarkerSpacing.Value = (decimal)marker.Spacing;
            
            _cboxMarkerRotateWithLine.Checked = marker.RotateWithLine;
            _ucMarkerAngle.Value = existShape ? marker.Shape.Rotation : 0;

            if (existShape)
            {
                _ucMarkerFillSettings.SetData(marker.Shape.StyleSettings.FillSettings);
                _ucMarkerLineSettings.SetData(marker.Shape.StyleSettings.LineSettings);
            }
        }

        /// <summary>
        /// 将窗口数据放置到Data上
        /// </summary>
        /// <param name="sender"></param>
        void CollectData(object sender)
        {
            // 收集名称
            _data.Name = _txtName.Text.Trim();

            // 基础线型
            BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
            if (basicLine == null)
            {
                return;
            }

            // A change of line type writes only the type and returns. The other controls still
            // show the old layer's values, and the UpdateUI call that follows in OnDataChanged
            // reloads them for the new type.
            if (sender == _cboxBasicLineType)
            {
                basicLine.BasicLineType = (BasicLineType)_cbListBasicLineType.CurrentItemInt;
                return;
            }

            basicLine.Thickness = (double)_spinThickness.Value;

            bool alphaLimited;
            // The color is written into the line's existing Color object, not assigned as a new
            // one. The alphaLimited result is not used here.
            UIControlHelper.CollectColorData(basicLine.Color, _btnLineColor, _btnLineAlpha, out alphaLimited);
            // 虚线属性
            var dash = _dashEditor.DashPatterns;
            // An empty pattern from the dash editor is stored as "Solid", so a layer never keeps
            // an empty dash string.
            basicLine.Dash = string.IsNullOrEmpty(dash) ? "Solid" : dash;
            basicLine.DashOffset = _dashEditor.DashOffset;

            // The track values are stored only for track layers, so editing a basic layer leaves
            // its BasicTrack settings unchanged.
            if (basicLine.BasicLineType == BasicLineType.Track)
            {
                basicLine.BasicTrack.Height = (double)_spinTrackHeight.Value;
                basicLine.BasicTrack.Offset = (double)_spinTrackOffset.Value;
                basicLine.BasicTrack.Spacing = (double)_spinTrackSpacing.Value;
            }

            if (basicLine.BasicLineType == BasicLineType.Marker)
            {
                CollectMarkerData(basicLine);
            }
        }

        /// <summary>
        /// 将UI状态收集到marker数据上。
        /// </summary>
        /// <param name="data"></param>
        void CollectMarkerData(BasicLine data)
        {
            MarkerData marker = data.Marker;

            bool existShape = marker.Shape != null;
            if (existShape)
            {
                // The body box is always placed at origin (0, 0) with the width and height from
                // the spins. For example, 8 by 4 gives RectangleF(0, 0, 8, 4).
                // UtilShape.SetShapeBodyBox then applies it to the marker shape.
                double gw = (double)_spinMarkerShapeWidth.Value;
                RectangleF gb = new RectangleF(0, 0, (float)gw, (float)_spinMarkerShapeHeight.Value);
                UtilShape.SetShapeBodyBox(marker.Shape, gb);

                marker.Shape.Rotation = _ucMarkerAngle.Value;
            }

            // Offset, spacing and rotate-with-line belong to the marker itself, so they are stored
            // even when the marker has no shape.
            marker.Offset = (double)_spinMarkerOffset.Value;
            marker.Spacing = (double)_spinMarkerSpacing.Value;

            marker.RotateWithLine = _cboxMarkerRotateWithLine.Checked;

            // 收集图形属性
            if (existShape)
            {
                // The style editors write straight into the shape's own fill and line settings
                // objects.
                _ucMarkerFillSettings.GetData(marker.Shape.StyleSettings.FillSettings);
                _ucMarkerLineSettings.GetData(marker.Shape.StyleSettings.LineSettings);
            }
        }

        /// <summary>
        /// 将窗口数据放置到_transientBasicLine上
        /// </summary>
        void CollectTransientData()
        {
            // This mirrors CollectData, with two differences: it writes into the transient
            // snapshot instead of the live layer, and it always stores the line type instead of
            // returning early for a type change.
            BasicLine basicLine = _transientBasicLine;
            if (basicLine == null)
            {
                return;
            }
            basicLine.BasicLineType = (BasicLineType)_cbListBasicLineType.CurrentItemInt;
            basicLine.Thickness = (double)_spinThickness.Value;
            bool alphaLimited;
            // The transient color read is used here, so a color or alpha popup can preview its
            // value before the user commits it.
            UIControlHelper.CollectTransientColorData(basicLine.Color, _btnLineColor, _btnLineAlpha, out alphaLimited);
            // 虚线属性
            var dash = _dashEditor.DashPatterns;
            basicLine.Dash = string.IsNullOrEmpty(dash) ? "Solid" : dash;
            basicLine.DashOffset = _dashEditor.DashOffset;

            if (basicLine.BasicLineType == BasicLineType.Track)
            {
                basicLine.BasicTrack.Height = (double)_spinTrackHeight.Value;
                basicLine.BasicTrack.Offset = (double)_spinTrackOffset.Value;
                basicLine.BasicTrack.Spacing = (double)_spinTrackSpacing.Value;
            }

            if (basicLine.BasicLineType == BasicLineType.Marker)
            {
                CollectMarkerTransientData(basicLine);
            }
        }

        /// <summary>
        /// 将UI状态收集到marker数据上。
        /// </summary>
        /// <param name="data"></param>
        void CollectMarkerTransientData(BasicLine data)
        {
            // This matches CollectMarkerData except that the style editors hand over their
            // transient data through GetTransientData.
            MarkerData marker = data.Marker;

            bool existShape = marker.Shape != null;
            if (existShape)
            {
                double gw = (double)_spinMarkerShapeWidth.Value;
                RectangleF gb = new RectangleF(0, 0, (float)gw, (float)_spinMarkerShapeHeight.Value);
                UtilShape.SetShapeBodyBox(marker.Shape, gb);

                marker.Shape.Rotation = _ucMarkerAngle.Value;
            }

            marker.Offset = (double)_spinMarkerOffset.Value;
            marker.Spacing = (double)_spinMarkerSpacing.Value;

            marker.RotateWithLine = _cboxMarkerRotateWithLine.Checked;

            // 收集图形属性
            if (existShape)
            {
                _ucMarkerFillSettings.GetTransientData(marker.Shape.StyleSettings.FillSettings);
                _ucMarkerLineSettings.GetTransientData(marker.Shape.StyleSettings.LineSettings);
            }
        }

        /// <summary>
        /// 从layers获取的数据放置到_data中。
        /// </summary>
        void SynchronizeFromLayers()
        {
            List<IDataSettings> items = _ucLayers.GetItems();

            // The collection is cleared first, so if GetItems returns null the style is left with
            // no lines at all.
            _data.Data.Clear();

            if (items == null)
            {
                return;
            }

            foreach (IDataSettings item in items)
            {
                // Items that are not BasicLine are skipped. _data.Data therefore keeps the list's
                // order but holds only basic lines.
                BasicLine basicLine = item as BasicLine;
                if (basicLine != null)
                {
                    _data.Data.AddItem(basicLine);
                }
            }
        }

        /// <summary>
        /// 根据对象属性的修改，对图形重新进行预览显示
        /// </summary>
        void Preview()
        {
            // The shape view is refreshed at once, while the line preview is only invalidated and
            // repaints through _panelPreview_Paint.
            _ucSingleShapeView.Refresh();
            _panelPreview.Invalidate();
        }

        /// <summary>
        /// 从临时数据中，拷贝到图层数据中。
        /// </summary>
        void CopyFromTransientData()
        {
            BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
            if (basicLine != null)
            {
                // This pushes a live edit into the layer that is actually drawn.
                // OnTransientDataChanged calls it right after filling the transient snapshot.
                basicLine.CopyFrom(_transientBasicLine);
            }
        }

        /// <summary>
        /// 从图层数据中，拷贝到临时数据。
        /// </summary>
        void CopyToTransientData()
        {
            BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
            // This is called after every commit, selection change or revert, so that the next
            // transient edit starts from the layer's current state.
            _transientBasicLine.CopyFrom(basicLine);
        }

        /// <summary>
        /// 从原始数据中，拷贝到图层数据中。
        /// </summary>
        void CopyFromOriginalData()
        {
            BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
            if (basicLine != null)
            {
                basicLine.CopyFrom(_originalBasicLine);
            }
        }

        /// <summary>
        /// 从图层数据中，拷贝到原始数据中。
        /// </summary>
        void CopyToOriginalData()
        {
            BasicLine basicLine = _ucLayers.CurrentItem as BasicLine;
            // This snapshot is the state that OnDataUnchanged restores. It is refreshed on load,
            // on selection or list changes, and after each committed change.
            _originalBasicLine.CopyFrom(basicLine);
        }


        bool SetMarkerShape(IShape shape)
        {
            bool valid = false;
            if (shape != null)
            {
                // MarkerDataHelper.AssignMarkerShape decides whether the shape is accepted as a
                // marker. A false result makes OnSetMarkShape_Click show an error instead of
                // refreshing the UI.
                valid = MarkerDataHelper.AssignMarkerShape((_ucLayers.CurrentItem as BasicLine).Marker, shape);
            }
            return valid;
        }

        IShape ChooseShapeFromDocument()
        {
            IShape shape = null;
            // The candidates are shapes from the current document's active layer that pass
            // CanBeMarker. If none are found, a warning is shown and no dialog opens.
            List<IShape> candidates = GetMarkerCandidates();


            if (candidates == null || candidates.Count <= 0)
            {
                UtilMsgBox.ShowWarningMsg(Properties.Resources.FormEditLineStyle_WarningNoShape);
                return null;
            }

            // The dialog is created by the factory under the key "Dialog_ChooseShape" and must
            // implement IChooseShape. The using block disposes it whatever the result.
            using (Form frmDlg = _dialogFactory.CreateNewDialog("Dialog_ChooseShape"))
            {
                IChooseShape iface = (IChooseShape)frmDlg;
                iface.Init(candidates);

                if (frmDlg.ShowDialog(this) == DialogResult.OK)
                {
                    var ss = iface.GetSelectedShape();
                    if (ss != null)
                    {
                        // The marker takes the result of CloneWithoutEffectResources, not the
                        // document's own shape object. A cancelled dialog or an empty selection
                        // returns null.
                        shape = ss.CloneWithoutEffectResources();
                    }
                }
            }
            return shape;
        }

        /// <summary>
        /// 从当前文档获取候选标记图形列表。
        /// </summary>
        /// <returns></returns>
        List<IShape> GetMarkerCandidates()
        {
            List<IShape> list = new List<IShape>();

            SystemEnv env = SystemEnv.GetInstance();
            // A missing document or a null shape list returns an empty list, which
            // ChooseShapeFromDocument treats as having no candidates.
            var doc = env.CurrentPicDoc;
            if (doc == null)
            {
                return list;
            }

            List<IShape> shapes = doc.ActiveLayerShapes;
            if (shapes == null)
            {
                return list;
            }

            foreach (IShape shape in shapes)
            {
                if (ShapeTraverseHelper.CanBeMarker(shape))
                {
                    list.Add(shape);
                }
            }
            return list;
        }

        #endregion Actions

        #region EventHandler
        /// <summary>
        /// 窗体的加载方法，用来绘制当前线条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormEditLineStyle_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters here: the snapshots are taken from the selected layer first,
                // UpdateUI then fills the controls with handlers still blocked, and
                // SetControlStatus picks the tabs for that layer's type.
                CopyToOriginalData();
                CopyToTransientData();
                UpdateUI();

                // The fill and line editors are told that input starts. From then on they may
                // raise the transient, changed and unchanged events that are wired in the
                // designer.
                _ucMarkerFillSettings.StartInput();
                _ucMarkerLineSettings.StartInput();

                SetControlStatus();

                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
            finally
            {
                // Handlers are enabled here even if loading threw, so the form stays editable
                // after the error has been shown.
                _changedByCode = false;
            }
        }


        private void FormEditLineStyle_Resize(object sender, EventArgs e)
        {
            try
            {
                // The OK and Cancel buttons are centred again each time the bottom panel's width
                // changes.
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }


        /// <summary>
        /// 绘制线条，绘制在预览的gdi.panel上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _panelPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;

                // AutoRestoreGraphics is created with high quality inside a using block, so the
                // Graphics state is restored once the sample line has been drawn.
                using (AutoRestoreGraphics grs = new AutoRestoreGraphics(g, GraphicsQuality.High))
                {
                    Rectangle rect = new Rectangle(0, 0,
                        _panelPreview.Width, _panelPreview.Height);
                    // The sample is drawn from every line in _data.Data, stacked, across the whole
                    // panel, not only from the selected layer.
                    LineStyleHelper.DrawSampleLineInRect(_data.Data, g, rect);
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void _ucLayers_DataChanged(object sender, EventArgs e)
        {
            // List events raised while data is being bound, or while UpdateUI is running, are
            // ignored. Otherwise filling the controls would re-enter this handler.
            if (_changedByCode)
            {
                return;
            }
            try
            {
                // A new selection or a change to the list takes fresh original and transient
                // snapshots from the newly current layer before the controls are reloaded.
                CopyToOriginalData();
                CopyToTransientData();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void _ucLayers_CurrentItemChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            try
            {
                CopyToOriginalData();
                CopyToTransientData();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            try
            {
                // The sender is passed on so that CollectData can treat a line-type change on its
                // own.
                CollectData(sender);
                // The committed state becomes the new revert point and the new base for transient
                // edits.
                CopyToOriginalData();
                CopyToTransientData();

                // The subscriber is notified after the layer has been updated but before UpdateUI
                // rebuilds _data.Data from the list. It receives the form's own line collection.
                if (_subscriber != null)
                {
                    _subscriber.LineStyleDataChanged(_data.Data);
                }

                // SetControlStatus follows UpdateUI because a change of line type or marker shape
                // changes which tabs and groups apply.
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            try
            {
                // A cancelled edit in a child control restores the selected layer from the
                // original snapshot, throwing away any transient preview.
                CopyFromOriginalData();
                CopyToTransientData();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            try
            {
                // Live edits are gathered into the transient snapshot and copied into the layer,
                // so the preview shows them. The original snapshot is left untouched for a later
                // revert.
                CollectTransientData();
                CopyFromTransientData();
                // The sender is passed as the requester so that UpdateUI does not reset the color
                // or alpha button that is still being edited.
                UpdateUI(sender);
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }
        
        private void _txtName_TextChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            try
            {
                // Only the name changes here. UpdateUI is still run to resync the lines and
                // redraw.
                _data.Name = _txtName.Text.Trim();
                UpdateUI();
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void _btnAddToList_Click(object sender, EventArgs e)
        {
            try
            {
                SystemEnv env = SystemEnv.GetInstance();
                // A separate LineStyleGalleryItem is filled through CopyFrom and handed to the
                // message center, followed by a library-changed event.
                var data = new LineStyleGalleryItem();
                data.CopyFrom(_data);
                env.MessageCenter.FireEventAddSysSettingsItem(SettingsType.LineStyle, data, this);
                env.MessageCenter.FireEvent(SysEventType.SysLibraryChanged, this);
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        private void OnSetMarkShape_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender decides the shape: four fixed shapes from SystemLineStyles, or a
                // shape picked from the document. A sender that matches none, or a cancelled pick,
                // leaves shape null and nothing happens.
                IShape shape = null;
                if (sender == _btnShapeCircle)
                {
                    shape = SystemLineStyles.ConstructShapeCircle();
                }
                else if (sender == _btnShapeArrow)
                {
                    shape = SystemLineStyles.ConstructShapeArrow();
                }
                else if (sender == _btnShapeSquare)
                {
                    shape = SystemLineStyles.ConstructShapeSquare();
                }
                else if (sender == _btnShapeDiamond)
                {
                    shape = SystemLineStyles.ConstructShapeDiamond();
                }
                else if (sender == _btnShapeSearch)
                {
                    shape = ChooseShapeFromDocument();
                }

                if (shape != null)
                {
                    if (SetMarkerShape(shape))
                    {
                        UpdateUI();
                        SetControlStatus();
                    }
                    else
                    {
                        // The shape was rejected as a marker, so the current marker stays as it
                        // was.
                        UtilMsgBox.ShowErrorMsg(Properties.Resources.FormEditLineStyle_ErrCannotBeMarkerShape);
                    }
                }
            }
            catch (Exception error)
            {
                LogHelper.ShowError(error);
            }
        }

        #endregion EventHandler

        /// <summary>
        /// 返回图形列表，由于当前对话框令只有一个可选中图形，所以列表只包含一个图形。
        /// </summary>
        /// <returns></returns>
        public List<IShape> GetSelectedShapesInZOrder()
        {
            // Because the dialog has at most one current shape, the list holds either the marker
            // shape or nothing.
            var list = new List<IShape>();
            IShape shape = this.CurrentShape;
            if (shape != null)
            {
                list.Add(shape);
            }
            return list;
        }

        /// <summary>
        /// 响应设置组数据发生变化的事件。
        /// </summary>
        /// <param name="settingBucketNew"></param>
        /// <param name="settingBucketOld"></param>
        public void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld)
        {}

        /// <summary>
        /// 响应设置组数据发生变化的事件。
        /// </summary>
        /// <param name="settingsNew"></param>
        /// <param name="settingsOld"></param>
        public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {}

        /// <summary>
        /// 响应设置组数据本该发生变化反之不变的事件。
        /// </summary>
        /// <param name="settingBucketOld"></param>
        public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
        {}

        /// <summary>
        /// This and the other IPropertyEventListener overloads have empty bodies, so such property
        /// events have no effect on this form.
        /// </summary>
        public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
        {}

        public void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel)
        {}

        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The two snapshot lines are disposed and their fields cleared. _data, the layer
                // list and the provider are not disposed here.
                if (_originalBasicLine != null)
                {
                    _originalBasicLine.Dispose();
                    _originalBasicLine = null;
                }

                if (_transientBasicLine != null)
                {
                    _transientBasicLine.Dispose();
                    _transientBasicLine = null;
                }

                // components owns designer-created items such as the tooltip. base.Dispose then
                // disposes the child controls.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
