/*
 * A modal dialog that edits image grid overlay settings (visibility, alignment, z-order, line
 * spacing and line style) on its own copy, _data, and sends each edit to a previewer so the
 * picture updates while the dialog is open. The caller constructs it with a previewer and a
 * persister, calls Init and SetData, shows it, and reads the result back with GetData. Control
 * events go through OnDataChanged, which updates _data from the controls, refreshes the enabled
 * state, resets _transientData and previews _data. The line settings control can also report
 * in-progress changes, which are previewed from _transientData without touching _data. The scoped
 * _changedByCode flag makes handlers ignore events that the code itself raises while filling
 * controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Dialog for setting Image Grid 
    /// </summary>
    /// <remarks>The grid is not exactly defined with vertical or horizontal spacing
    /// because a grid might not start from the top-left corner. However, when the
    /// grid alignment is determined, the grid is then defined with vertical and horizontal
    /// spacing.
    /// </remarks>
    internal class FormConfigImageGridOverlay : Form
    {
        // Note: this control does not use ImageGridOverlay.CopyTo(), because we do not want to save
        //  back the result to PictureDocument until the user accepts the new result.
        //  So, SynchronizeData are called more frequently than CopyTo/CopyFrom.
        //
        // Note: _data and _transientData are synchronized in OnDataChanged() and OnDataUnchanged().

        // Origin data maintained by this Form. _data is the origin data.
        private ImageGridOverlay _data;
        /// <summary>
        /// Second copy that is previewed while the line settings control reports in-progress
        /// changes; SynchronizeData overwrites it from _data, so committed values win once a change
        /// is accepted or dropped.
        /// </summary>
        private ImageGridOverlay _transientData;

        // Grid alignment
        private RadioButtonGroup _rbGroupGridAlignment;
        // Grid z-order
        private RadioButtonGroup _rbGroupZOrder;

        // Preview support for Image Grid Settings
        private IPreviewGridOverlay _gridOverlayPreviewer;

        // persist to app settings
        private IPersistGridOverlay _gridOverlayPersister;

        /// <summary>
        /// Owns the two context menus created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Panel _pnlBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Panel _pnlTop;
        private Panel _pnlMain;
        /// <summary>
        /// Sits in _pnlTop rather than _pnlMain, so it stays usable when SetControlStatus disables
        /// _pnlMain to turn the grid off.
        /// </summary>
        private CheckBox _cboxShowGridOverlay;
        /// <summary>
        /// Raises DataChanged, DataUnchanged and TransientDataChanged, which feed the three data
        /// handlers of this form.
        /// </summary>
        private UCSimpleLineSettings _ucLineSettings;
        private GroupBox _gboxLineSettings;
        private CheckBox _cboxShowVerticalLines;
        private CheckBox _cboxShowHorizontalLines;
        private CheckBox _cboxShowBorder;
        /// <summary>
        /// Holds the six alignment radio buttons registered in _rbGroupGridAlignment.
        /// </summary>
        private GroupBox groupBox1;
        private RadioButton _rbAlignRightBottom;
        private RadioButton _rbAlignLeftBottom;
        private RadioButton _rbAlignRightTop;
        private RadioButton _rbAlignLeftTop;
        private GroupBox _gboxZOrder;
        private RadioButton _rbUnderneathShapes;
        private RadioButton _rbOverShapes;
        private RadioButton _rbAlignCenter;
        private GroupBox _gboxSpacing;
        private Label _lblVerticalSpacing;
        private Label _lblHorizontalSpacing;
        private Label _lblVerticalSpacingUnit;
        private Label _lblHorizontalSpacingUnit;
        private NumericUpDown _spinVerticalLineSpacing;
        private NumericUpDown _spinHorizontalLineSpacing;
        private RadioButton _rbAlignCenterOnCrossing;
        private Button _btnSaveAsDefault;
        private GroupBox _gboxVisibility;
        /// <summary>
        /// Its IsLinked state mirrors _data.LockSpacing, and its DataChanged event is handled
        /// specially in OnDataChanged.
        /// </summary>
        private LinkControl _linkControl;
        private ContextMenuStrip _menuHLSpacingCalculator;
        private RibbonMenuButton _btnHorizontalLineCalculator;
        private ToolStripMenuItem _menuItemHLSpatialDistance;
        private ToolStripMenuItem _menuItemHLDPIDistance;
        private RibbonMenuButton _btnVerticalLineCalculator;
        private ContextMenuStrip _menuVLSpacingCalculator;
        private ToolStripMenuItem _menuItemVLSpatialDistance;
        private ToolStripMenuItem _menuItemVLDPIDistance;
        
        // Note that _changedByCode can't be a mutable member because we use this pattern:
        //      x = _changedByCode;
        //      try
        //      {
        //          _changedByCode = true;
        //          // code that manuipulates ui and call data changed event.
        //          ....
        //      }
        //      finally
        //      {
        //          _changedByCode = x;
        //      }
        //  We want to control _changedByCode with the scope.
        private bool _changedByCode = true;
        /// <summary>
        /// Creates the dialog.
        /// </summary>
        /// <param name="gridOverlayPreviewer">The component that can preview grid overlay</param>
        /// <param name="gridOverlayPersister">The global component that can save grid overlay setting
        /// to app config.</param>
        public FormConfigImageGridOverlay(IPreviewGridOverlay gridOverlayPreviewer,
            IPersistGridOverlay gridOverlayPersister)
        {
            // The previewer must be non-null, because SetControlStatus reads its PicDoc from the
            // Load handler and every preview call goes through it.
            _gridOverlayPreviewer = gridOverlayPreviewer;
            _gridOverlayPersister = gridOverlayPersister;

            // InitializeComponent must run first, because InitMembers registers the controls it
            // creates. While it runs, _changedByCode still holds its initial true, so change
            // events raised while resources are applied are ignored.
            this.InitializeComponent();
            this.InitMembers();
        }

        private void InitMembers()
        {
            // Both start empty. SetData later copies values into _data, so the caller's object is
            // never edited directly by the controls.
            _data = new ImageGridOverlay();
            _transientData = new ImageGridOverlay();

            // Grid alignment group
            _rbGroupGridAlignment = new RadioButtonGroup();
            // Each button is tied to the integer value of its enum member, so UpdateUI and
            // CollectDataFromUI convert between the enum and the checked button by casting.
            _rbGroupGridAlignment.AddButton(this._rbAlignLeftTop,
                                          (int)GridOverlayAlignType.LeftTop);
            _rbGroupGridAlignment.AddButton(this._rbAlignRightTop,
                                          (int)GridOverlayAlignType.RightTop);
            _rbGroupGridAlignment.AddButton(this._rbAlignLeftBottom,
                                          (int)GridOverlayAlignType.LeftBottom);
            _rbGroupGridAlignment.AddButton(this._rbAlignRightBottom,
                                          (int)GridOverlayAlignType.RightBottom);
            _rbGroupGridAlignment.AddButton(this._rbAlignCenter,
                                          (int)GridOverlayAlignType.Center);
            _rbGroupGridAlignment.AddButton(this._rbAlignCenterOnCrossing,
                                          (int)GridOverlayAlignType.CenterOnCrossing);

            // Grid Z Order
            _rbGroupZOrder = new RadioButtonGroup();
            _rbGroupZOrder.AddButton(this._rbOverShapes,
                                          (int)GridOverlayZOrder.OverShapes);
            _rbGroupZOrder.AddButton(this._rbUnderneathShapes,
                                          (int)GridOverlayZOrder.UnderneathShapes);

            // Spacing > 0
            UtilUI.SetMaxUnlimitedRange(this._spinHorizontalLineSpacing, 0.001);
            UtilUI.SetMaxUnlimitedRange(this._spinVerticalLineSpacing, 0.001);

            // From here on, change events from the controls update _data, except inside the scoped
            // blocks of UpdateUI that set the flag temporarily.
            _changedByCode = false;
        }

        /// <summary>
        /// Initialize the dialog with dependent data.
        /// </summary>
        /// <param name="dashCollections"></param>
        public void Init(IDashCollections dashCollections
            )
        {
            // for line settings.
            _ucLineSettings.Init(dashCollections);
        }

        /// <summary>
        /// Set the data for the dialog
        /// </summary>
        /// <param name="data"></param>
        public void SetData(ImageGridOverlay data)
        {
            // Only the line settings control is refreshed here. The other controls are filled from
            // _data by UpdateUI in the Load handler, so values set after the form has loaded
            // appear only in the line settings control.
            _data.CopyFrom(data);
            //ImageGridOverlay does not support TransientDataChanged. So, we need to explicitly
            //  update the _ucLineSettings.
            _ucLineSettings.UpdateData(data.LineSettings);
        }

        /// <summary>
        /// Get the data from the dialog
        /// </summary>
        /// <param name="data"></param>
        public void GetData(ImageGridOverlay data)
        {
            // A null target is ignored. The committed _data is copied out, not _transientData, so
            // an unfinished line-style preview is never returned.
            if (data != null)
                data.CopyFrom(this._data);
        }

        /// <summary>
        /// Update UI with _data
        /// </summary>
        private void UpdateUI()
        {
            //back up _changedByCode
            bool x = _changedByCode;
            // The finally block restores the previous flag even if a setter throws. A call from
            // OnDataChanged, where the flag is false, therefore returns to false, while the
            // Checked and Value setters below raise events that find it true and do nothing.
            try
            {
                //suppress data change handling
                _changedByCode = true;

                _cboxShowGridOverlay.Checked = _data.HasGrid;
                _cboxShowVerticalLines.Checked = _data.ShowVerticalLines;
                _cboxShowHorizontalLines.Checked = _data.ShowHorizontalLines;
                _cboxShowBorder.Checked = _data.HasBorder;

                _rbGroupGridAlignment.SelectButtonByID((int)_data.Align);
                _rbGroupZOrder.SelectButtonByID((int)_data.ZOrder);


                // NumericUpDown rejects a value outside its Minimum/Maximum with an exception;
                // inside the event handlers such exceptions are caught and shown by
                // LogHelper.ShowError.
                _spinHorizontalLineSpacing.Value = (decimal)_data.HorizontalLineSpacing;
                _spinVerticalLineSpacing.Value = (decimal)_data.VerticalLineSpacing;

                _linkControl.IsLinked = _data.LockSpacing;

                _ucLineSettings.UpdateData(_data.LineSettings);
            }
            finally
            {
                _changedByCode = x;
            }
        }

        /// <summary>
        /// Used after _data was changed directly rather than through a control. The steps run in
        /// this order: reset the transient copy, push _data to the controls without triggering
        /// handlers, preview, then refresh the enabled state.
        /// </summary>
        private void UpdateUIAndPreview()
        {
            SynchronizeData();
            UpdateUI();
            _gridOverlayPreviewer.UpdateWithGridOverlay(_data);
            SetControlStatus();
        }

        /// <summary>
        /// Collect data from UI to _data
        /// </summary>
        private void CollectDataFromUI()
        {
            // Every control is read, whichever one fired, so _data becomes a full snapshot of the
            // UI.
            _data.HasGrid = _cboxShowGridOverlay.Checked;
            _data.ShowVerticalLines = _cboxShowVerticalLines.Checked;
            _data.ShowHorizontalLines = _cboxShowHorizontalLines.Checked;
            _data.HasBorder = _cboxShowBorder.Checked;

            _data.Align = (GridOverlayAlignType)_rbGroupGridAlignment.GetSelectedButtonID();
            _data.ZOrder = (GridOverlayZOrder)_rbGroupZOrder.GetSelectedButtonID();

            _data.HorizontalLineSpacing = (double)_spinHorizontalLineSpacing.Value;
            _data.VerticalLineSpacing = (double)_spinVerticalLineSpacing.Value;

            _data.LockSpacing = _linkControl.IsLinked;

            // Writes the committed line settings, unlike GetTransientData in
            // CollectTransientDataFromUI.
            _ucLineSettings.GetData(_data.LineSettings);
        }

        /// <summary>
        /// Collect data from UI to _transientData
        /// Used in preview functionality => real-time preview to ImageViewer
        /// </summary>
        private void CollectTransientDataFromUI()
        {
            // Mirrors CollectDataFromUI field by field but writes only _transientData, leaving
            // _data as it was until a DataChanged event arrives.
            _transientData.HasGrid = _cboxShowGridOverlay.Checked;
            _transientData.ShowVerticalLines = _cboxShowVerticalLines.Checked;
            _transientData.ShowHorizontalLines = _cboxShowHorizontalLines.Checked;
            _transientData.HasBorder = _cboxShowBorder.Checked;

            _transientData.Align = (GridOverlayAlignType)_rbGroupGridAlignment.GetSelectedButtonID();
            _transientData.ZOrder = (GridOverlayZOrder)_rbGroupZOrder.GetSelectedButtonID();

            _transientData.HorizontalLineSpacing = (double)_spinHorizontalLineSpacing.Value;
            _transientData.VerticalLineSpacing = (double)_spinVerticalLineSpacing.Value;

            _transientData.LockSpacing = _linkControl.IsLinked;

            _ucLineSettings.GetTransientData(_transientData.LineSettings);
        }


        
        /// <summary>
        /// Reads _data rather than the controls, so callers update _data first. It also requires
        /// the previewer's PicDoc to be available.
        /// </summary>
        private void SetControlStatus()
        {
            // Note that some ui method calls OnDataChanged even when _changedByCode == true

            // If PictureDocument has no defined scale, disable these options
            bool hasDefinedScale = _gridOverlayPreviewer.PicDoc.HasDefinedScale;

            // Image grid disabled => disable image grid settings
            _pnlMain.Enabled = _data.HasGrid;

            // Only the spatial conversions depend on the document scale; the DPI menu items stay
            // enabled regardless.
            _menuItemHLSpatialDistance.Enabled = hasDefinedScale;
            _menuItemVLSpatialDistance.Enabled = hasDefinedScale;
        }

        // update model data when control shows new data
        private void SynchronizeData()
        {
            // Copies in one direction only, _data to _transientData, discarding any transient
            // line-style edits.
            _transientData.CopyFrom(_data);
        }

        /// <summary>
        /// Pixels is in/out: it seeds the conversion dialog with the current spacing and is
        /// replaced only when the user presses OK, in which case the method returns true. On
        /// cancel, both the value and the result stay unchanged. The 0.001 passed here is the same
        /// figure given to SetMaxUnlimitedRange for the spin boxes.
        /// </summary>
        private bool GetInputForSpatialDistance(ref double pixels)
        {
            bool result = false;
            using(FormConvertSpatialDistanceToPixels fcs = new FormConvertSpatialDistanceToPixels(
                                    _gridOverlayPreviewer.PicDoc.ScaleInfo,
                                    _gridOverlayPreviewer.LengthUnitSettings,
                                    0.001,
                                    false))
            {
                fcs.PixelValue = pixels;
                if (fcs.ShowDialog(this) == DialogResult.OK)
                {
                    pixels = fcs.PixelValue;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Works like GetInputForSpatialDistance, but also hands the picture box's current DPI to
        /// the conversion dialog.
        /// </summary>
        private bool GetInputForDPIDistance(ref double pixels)
        {
            bool result = false;
            using(FormConvertDPIDistanceToPixels fcd = new FormConvertDPIDistanceToPixels(
                                    _gridOverlayPreviewer.PicDoc.ScaleInfo,
                                    _gridOverlayPreviewer.LengthUnitSettings,
                                    0.001,
                                    _gridOverlayPreviewer.PicBox.CurrentDPI,
                                    false))
            {
                fcd.PixelValue = pixels;
                if (fcd.ShowDialog(this) == DialogResult.OK)
                {
                    pixels = fcd.PixelValue;
                    result = true;
                }
            }

            return result;
        }

        #region UI events
        /// <summary>
        /// UpdateUI runs before SetControlStatus, so the panel's enabled state follows the data
        /// passed to SetData. Errors are shown and swallowed, so the dialog still opens.
        /// </summary>
        private void FormConfigImageGridOverlay_Load(object sender, EventArgs e)
        {
            try
            {
                // Update UI with dependent data
                this.UpdateUI();

                // Update UI with staus
                this.SetControlStatus();

                // center layout
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Keeps the OK and Cancel buttons horizontally centered in the bottom panel whenever the
        /// form size changes.
        /// </summary>
        private void FormConfigImageGridOverlay_Resize(object sender, EventArgs e)
        {
            try
            {
                // center layout
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // Data changed
        private void OnDataChanged(object sender, EventArgs e)
        {
            // Shared by every checkbox, radio button, spin box, the link control and the line
            // settings control's DataChanged event. A radio switch raises CheckedChanged on both
            // the old and the new button, so this runs for each.
            try
            {
                // Collect data from UI to this model
                if(!_changedByCode)
                {                 
                    // Specail handling for controls that depend on each other
                    if(sender == _linkControl)
                    {
                        // Toggling the link stores the new lock state and lets _data apply it
                        // through CheckLockSpacing. UpdateUI then shows whatever spacings _data
                        // now holds.
                        _data.LockSpacing = _linkControl.IsLinked;
                        _data.CheckLockSpacing();
                        this.UpdateUI();
                    }
                    else if(sender == _spinHorizontalLineSpacing && _data.LockSpacing)
                    {
                        // While linked, the typed value is copied to the other axis: horizontal
                        // 12.5 sets vertical to 12.5. UpdateUI writes it to the other spin box
                        // with the flag set, so that box's ValueChanged does not re-enter this
                        // branch.
                        _data.HorizontalLineSpacing = (double)_spinHorizontalLineSpacing.Value;
                        _data.VerticalLineSpacing = _data.HorizontalLineSpacing;
                        this.UpdateUI();
                    }
                    else if(sender == _spinVerticalLineSpacing && _data.LockSpacing)
                    {
                        _data.VerticalLineSpacing = (double)_spinVerticalLineSpacing.Value;
                        _data.HorizontalLineSpacing = _data.VerticalLineSpacing;
                        this.UpdateUI();
                    }
                    else
                    {
                        // Covers all other senders, including spacing edits while unlinked, by
                        // taking a full snapshot of the controls.
                        this.CollectDataFromUI();
                    }

                    // check control status based on _data
                    this.SetControlStatus();

                    // update transient part of _data
                    this.SynchronizeData();
                    // Because SynchronizeData ran just before, the preview and the transient copy
                    // both show the committed state.
                    _gridOverlayPreviewer.UpdateWithGridOverlay(_data);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Raised by the line settings control when an in-progress change ends without being
        /// accepted. _data is left as it is; only the transient copy is reset and the committed
        /// state previewed again, which undoes the transient preview.
        /// </summary>
        private void OnDataUnchanged(object sender, EventArgs e)
        {
            try
            {
                // Collect data from UI to this model
                if(!_changedByCode)
                {
                    // update transient part of _data
                    this.SynchronizeData();
                    _gridOverlayPreviewer.UpdateWithGridOverlay(_data);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }


        // Transient data changes => preview
        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            try
            {
                // Transient edits are collected and previewed without touching _data, so GetData
                // does not see them until DataChanged follows.
                if (!_changedByCode)
                {
                    // update _transientData
                    this.CollectTransientDataFromUI();

                    // Preview
                    _gridOverlayPreviewer.UpdateWithGridOverlay(_transientData);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Collects the current controls into _data and hands that to the persister. It does this
        /// without closing the dialog, and it is independent of whether OK or Cancel is pressed
        /// later.
        /// </summary>
        private void _btnSaveAsDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Only take effect by outer save default button is clicked.
                this.CollectDataFromUI();

                // Update with persisting service
                _gridOverlayPersister.PersistGridOverlay(_data);
                
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _menuItemHLSpatialDistance_Click(object sender, EventArgs e)
        {
            try
            {
                // Seeds the calculator with the current horizontal spacing. When it is accepted
                // while the spacing is locked, both axes take the result: 20 px sets both to 20.
                // UpdateUIAndPreview is needed because _data changed without any control event.
                double pixels = _data.HorizontalLineSpacing;
                if (this.GetInputForSpatialDistance(ref pixels))
                {
                    _data.HorizontalLineSpacing = pixels;
                    if (_data.LockSpacing)
                        _data.VerticalLineSpacing = pixels;
                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Works the same as the spatial handler above, using the DPI-based conversion instead.
        /// </summary>
        private void _menuItemHLDPIDistance_Click(object sender, EventArgs e)
        {
            try
            {
                double pixels = _data.HorizontalLineSpacing;
                if (this.GetInputForDPIDistance(ref pixels))
                {
                    _data.HorizontalLineSpacing = pixels;
                    if (_data.LockSpacing)
                        _data.VerticalLineSpacing = pixels;
                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Vertical counterpart of the spatial handler: the vertical spacing seeds the dialog, and
        /// horizontal spacing follows only while locked.
        /// </summary>
        private void _menuItemVLSpatialDistance_Click(object sender, EventArgs e)
        {
            try
            {
                double pixels = _data.VerticalLineSpacing;
                if (this.GetInputForSpatialDistance(ref pixels))
                {
                    _data.VerticalLineSpacing = pixels;
                    if (_data.LockSpacing)
                        _data.HorizontalLineSpacing = pixels;
                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

        }

        /// <summary>
        /// Vertical counterpart of the DPI handler, with the same locking rule and refresh.
        /// </summary>
        private void _menuItemVLDPIDistance_Click(object sender, EventArgs e)
        {
            try
            {
                double pixels = _data.VerticalLineSpacing;
                if (this.GetInputForDPIDistance(ref pixels))
                {
                    _data.VerticalLineSpacing = pixels;
                    if(_data.LockSpacing)
                        _data.HorizontalLineSpacing = pixels;
                    UpdateUIAndPreview();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        /// <summary>
        /// components holds the two context menus; the other controls are disposed as children of
        /// the form by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized resources and wires the events. Every visibility,
        /// alignment, z-order, spacing and link control reports to OnDataChanged, the calculator
        /// menu items to their click handlers, and the line settings control to all three data
        /// handlers. OK and Cancel close the form through their DialogResult, and CancelButton
        /// makes Escape act as Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConfigImageGridOverlay));
            this._pnlBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this._pnlTop = new Panel();
            this._cboxShowGridOverlay = new CheckBox();
            this._pnlMain = new Panel();
            this._gboxVisibility = new GroupBox();
            this._cboxShowHorizontalLines = new CheckBox();
            this._cboxShowVerticalLines = new CheckBox();
            this._cboxShowBorder = new CheckBox();
            this._btnSaveAsDefault = new Button();
            this._gboxSpacing = new GroupBox();
            this._btnVerticalLineCalculator = new RibbonMenuButton();
            this._menuVLSpacingCalculator = new ContextMenuStrip(this.components);
            this._menuItemVLSpatialDistance = new ToolStripMenuItem();
            this._menuItemVLDPIDistance = new ToolStripMenuItem();
            this._btnHorizontalLineCalculator = new RibbonMenuButton();
            this._menuHLSpacingCalculator = new ContextMenuStrip(this.components);
            this._menuItemHLSpatialDistance = new ToolStripMenuItem();
            this._menuItemHLDPIDistance = new ToolStripMenuItem();
            this._linkControl = new LinkControl();
            this._lblVerticalSpacingUnit = new Label();
            this._lblHorizontalSpacingUnit = new Label();
            this._spinVerticalLineSpacing = new NumericUpDown();
            this._spinHorizontalLineSpacing = new NumericUpDown();
            this._lblVerticalSpacing = new Label();
            this._lblHorizontalSpacing = new Label();
            this._gboxZOrder = new GroupBox();
            this._rbUnderneathShapes = new RadioButton();
            this._rbOverShapes = new RadioButton();
            this.groupBox1 = new GroupBox();
            this._rbAlignCenterOnCrossing = new RadioButton();
            this._rbAlignCenter = new RadioButton();
            this._rbAlignRightBottom = new RadioButton();
            this._rbAlignLeftBottom = new RadioButton();
            this._rbAlignRightTop = new RadioButton();
            this._rbAlignLeftTop = new RadioButton();
            this._gboxLineSettings = new GroupBox();
            this._ucLineSettings = new UCSimpleLineSettings();
            this._pnlBottom.SuspendLayout();
            this._pnlTop.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._gboxVisibility.SuspendLayout();
            this._gboxSpacing.SuspendLayout();
            this._menuVLSpacingCalculator.SuspendLayout();
            this._menuHLSpacingCalculator.SuspendLayout();
            ((ISupportInitialize)(this._spinVerticalLineSpacing)).BeginInit();
            ((ISupportInitialize)(this._spinHorizontalLineSpacing)).BeginInit();
            this._gboxZOrder.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._gboxLineSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._cboxShowGridOverlay);
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _cboxShowGridOverlay
            // 
            resources.ApplyResources(this._cboxShowGridOverlay, "_cboxShowGridOverlay");
            this._cboxShowGridOverlay.Name = "_cboxShowGridOverlay";
            this._cboxShowGridOverlay.UseVisualStyleBackColor = true;
            this._cboxShowGridOverlay.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gboxVisibility);
            this._pnlMain.Controls.Add(this._btnSaveAsDefault);
            this._pnlMain.Controls.Add(this._gboxSpacing);
            this._pnlMain.Controls.Add(this._gboxZOrder);
            this._pnlMain.Controls.Add(this.groupBox1);
            this._pnlMain.Controls.Add(this._gboxLineSettings);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gboxVisibility
            // 
            this._gboxVisibility.Controls.Add(this._cboxShowHorizontalLines);
            this._gboxVisibility.Controls.Add(this._cboxShowVerticalLines);
            this._gboxVisibility.Controls.Add(this._cboxShowBorder);
            resources.ApplyResources(this._gboxVisibility, "_gboxVisibility");
            this._gboxVisibility.Name = "_gboxVisibility";
            this._gboxVisibility.TabStop = false;
            // 
            // _cboxShowHorizontalLines
            // 
            resources.ApplyResources(this._cboxShowHorizontalLines, "_cboxShowHorizontalLines");
            this._cboxShowHorizontalLines.Name = "_cboxShowHorizontalLines";
            this._cboxShowHorizontalLines.UseVisualStyleBackColor = true;
            this._cboxShowHorizontalLines.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _cboxShowVerticalLines
            // 
            resources.ApplyResources(this._cboxShowVerticalLines, "_cboxShowVerticalLines");
            this._cboxShowVerticalLines.Name = "_cboxShowVerticalLines";
            this._cboxShowVerticalLines.UseVisualStyleBackColor = true;
            this._cboxShowVerticalLines.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _cboxShowBorder
            // 
            resources.ApplyResources(this._cboxShowBorder, "_cboxShowBorder");
            this._cboxShowBorder.Name = "_cboxShowBorder";
            this._cboxShowBorder.UseVisualStyleBackColor = true;
            this._cboxShowBorder.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _btnSaveAsDefault
            // 
            this._btnSaveAsDefault.Image = Properties.Resources.floppy_disk;
            resources.ApplyResources(this._btnSaveAsDefault, "_btnSaveAsDefault");
            this._btnSaveAsDefault.Name = "_btnSaveAsDefault";
            this._btnSaveAsDefault.UseVisualStyleBackColor = true;
            this._btnSaveAsDefault.Click += new EventHandler(this._btnSaveAsDefault_Click);
            // 
            // _gboxSpacing
            // 
            this._gboxSpacing.Controls.Add(this._btnVerticalLineCalculator);
            this._gboxSpacing.Controls.Add(this._btnHorizontalLineCalculator);
            this._gboxSpacing.Controls.Add(this._linkControl);
            this._gboxSpacing.Controls.Add(this._lblVerticalSpacingUnit);
            this._gboxSpacing.Controls.Add(this._lblHorizontalSpacingUnit);
            this._gboxSpacing.Controls.Add(this._spinVerticalLineSpacing);
            this._gboxSpacing.Controls.Add(this._spinHorizontalLineSpacing);
            this._gboxSpacing.Controls.Add(this._lblVerticalSpacing);
            this._gboxSpacing.Controls.Add(this._lblHorizontalSpacing);
            resources.ApplyResources(this._gboxSpacing, "_gboxSpacing");
            this._gboxSpacing.Name = "_gboxSpacing";
            this._gboxSpacing.TabStop = false;
            // 
            // _btnVerticalLineCalculator
            // 
            this._btnVerticalLineCalculator.Arrow = RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnVerticalLineCalculator, "_btnVerticalLineCalculator");
            this._btnVerticalLineCalculator.BackColor = Color.Transparent;
            this._btnVerticalLineCalculator.ColorBase = Color.FromArgb(186, 209, 240);
            this._btnVerticalLineCalculator.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this._btnVerticalLineCalculator.ColorOn = Color.FromArgb(255, 214, 78);
            this._btnVerticalLineCalculator.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this._btnVerticalLineCalculator.ColorPress = Color.FromArgb(255, 128, 0);
            this._btnVerticalLineCalculator.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this._btnVerticalLineCalculator.DropDownControl = this._menuVLSpacingCalculator;
            this._btnVerticalLineCalculator.FadingSpeed = 35;
            this._btnVerticalLineCalculator.FlatAppearance.BorderSize = 0;
            this._btnVerticalLineCalculator.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnVerticalLineCalculator.Image = Properties.Resources.calculator;
            this._btnVerticalLineCalculator.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnVerticalLineCalculator.ImageOffsetX = 4;
            this._btnVerticalLineCalculator.ImageOffsetY = 0;
            this._btnVerticalLineCalculator.IsPressed = false;
            this._btnVerticalLineCalculator.KeepPress = false;
            this._btnVerticalLineCalculator.MaxImageSize = new Point(0, 0);
            this._btnVerticalLineCalculator.MenuPos = new Point(0, 0);
            this._btnVerticalLineCalculator.Name = "_btnVerticalLineCalculator";
            this._btnVerticalLineCalculator.Radius = 6;
            this._btnVerticalLineCalculator.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnVerticalLineCalculator.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnVerticalLineCalculator.SplitDistance = 15;
            this._btnVerticalLineCalculator.Title = "";
            this._btnVerticalLineCalculator.UseVisualStyleBackColor = true;
            // 
            // _menuVLSpacingCalculator
            // 
            this._menuVLSpacingCalculator.Items.AddRange(new ToolStripItem[] {
            this._menuItemVLSpatialDistance,
            this._menuItemVLDPIDistance});
            this._menuVLSpacingCalculator.Name = "_menuLineStyles";
            resources.ApplyResources(this._menuVLSpacingCalculator, "_menuVLSpacingCalculator");
            // 
            // _menuItemVLSpatialDistance
            // 
            this._menuItemVLSpatialDistance.Image = Properties.Resources.measure_distance;
            resources.ApplyResources(this._menuItemVLSpatialDistance, "_menuItemVLSpatialDistance");
            this._menuItemVLSpatialDistance.Name = "_menuItemVLSpatialDistance";
            this._menuItemVLSpatialDistance.Click += new EventHandler(this._menuItemVLSpatialDistance_Click);
            // 
            // _menuItemVLDPIDistance
            // 
            this._menuItemVLDPIDistance.Image = Properties.Resources.measure_distance_dpi;
            resources.ApplyResources(this._menuItemVLDPIDistance, "_menuItemVLDPIDistance");
            this._menuItemVLDPIDistance.Name = "_menuItemVLDPIDistance";
            this._menuItemVLDPIDistance.Click += new EventHandler(this._menuItemVLDPIDistance_Click);
            // 
            // _btnHorizontalLineCalculator
            // 
            this._btnHorizontalLineCalculator.Arrow = RibbonMenuButton.EArrow.Down;
            resources.ApplyResources(this._btnHorizontalLineCalculator, "_btnHorizontalLineCalculator");
            this._btnHorizontalLineCalculator.BackColor = Color.Transparent;
            this._btnHorizontalLineCalculator.ColorBase = Color.FromArgb(186, 209, 240);
            this._btnHorizontalLineCalculator.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this._btnHorizontalLineCalculator.ColorOn = Color.FromArgb(255, 214, 78);
            this._btnHorizontalLineCalculator.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this._btnHorizontalLineCalculator.ColorPress = Color.FromArgb(255, 128, 0);
            this._btnHorizontalLineCalculator.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this._btnHorizontalLineCalculator.DropDownControl = this._menuHLSpacingCalculator;
            this._btnHorizontalLineCalculator.FadingSpeed = 35;
            this._btnHorizontalLineCalculator.FlatAppearance.BorderSize = 0;
            this._btnHorizontalLineCalculator.GroupPos = RibbonMenuButton.EGroupPos.None;
            this._btnHorizontalLineCalculator.Image = Properties.Resources.calculator;
            this._btnHorizontalLineCalculator.ImageLocation = RibbonMenuButton.EImageLocation.Left;
            this._btnHorizontalLineCalculator.ImageOffsetX = 4;
            this._btnHorizontalLineCalculator.ImageOffsetY = 0;
            this._btnHorizontalLineCalculator.IsPressed = false;
            this._btnHorizontalLineCalculator.KeepPress = false;
            this._btnHorizontalLineCalculator.MaxImageSize = new Point(0, 0);
            this._btnHorizontalLineCalculator.MenuPos = new Point(0, 0);
            this._btnHorizontalLineCalculator.Name = "_btnHorizontalLineCalculator";
            this._btnHorizontalLineCalculator.Radius = 6;
            this._btnHorizontalLineCalculator.ShowBase = RibbonMenuButton.EShowbase.Yes;
            this._btnHorizontalLineCalculator.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
            this._btnHorizontalLineCalculator.SplitDistance = 15;
            this._btnHorizontalLineCalculator.Title = "";
            this._btnHorizontalLineCalculator.UseVisualStyleBackColor = true;
            // 
            // _menuHLSpacingCalculator
            // 
            this._menuHLSpacingCalculator.Items.AddRange(new ToolStripItem[] {
            this._menuItemHLSpatialDistance,
            this._menuItemHLDPIDistance});
            this._menuHLSpacingCalculator.Name = "_menuLineStyles";
            resources.ApplyResources(this._menuHLSpacingCalculator, "_menuHLSpacingCalculator");
            // 
            // _menuItemHLSpatialDistance
            // 
            this._menuItemHLSpatialDistance.Image = Properties.Resources.measure_distance;
            resources.ApplyResources(this._menuItemHLSpatialDistance, "_menuItemHLSpatialDistance");
            this._menuItemHLSpatialDistance.Name = "_menuItemHLSpatialDistance";
            this._menuItemHLSpatialDistance.Click += new EventHandler(this._menuItemHLSpatialDistance_Click);
            // 
            // _menuItemHLDPIDistance
            // 
            this._menuItemHLDPIDistance.Image = Properties.Resources.measure_distance_dpi;
            resources.ApplyResources(this._menuItemHLDPIDistance, "_menuItemHLDPIDistance");
            this._menuItemHLDPIDistance.Name = "_menuItemHLDPIDistance";
            this._menuItemHLDPIDistance.Click += new EventHandler(this._menuItemHLDPIDistance_Click);
            // 
            // _linkControl
            // 
            this._linkControl.Cursor = Cursors.Default;
            this._linkControl.IsLinked = false;
            this._linkControl.LineColor = Color.FromArgb(51, 122, 183);
            this._linkControl.LineHorizontalMargin = 0;
            this._linkControl.LineVerticalMargin = 3;
            this._linkControl.LinkLineDirection = LinkLineDirection.ToRight;
            this._linkControl.LinkLineVisible = true;
            resources.ApplyResources(this._linkControl, "_linkControl");
            this._linkControl.Name = "_linkControl";
            this._linkControl.DataChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblVerticalSpacingUnit
            // 
            resources.ApplyResources(this._lblVerticalSpacingUnit, "_lblVerticalSpacingUnit");
            this._lblVerticalSpacingUnit.Name = "_lblVerticalSpacingUnit";
            // 
            // _lblHorizontalSpacingUnit
            // 
            resources.ApplyResources(this._lblHorizontalSpacingUnit, "_lblHorizontalSpacingUnit");
            this._lblHorizontalSpacingUnit.Name = "_lblHorizontalSpacingUnit";
            // 
            // _spinVerticalLineSpacing
            // 
            this._spinVerticalLineSpacing.DecimalPlaces = 3;
            resources.ApplyResources(this._spinVerticalLineSpacing, "_spinVerticalLineSpacing");
            this._spinVerticalLineSpacing.Name = "_spinVerticalLineSpacing";
            this._spinVerticalLineSpacing.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // _spinHorizontalLineSpacing
            // 
            this._spinHorizontalLineSpacing.DecimalPlaces = 3;
            resources.ApplyResources(this._spinHorizontalLineSpacing, "_spinHorizontalLineSpacing");
            this._spinHorizontalLineSpacing.Name = "_spinHorizontalLineSpacing";
            this._spinHorizontalLineSpacing.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // _lblVerticalSpacing
            // 
            resources.ApplyResources(this._lblVerticalSpacing, "_lblVerticalSpacing");
            this._lblVerticalSpacing.Name = "_lblVerticalSpacing";
            // 
            // _lblHorizontalSpacing
            // 
            resources.ApplyResources(this._lblHorizontalSpacing, "_lblHorizontalSpacing");
            this._lblHorizontalSpacing.Name = "_lblHorizontalSpacing";
            // 
            // _gboxZOrder
            // 
            this._gboxZOrder.Controls.Add(this._rbUnderneathShapes);
            this._gboxZOrder.Controls.Add(this._rbOverShapes);
            resources.ApplyResources(this._gboxZOrder, "_gboxZOrder");
            this._gboxZOrder.Name = "_gboxZOrder";
            this._gboxZOrder.TabStop = false;
            // 
            // _rbUnderneathShapes
            // 
            resources.ApplyResources(this._rbUnderneathShapes, "_rbUnderneathShapes");
            this._rbUnderneathShapes.Name = "_rbUnderneathShapes";
            this._rbUnderneathShapes.TabStop = true;
            this._rbUnderneathShapes.UseVisualStyleBackColor = true;
            this._rbUnderneathShapes.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _rbOverShapes
            // 
            resources.ApplyResources(this._rbOverShapes, "_rbOverShapes");
            this._rbOverShapes.Name = "_rbOverShapes";
            this._rbOverShapes.TabStop = true;
            this._rbOverShapes.UseVisualStyleBackColor = true;
            this._rbOverShapes.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._rbAlignCenterOnCrossing);
            this.groupBox1.Controls.Add(this._rbAlignCenter);
            this.groupBox1.Controls.Add(this._rbAlignRightBottom);
            this.groupBox1.Controls.Add(this._rbAlignLeftBottom);
            this.groupBox1.Controls.Add(this._rbAlignRightTop);
            this.groupBox1.Controls.Add(this._rbAlignLeftTop);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _rbAlignCenterOnCrossing
            // 
            resources.ApplyResources(this._rbAlignCenterOnCrossing, "_rbAlignCenterOnCrossing");
            this._rbAlignCenterOnCrossing.Name = "_rbAlignCenterOnCrossing";
            this._rbAlignCenterOnCrossing.TabStop = true;
            this._rbAlignCenterOnCrossing.UseVisualStyleBackColor = true;
            this._rbAlignCenterOnCrossing.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _rbAlignCenter
            // 
            resources.ApplyResources(this._rbAlignCenter, "_rbAlignCenter");
            this._rbAlignCenter.Name = "_rbAlignCenter";
            this._rbAlignCenter.TabStop = true;
            this._rbAlignCenter.UseVisualStyleBackColor = true;
            this._rbAlignCenter.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _rbAlignRightBottom
            // 
            resources.ApplyResources(this._rbAlignRightBottom, "_rbAlignRightBottom");
            this._rbAlignRightBottom.Name = "_rbAlignRightBottom";
            this._rbAlignRightBottom.TabStop = true;
            this._rbAlignRightBottom.UseVisualStyleBackColor = true;
            this._rbAlignRightBottom.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _rbAlignLeftBottom
            // 
            resources.ApplyResources(this._rbAlignLeftBottom, "_rbAlignLeftBottom");
            this._rbAlignLeftBottom.Name = "_rbAlignLeftBottom";
            this._rbAlignLeftBottom.TabStop = true;
            this._rbAlignLeftBottom.UseVisualStyleBackColor = true;
            this._rbAlignLeftBottom.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _rbAlignRightTop
            // 
            resources.ApplyResources(this._rbAlignRightTop, "_rbAlignRightTop");
            this._rbAlignRightTop.Name = "_rbAlignRightTop";
            this._rbAlignRightTop.TabStop = true;
            this._rbAlignRightTop.UseVisualStyleBackColor = true;
            this._rbAlignRightTop.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _rbAlignLeftTop
            // 
            resources.ApplyResources(this._rbAlignLeftTop, "_rbAlignLeftTop");
            this._rbAlignLeftTop.Name = "_rbAlignLeftTop";
            this._rbAlignLeftTop.TabStop = true;
            this._rbAlignLeftTop.UseVisualStyleBackColor = true;
            this._rbAlignLeftTop.CheckedChanged += new EventHandler(this.OnDataChanged);
            // 
            // _gboxLineSettings
            // 
            this._gboxLineSettings.Controls.Add(this._ucLineSettings);
            resources.ApplyResources(this._gboxLineSettings, "_gboxLineSettings");
            this._gboxLineSettings.Name = "_gboxLineSettings";
            this._gboxLineSettings.TabStop = false;
            // 
            // _ucLineSettings
            // 
            resources.ApplyResources(this._ucLineSettings, "_ucLineSettings");
            this._ucLineSettings.Name = "_ucLineSettings";
            this._ucLineSettings.TransientDataChanged += new EventHandler(this.OnTransientDataChanged);
            this._ucLineSettings.DataChanged += new EventHandler(this.OnDataChanged);
            this._ucLineSettings.DataUnchanged += new EventHandler(this.OnDataUnchanged);
            // 
            // FormConfigImageGridOverlay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigImageGridOverlay";
            this.Load += new EventHandler(this.FormConfigImageGridOverlay_Load);
            this.Resize += new EventHandler(this.FormConfigImageGridOverlay_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlTop.ResumeLayout(false);
            this._pnlTop.PerformLayout();
            this._pnlMain.ResumeLayout(false);
            this._gboxVisibility.ResumeLayout(false);
            this._gboxVisibility.PerformLayout();
            this._gboxSpacing.ResumeLayout(false);
            this._gboxSpacing.PerformLayout();
            this._menuVLSpacingCalculator.ResumeLayout(false);
            this._menuHLSpacingCalculator.ResumeLayout(false);
            ((ISupportInitialize)(this._spinVerticalLineSpacing)).EndInit();
            ((ISupportInitialize)(this._spinHorizontalLineSpacing)).EndInit();
            this._gboxZOrder.ResumeLayout(false);
            this._gboxZOrder.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._gboxLineSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
