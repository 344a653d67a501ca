/*
 * Configures number-stamp settings in a modal dialog: the start number, a second-level numbering
 * scheme, the next number to use on the page, and a stamp shape with its size, rotation and style.
 * The caller passes services through Init and copies of the settings and counter through SetData,
 * shows the form, and after OK reads the edits back with GetData. _data and _nextNumberCounter
 * hold the committed state, _transientShapeProperties holds style edits still in progress, and the
 * single-shape view draws a preview shape built from them. Control events write into these fields
 * and push values back out to the controls, and _changedByCode stops those pushes from re-entering
 * the handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Render;
using minoTec.Utility;
using minoTec.Document;
using minoTec.Interface;
using minoTec.Editor;

namespace minoTec.Domain
{
    public partial class FormConfigNumberStamps : Form, ISupportLayoutPersist, IShapeProvider, IPropertyEventListener
    {
        /// <summary>
        /// Owned copy of the caller's settings. Every edit lands here, GetData copies it out, and
        /// Dispose releases it.
        /// </summary>
        NumberStampSettings     _data;
        /// <summary>
        /// Owned copy of the page counter: TopLevelNumber follows the next-number spinner and
        /// SecondLevelNumber follows the repeat count reported by the second-level panel.
        /// </summary>
        NumberStampCounter      _nextNumberCounter;
        /// <summary>
        /// Working copy of _data.ShapeProperties that live style edits write into; SynchronizeData
        /// overwrites it with the committed values.
        /// </summary>
        ShapeProperties         _transientShapeProperties;

        // Others

        CustomComboDropList     _dropListShapeType;
        /// <summary>
        /// Set by Init; SetControlStatus enables the next-number spinner only when this is true.
        /// </summary>
        private bool            _hasImage;
        UCSecondLevelNumberSettings   _ucSecondLevelNumberSettings;

        /// <summary>
        /// Set by Init and used only by _btnChooseShape_Click, which checks _picDoc for null but
        /// calls the factory directly.
        /// </summary>
        IDialogFactory          _dialogFactory;
        IPicDocument            _picDoc;

        /// <summary>
        /// Shape drawn in the preview and returned by CurrentShape, SelectedShapes and
        /// GetSelectedShapesInZOrder. The form owns it, and each rebuild disposes the previous
        /// instance.
        /// </summary>
        IShape                  _shapePreview;
        /// <summary>
        /// Template for the Custom type: a clone of _data.Shape, a default placeholder, or the
        /// shape picked in the chooser. Whenever Custom is selected, the preview is cloned from it.
        /// </summary>
        IShape                  _shapeCustom;
        /// <summary>
        /// Starts true, so control events raised while the form is built and filled are ignored;
        /// the Load handler clears it.
        /// </summary>
        private bool            _changedByCode = true;

        // Shape property controls

        private List<Controls.SettingsControl> _vSettingsControls;

        // returned IShape object is owned by other entity, should not be disposed here
        public IShape CurrentShape
        {
            get { return _shapePreview; }
        }

        // return shapes selected for user preview or dropping into picture.
        // this FormConfigNumberStamps dialog supports multi-selection, but actually current version
        // doesn't support it in this way, so an array of just one shape that is used for preview 
        // will be constructed.
        //
        // returned shapes are in ZOrder, that is, a shape with bigger ZOrder value will be 
        // just in front of the shape with smaller ZOrder value
        public List<IShape> SelectedShapes
        {
            // A new list is built on each call, but it holds the form's own preview instance, not
            // a copy.
            get { return new List<IShape> { _shapePreview }; }
        }

        public IAngularDimensionProvider AngularDimensionProvider
        {
            get
            {
                // this object does not have the ability to provide angular dimension.
                return null;
            }
        }

        // --------------------------------------------------------------------------
#region Life and Death

        public FormConfigNumberStamps()
        {
            InitializeComponent();

            // InitMembers works on the designer's controls, so it must run after
            // InitializeComponent.
            InitMembers();
        }

        private void InitMembers()
        {
            // create owned objects
            _data = new NumberStampSettings();
            _nextNumberCounter = new NumberStampCounter();

            // Both number spinners span the full int range, so the (int) casts in
            // CollectDataFromUI cannot overflow.
            _spinStartNumber.Minimum = int.MinValue;
            _spinStartNumber.Maximum = int.MaxValue;

            _spinNextNumber.Minimum = int.MinValue;
            _spinNextNumber.Maximum = int.MaxValue;

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, and
            // UpdateUI assigns _data values directly. Width and height must therefore stay between
            // 4 and 100000, and rotation within the designer's 0..360.
            _spinWidth.Minimum = 4;
            _spinWidth.Maximum = 100000;

            _spinHeight.Minimum = 4;
            _spinHeight.Maximum = 100000;

            // ShapeType ComboDropList
            _dropListShapeType = new CustomComboDropList();
            // Items are keyed by the StampShapeType integer value, so CurrentItemInt converts
            // straight to and from the enum.
            _dropListShapeType.Init(_cboxShapeType);

            _dropListShapeType.AddItem((int)StampShapeType.Circle,          Properties.Resources.FormConfigNumberStamps_Circle);
            _dropListShapeType.AddItem((int)StampShapeType.Rectangle,       Properties.Resources.FormConfigNumberStamps_Rectangle);
            _dropListShapeType.AddItem((int)StampShapeType.RoundRectangle,  Properties.Resources.FormConfigNumberStamps_RoundedRectangle);
            _dropListShapeType.AddItem((int)StampShapeType.Diamond,         Properties.Resources.FormConfigNumberStamps_Diamond);
            _dropListShapeType.AddItem((int)StampShapeType.Custom,          Properties.Resources.FormConfigNumberStamps_Custom);

            // shape property controls
            _vSettingsControls = new List<Controls.SettingsControl>();
            // These five controls receive identical event wiring and StartInput in
            // InitShapePropertiesControls when the form loads.
            _vSettingsControls.Add(_ucTextSettings);
            _vSettingsControls.Add(_ucFontSettings);
            _vSettingsControls.Add(_ucFillSettings);
            _vSettingsControls.Add(_ucLineSettings);
            _vSettingsControls.Add(_ucShadowSettings);

            // 2 level numbering
            _ucSecondLevelNumberSettings = new UCSecondLevelNumberSettings();

            _btnSecondLevelNumbering.MenuPadding = new Padding(8, 4, 6, 10);
            // The second-level panel appears as the drop-down's content; its edits come back
            // through DataChanged and TransientDataChanged.
            _btnSecondLevelNumbering.SetContentControl(_ucSecondLevelNumberSettings);

            // event handlers
            _btnSecondLevelNumbering.DataChanged += OnDataChanged;
            _btnSecondLevelNumbering.TransientDataChanged += _btnSecondLevelNumbering_TransientDataChanged;

            _spinStartNumber.ValueChanged += OnDataChanged;     // change StartNumber in Data
            _spinNextNumber.ValueChanged += OnDataChanged;      // change NextNumber on Page

            _spinHeight.ValueChanged += OnDataChanged;
            _spinWidth.ValueChanged += OnDataChanged;
            _cboxShapeType.SelectedIndexChanged += OnDataChanged;

            // create owned objects
            _transientShapeProperties = new ShapeProperties();

            // ------------------------------------------------------
            // initialize UI
            SynchronizeData();

            // Passes the form itself, which implements IShapeProvider, so the view can reach the
            // preview shape whenever PreviewShape refreshes it.
            _ucSingleShapeView.Init(this, null);
        }

        /// <summary>
        /// Stores the document and dialog factory used by the shape chooser, hands the style
        /// collections to the fill and line controls, and records whether an image is open, which
        /// SetControlStatus reads during Load.
        /// </summary>
        public void Init(
            IFileService        service, 
            IDialogFactory      dialogFactory, 
            IPicDocument        picDoc, 
            IGradientCollections gradients,
            IDashCollections    dashCollections,
            IStyleItemCollection lineArrowHeads,
            ILineStyleCollection lineStyles,
            bool                hasImageOpened)
        {
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;

            // other reference objects from somewhere else
            _ucFillSettings.Init(service, gradients);
            _ucLineSettings.Init(dialogFactory, picDoc, dashCollections, lineArrowHeads, lineStyles);
            _hasImage = hasImageOpened;
        }

        // both parameters cloned. we use copy of them.
        public void SetData(NumberStampSettings data, NumberStampCounter nextNumber)
        {
            _data.CopyFrom(data);
            _nextNumberCounter.CopyFrom(nextNumber);

            // SetData must come before the form is shown: SetupShapes is what first creates
            // _shapePreview, and the Load handler updates and draws that shape.
            SetupShapes();
        }

        public void GetData(NumberStampSettings data, NumberStampCounter nextNumber)
        {
            // Null arguments are skipped, so a caller can fetch only the settings or only the
            // counter.
            data?.CopyFrom(_data);
            nextNumber?.CopyFrom(_nextNumberCounter);
        }

        // set control status (like Enable, Disable)
        // called after UI initialized, or data changed
        private void SetControlStatus()
        {
            _spinNextNumber.Enabled = _hasImage;
            // Picking a shape from the document applies only to the Custom type.
            _btnChooseShape.Enabled = (_data.ShapeType == StampShapeType.Custom);
        }

#endregion
        // --------------------------------------------------------------------------
#region UI, Data and ShapeProperty Synchronization

        private void UpdateUI()
        {
            // The flag is saved and restored rather than cleared, so a call from inside a handler
            // keeps that handler's suppression. Without it, each Value assignment below would
            // raise OnDataChanged.
            var oldFlag = _changedByCode;
            _changedByCode = true;
            try
            {
                _spinStartNumber.Value = _data.StartNumber;

                _ucSecondLevelNumberSettings.SetData(_data.SecondLevelNumberSettings, _nextNumberCounter.SecondLevelNumber);
                _spinNextNumber.Value = _nextNumberCounter.TopLevelNumber;

                _dropListShapeType.CurrentItemInt = (int)_data.ShapeType;
                _spinWidth.Value = (decimal)_data.Width;
                _spinHeight.Value = (decimal)_data.Height;
                _linkControl.IsLinked = _data.IsSizeLinked;

                // The spinner and the dial both receive the rotation so they show the same angle.
                _spinRotation.Value = (decimal)_data.Rotation;
                _angleControl.Angle = _data.Rotation;
            }
            finally
            {
                _changedByCode = oldFlag;
            }
        }

        private void CollectDataFromUI()
        {
            // _data 
            _data.StartNumber = (int)_spinStartNumber.Value;

            // _nextNumberCounter
            int vRepeats;
            // The panel writes its settings into _data and reports the repeat count separately;
            // that count becomes the counter's second-level number.
            _ucSecondLevelNumberSettings.GetData(_data.SecondLevelNumberSettings, out vRepeats);
            _nextNumberCounter.SecondLevelNumber = vRepeats;
            _nextNumberCounter.TopLevelNumber = (int)_spinNextNumber.Value;

            _data.ShapeType = (StampShapeType)_dropListShapeType.CurrentItemInt;
            _data.Width = (double)_spinWidth.Value;
            _data.Height = (double)_spinHeight.Value;
            _data.IsSizeLinked = _linkControl.IsLinked;

            // Rotation is read from the dial, not the spinner. OnDataChanged therefore syncs the
            // two controls first, so a spinner edit has reached the dial before this line runs.
            _data.Rotation = _angleControl.Angle;
        }

        private void SynchronizeData()
        {
            // Copies the committed properties over the working copy, which discards any unfinished
            // transient style edit.
            _transientShapeProperties.CopyFrom(_data.ShapeProperties);
        }

        private void SynchronizeRotationControls(object sender)
        {
            var oldFlag = _changedByCode;
            _changedByCode = true;
            try
            {
                // Copies the angle from whichever control raised the event to the other one; any
                // other sender leaves both unchanged. The flag keeps the copy from raising
                // OnDataChanged again.
                if (sender == _spinRotation)
                {
                    _angleControl.Angle = (double)_spinRotation.Value;
                }
                else if (sender == _angleControl)
                {
                    _spinRotation.Value = (decimal)_angleControl.Angle;
                }
            }
            finally
            {
                _changedByCode = oldFlag;
            }
        }

        private void UpdateShapePropertiesUI()
        {
            // Pushes the committed style from _data into the five settings controls.
            ShapeProperties properties = _data.ShapeProperties;

            UpdateBlockTextUI();
            _ucFontSettings.UpdateData(properties.StyleSettings.FontSettings);
            _ucFillSettings.SetData(properties.StyleSettings.FillSettings);
            _ucLineSettings.SetData(properties.StyleSettings.LineSettings);
            _ucShadowSettings.SetData(properties.StyleSettings.EffectSettings.ShadowSettings);
        }

        private void UpdateBlockTextUI()
        {
            // The text tab shows the generated sample number, not stored text, so the text is
            // rebuilt from the current numbering before it is shown.
            _data.ShapeProperties.BlockText.Text = ConstructSampleText(_data);
            _ucTextSettings.SetData(_data.ShapeProperties.BlockText);
        }

        private void CollectShapePropertiesFromUI()
        {
            ShapeProperties properties = _data.ShapeProperties;

            // Reads all five controls back into the committed _data.ShapeProperties.
            _ucTextSettings.GetData(properties.BlockText);
            _ucFontSettings.GetData(properties.StyleSettings.FontSettings);
            _ucFillSettings.GetData(properties.StyleSettings.FillSettings);
            _ucLineSettings.GetData(properties.StyleSettings.LineSettings);
            _ucShadowSettings.GetData(properties.StyleSettings.EffectSettings.ShadowSettings);
        }

        private void CollectTransientShapePropertiesFromUI()
        {
            // _transientShapeProperties
            _ucTextSettings.GetTransientData(_transientShapeProperties.BlockText);
            // Same reads as CollectShapePropertiesFromUI, but into the working copy; _data stays
            // untouched until a committed change arrives.
            _ucFontSettings.GetTransientData(_transientShapeProperties.StyleSettings.FontSettings);
            _ucFillSettings.GetTransientData(_transientShapeProperties.StyleSettings.FillSettings);
            _ucLineSettings.GetTransientData(_transientShapeProperties.StyleSettings.LineSettings);
            _ucShadowSettings.GetTransientData(_transientShapeProperties.StyleSettings.EffectSettings.ShadowSettings);
        }

        private void InitShapePropertiesControls()
        {
            // Called once from Load. Each call adds the three subscriptions again, so a second
            // call would run every handler twice per event.
            foreach (var vControl in _vSettingsControls)
            {
                vControl.TransientDataChanged += OnShapePropertyTransientDataChanged;
                vControl.DataChanged += OnShapePropertyDataChanged;
                vControl.DataUnchanged += OnShapePropertyDataUnchanged;

                vControl.StartInput();
            }
        }

        private void CollectDataFromShape(IShape shape)
        {
            if (shape != null)
            {
                // Adopts the shape's style, rotation and body size as the stamp settings; a null
                // shape leaves _data as it was.
                ShapeHelper.GetShapeProperties(shape, _data.ShapeProperties);
                _data.Rotation = shape.Rotation;
                _data.Width = shape.BodyBox.Width;
                _data.Height = shape.BodyBox.Height;
            }
        }
#endregion
        // --------------------------------------------------------------------------
#region Shape Creation and Update

        // --- shape ---

        private void PreviewShape()
        {
            // The view redraws from what the provider returns, so the preview shape must be
            // updated before this call.
            _ucSingleShapeView.Refresh();
        }

        private void UpdateShapeWithData(IShape shape, NumberStampSettings data)
        {
            string sampleText = ConstructSampleText(data);

            UpdateShapeWithData(shape, data.ShapeProperties, sampleText, data.Width, data.Height, data.Rotation);
        }

        // properties cloned when set to shape
        private void UpdateShapeWithData(IShape shape, ShapeProperties properties, string sampleText, double width, double height, double rotation)
        {
            // Size and rotation are applied first, then the style. The sample text is written
            // last, so the shape shows it whatever text the properties carried.
            StampHelper.UpdateShapeBodyBox(shape, width, height);
            shape.Rotation = rotation;
            ShapeHelper.ConfigShapeProperties(shape, properties);
            shape.BlockText.Text = sampleText;
        }

        private IShape CreateCustomShape(NumberStampSettings data)
        {
            IShape shape = null;
            // Without a stored custom shape, a default stamp shape is used, so Custom always has a
            // shape to show.
            if (data.Shape == null)
                shape = StampHelper.CreateDefaultStampShape();      // just a placeholder
            else
                shape = data.Shape.Clone() as IShape;

            UpdateShapeWithData(shape, data);
            return shape;
        }

        private IShape CreateNormalShape(NumberStampSettings data)
        {
            IShape shape = StampHelper.CreateShapeFromData(data);
            UpdateShapeWithData(shape, data);
            return shape;
        }

        private void CreatePreviewShapeFromCustomShape()
        {
            ReleasePreviewShape();
            // The preview is a clone, so edits to it never reach the template; _data is then
            // applied on top of the clone.
            _shapePreview = _shapeCustom.Clone() as IShape;
            UpdateShapeWithData(_shapePreview, _data);
        }

        private void CreatePreviewShapeFromData()
        {
            ReleasePreviewShape();
            _shapePreview = CreateNormalShape(_data);
        }

        private IShape CreateShape(NumberStampSettings data)
        {
            IShape shape = null;
            if (data.ShapeType == StampShapeType.Custom)
            {
                return CreateCustomShape(data);
            }
            else
            {
                return CreateNormalShape(data);
            }
        }

        private void SetupShapes()
        {
            ReleasePreviewShape();
            // Builds the preview for the current type and always builds the custom template too,
            // so switching the combo to Custom later has a shape to clone.
            _shapePreview = CreateShape(_data);

            ReleaseCustomShape();
            _shapeCustom = CreateCustomShape(_data);
        }

        private void UpdatePreviewShape()
        {
            UpdateShapeWithData(_shapePreview, _data);
            // After the new properties are applied, the shape's fill-related effect resource is
            // refreshed.
            _shapePreview.UpdateShapeEffectResource(ShapeSettingsType.Fill);
        }

        private void UpdatePreviewShapeWithTransientData()
        {
            string sampleText = ConstructSampleText(_data);
            // Uses the working style with the committed size, rotation and numbering, so a style
            // edit shows live without changing _data.
            UpdateShapeWithData(_shapePreview, _transientShapeProperties, sampleText, _data.Width, _data.Height, _data.Rotation);
        }

        private void UpdateShapeInData(NumberStampSettings data, IShape shape)
        {
            // update data.Shape if necessary
            StampShapeType type = data.ShapeType;
            // For Custom, a clone of the edited preview becomes the stored shape; other types have
            // StampHelper rebuild _data.Shape from the settings. Both branches work on _data and
            // _shapePreview.
            if (type == StampShapeType.Custom)
            {
                _data.Shape = _shapePreview.Clone() as IShape;      // update custom shape
            }
            else
            {
                // update 
                StampHelper.UpdateShapeWithProperties(_data);
            }

            // The stored shape's text follows the properties' text. _btnOK_Click clears that text
            // just before this call, so the saved shape carries no sample number.
            _data.Shape.BlockText.Text = _data.ShapeProperties.BlockText.Text;
        }

        private void SetCustomShape(IShape shape)
        {
            if (shape != null)
            {
                ReleaseCustomShape();

                // The chooser's shape belongs to the document, so only a clone is kept and
                // disposed here.
                _shapeCustom = shape.Clone() as IShape;
                CollectDataFromShape(_shapeCustom);

                CreatePreviewShapeFromCustomShape();

                UpdatePreviewShape();
            }
        }
#endregion
        // --------------------------------------------------------------------------
#region Resource Management

        private void ReleasePreviewShape()
        {
            if (_shapePreview != null)
            {
                // Disposing and then clearing the field makes a second release a no-op.
                _shapePreview.Dispose();
                _shapePreview = null;
            }
        }

        private void ReleaseCustomShape()
        {
            if (_shapeCustom != null)
            {
                _shapeCustom.Dispose();
                _shapeCustom = null;
            }
        }
#endregion
        // --------------------------------------------------------------------------
#region Util Methods

        private string ConstructSampleText(NumberStampSettings data)
        {
            string text = System.String.Empty;
            if (data != null)
            {
                // Example: StartNumber 5 with a second-level start of 1 gives a counter of (5, 1),
                // which is formatted using the second-level settings. Null data gives an empty
                // string.
                NumberStampCounter number = new NumberStampCounter(data.StartNumber, data.SecondLevelNumberSettings.StartNumber);
                text = number.ConvertToString(_data.SecondLevelNumberSettings);
            }
            return text;
        }
#endregion
        // --------------------------------------------------------------------------
#region Event Handlers
        private void FormConfigNumberStamps_Load(object sender, EventArgs e)
        {
            try
            {
                InitShapePropertiesControls();

                // From here on, control events are handled; everything raised earlier in the
                // form's life was ignored.
                _changedByCode = false;

                // Order of filling: numbering and size controls, then style controls, then the
                // preview shape and its drawing, then the enabled states.
                UpdateUI();
                UpdateShapePropertiesUI();
                UpdatePreviewShape();

                PreviewShape();

                SetControlStatus();

                // Other UI things
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            } catch (Exception ex)
            {
                // Errors are shown rather than thrown, so the dialog still opens.
                LogHelper.ShowError(ex);
            }
        }

        private void FormConfigNumberStamps_Resize(object sender, EventArgs e)
        {
            try
            {
                // Other UI things
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            } catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                CollectDataFromUI();
                CollectShapePropertiesFromUI();

                // collect shape properties to data.
                _data.ShapeProperties.BlockText.Text = System.String.Empty;
                // Stores the preview, or a rebuild from the settings, as _data.Shape.
                UpdateShapeInData(_data, _shapePreview);

                // If any earlier step throws, the error is shown and the dialog stays open with no
                // result set.
                DialogResult = DialogResult.OK;
                Close();
            } catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the settings return to their defaults; _nextNumberCounter keeps its values,
                // and UpdateUI shows them again.
                _data.Reset();
                SynchronizeData();

                if (_data.ShapeType == StampShapeType.Custom)
                {
                    // Custom reuses the template from SetData or from the last chooser pick.
                    CreatePreviewShapeFromCustomShape();
                }
                else
                {
                    CreatePreviewShapeFromData();
                }

                UpdateUI();
                UpdateShapePropertiesUI();
                SetControlStatus();
                UpdatePreviewShape();

                PreviewShape();
            } catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events raised while code itself sets controls, including those caused by
            // UpdateUI further down in this method.
            if (_changedByCode)
                return;
            _changedByCode = true;
            try
            {
                SynchronizeRotationControls(sender);

                // update _data
                CollectDataFromUI();

                // A type change rebuilds the preview, either from the custom template or from the
                // settings.
                if(sender == _cboxShapeType)
                {
                    if (_data.ShapeType == StampShapeType.Custom)
                    {
                        CreatePreviewShapeFromCustomShape();
                    }
                    else
                    {
                        CreatePreviewShapeFromData();
                    }
                }
                else if (sender == _linkControl)    // link state changed
                {
                    _data.CheckLinkedSize();        // adjust height according to width or vice versa
                }
                else if (sender == _spinWidth)  // width changed
                {
                    // Example: with linking on, setting the width to 50 also sets the height in
                    // _data to 50. UpdateUI below then moves the height spinner while the flag
                    // blocks a second round.
                    if (_data.IsSizeLinked)
                    {
                        _data.Height = _data.Width;
                    }
                }
                else if (sender == _spinHeight)  // height changed
                {
                    if (_data.IsSizeLinked)
                    {
                        _data.Width = _data.Height;
                    }
                }

                // update other components

                UpdateBlockTextUI();
                // The numbering may have changed, so the sample text and the working properties
                // are refreshed before the preview is redrawn.
                SynchronizeData();

                UpdatePreviewShape();
                PreviewShape();

                UpdateUI();
                SetControlStatus();
            } catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            // The flag is cleared rather than restored, even after an error, so the form returns
            // to handling events.
            _changedByCode = false;
        }

        // data level transient: second level numbering changed
        private void _btnSecondLevelNumbering_TransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            _changedByCode = true;
            try
            {
                // update _data
                int vRepeats;
                // Reads only the second-level settings and the repeat count; the other controls
                // are not read.
                _ucSecondLevelNumberSettings.GetData(_data.SecondLevelNumberSettings, out vRepeats);
                _nextNumberCounter.SecondLevelNumber = vRepeats;

                // update other components

                UpdateBlockTextUI();
                SynchronizeData();

                UpdatePreviewShape();
                PreviewShape();

                UpdateUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        // shape property data set
        private void OnShapePropertyDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            // A committed style change updates only _data's properties and the preview; the
            // numbering and size controls are not touched.
            try
            {
                // update _data shape properties

                CollectShapePropertiesFromUI();

                // update other components
                UpdatePreviewShape();
                PreviewShape();

                // don't need to update UI here
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // shape property data not changed
        private void OnShapePropertyDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            // An abandoned style edit: the controls are read again and the working copy is reset,
            // so the preview drops the transient look.
            try
            {
                // data should be updated, since the data is reset to default past data
                CollectDataFromUI();

                // SynchronizeData() should be called here
                SynchronizeData();

                UpdatePreviewShape();
                PreviewShape();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        // shape property data transiently changed
        private void OnShapePropertyTransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // Live style changes go only into the working copy and the preview.
                CollectTransientShapePropertiesFromUI();

                UpdatePreviewShapeWithTransientData();
                PreviewShape();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
#endregion
        // --------------------------------------------------------------------------
#region Other UI Event handlers

        private void _btnChooseShape_Click(object sender, EventArgs e)
        {
            IShape selectedShape = null;
            try
            {
                // 绘图至少要有一个非背景的场景
                if ((_picDoc == null) || (_picDoc.ActiveLayerShapeCount <= 0))
                {
                    // Without a document, or when its active layer has no shapes, a warning is
                    // shown and the chooser does not open.
                    Utility.UtilMsgBox.ShowWarningMsg(Properties.Resources.FormConfigNumberStamps_WarningNoShape);
                    return;
                }

                // The chooser is created by name through the factory and must implement
                // IChooseShape; it is offered the active layer's shapes.
                using (Form vDlg = _dialogFactory.CreateNewDialog("Dialog_ChooseShape"))
                {
                    ((IChooseShape)vDlg).Init(_picDoc.ActiveLayerShapes);

                    if (vDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        selectedShape = ((IChooseShape)vDlg).GetSelectedShape();
                        if (selectedShape != null)
                        {
                            // Applies the picked shape, then refreshes the controls so they show
                            // its size, rotation and style.
                            SetCustomShape(selectedShape);

                            UpdateUI();
                            UpdateShapePropertiesUI();

                            PreviewShape();
                            SetControlStatus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
#endregion
        // --------------------------------------------------------------------------
#region IShapeProvider
        public List<IShape> GetSelectedShapesInZOrder()
        {
            // A one-element list; the shape remains owned by this form.
            return new List<IShape> { _shapePreview };
        }
#endregion
        // --------------------------------------------------------------------------
#region IPropertyEventListener
        public void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld)
        {
            // should never get here
        }

        public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
        {
            try
            {
                // Applies the new settings to the committed properties; settingsOld is not read.
                ShapeDataSettingsHelper.ConfigShapeProperties(_data.ShapeProperties, settingsNew);

                SynchronizeData();

                UpdatePreviewShape();
                PreviewShape();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
        {
            try
            {
                // Resets the working copy to the committed values and redraws.
                SynchronizeData();

                UpdatePreviewShape();
                PreviewShape();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
        {
            // don't need this method, as we are just a pure FormConfig window. 
        }

        public void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel)
        {
        }
#endregion
        // --------------------------------------------------------------------------
#region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            // _data and both shapes are disposed here, so GetData must be called before the form
            // is disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // _data should not be used anymore when FormConfigNumberStamps closes.
                if (_data != null)
                {
                    _data.Dispose();
                    _data = null;
                }

                ReleasePreviewShape();
                ReleaseCustomShape();
            }
            base.Dispose(disposing);
        }
#endregion

    }
}
