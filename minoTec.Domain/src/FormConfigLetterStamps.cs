/*
 * Runs a Windows Forms dialog for editing letter-stamp settings: start and end letters, the next
 * letter for the current image, the stamp shape type, size, rotation and the text, font, fill,
 * line and shadow styles, with a live single-shape preview. The caller calls Init with services
 * and the open document, then SetData with a settings object and next letter, shows the dialog,
 * and reads results back with GetData. Widget edits flow into _data through CollectDataFromUI and
 * CollectShapePropertiesFromUI, then onto the preview shape through UpdateShapeWithData. UpdateUI
 * pushes _data back into the widgets, and the _changedByCode flag keeps those code-made writes
 * from being handled as user edits. Transient edits from the settings tabs change only
 * _transientShapeProperties and the preview, never _data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// Letter Stamp Tool Config Form.
    /// Use this tool, you can draw letters on the image.
    /// </summary>
    public class FormConfigLetterStamps : Form, ISupportLayoutPersist, IShapeProvider, IPropertyEventListener
    {
		#region ... Variables ...

		/// <summary>Stamp tool settings</summary>
		private LetterStampSettings _data;

        /// <summary>Transient shape properties , that is not committed</summary>
        private ShapeProperties _transientShapeProperties;

        /// <summary>UI Widget</summary>
        private CustomComboDropList _dropListShapeType;

        /// <summary>Has image opened or not, used for controlling next letter state</summary>
        private bool _hasImage;

        /// <summary>To create dialog</summary>
        private IDialogFactory _dialogFactory;

        /// <summary>Reference to current opened picture</summary>
        private IPicDocument _picDoc;

        /// <summary>The shape that is previewed</summary>
        private IShape _shapePreview;

        /// <summary>Store custom shape selected by user</summary>
        private IShape _shapeCustom;

        /// <summary>Store settings control for shape properties</summary>
        private List<SettingsControl> _vSettingsControls;

		/// <summary>
		/// Designer container that owns the tooltip; it is disposed in Dispose.
		/// </summary>
		private IContainer components;
		private Panel _pnlBottom;
        private Button _btnReset;
        private Button _btnCancel;
        private Button _btnOK;
        private Panel _pnlMain;
        private Panel _pnlShapeProperty;
        private TabControl _tabControlShapeProperty;
		private TabPage _tabPageText;
		private UCTextSettings _ucTextSettings;
		private TabPage _tabPageFont;
		private UCFontSettings _ucFontSettings;
		private TabPage _tabPageFill;
		private UCFillSettings _ucFillSettings;
		private TabPage _tabPageLine;
		private UCLineSettings _ucLineSettings;
		private TabPage _tabPageShadow;
		private UCShadowSettings _ucShadowSettings;
        private Panel _pnlLeft;
        private GroupBox _gboxNumber;
        private Label label4;
        private Label _lblStartNumber;
        private GroupBox _gboxShape;
        private Label label6;
        private Label label5;
        private Button _btnChooseShape;
        private NumericUpDown _spinRotation;
        private AngleControl _angleControl;
        private Label label3;
        private Label label2;
        private ComboBox _cboxShapeType;
        private Label label1;
        private NumericUpDown _spinHeight;
        private Label _lblSize;
        private NumericUpDown _spinWidth;
        private GroupBox _gboxPreview;
        private UCSingleShapeView _ucSingleShapeView;
        private TextBox _txtNextChar;
        private TextBox _txtEndChar;
        private Label label7;
        private TextBox _txtStartChar;
        private Label _lblForCurrentImage;
        private ToolTip _toolTip;
		private LinkControl _linkControl;

		#endregion


		#region ... Interfaces ...

		/// <summary>
		/// Null before SetData has built a shape, and again after Dispose has released it.
		/// </summary>
		public IShape CurrentShape { get { return _shapePreview; } }

		/// <summary>
		/// Always a one-element list; it holds null when no preview shape exists yet.
		/// </summary>
		public List<IShape> SelectedShapes { get { return new List<IShape>() { _shapePreview }; } }

		/// <summary>
		/// This form supplies no angular dimensions.
		/// </summary>
		public IAngularDimensionProvider AngularDimensionProvider { get { return null; } }

		#endregion
		
		/// <summary>Next letter that to be used for drawing stamp</summary>
		private char _nextChar = 'A';

        /// <summary>
        /// Flag indicating whether the UI update code is triggering the data changed
        /// which should be ignored
        /// </summary>
        private bool _changedByCode = true;

        //==============================================================================

        public FormConfigLetterStamps()
        {
            // InitMembers touches designer-created controls, so it must run after
            // InitializeComponent.
            InitializeComponent();
			InitMembers();
		}

		/// <summary>
		/// Builds the working settings object, the shape-type list, the list of settings tabs and
		/// the transient property copy. _changedByCode is still true here, so value-change events
		/// raised by these setup steps return early in OnDataChanged.
		/// </summary>
		private void InitMembers()
		{
            _data = new LetterStampSettings();

            // The designer gives both spins a value of 1; raising Minimum to 4 makes NumericUpDown
            // lift the value to 4, which raises ValueChanged while _changedByCode is still true.
            _spinWidth.Minimum = 4;
            _spinWidth.Maximum = 100000;
            _spinHeight.Minimum = 4;
            _spinHeight.Maximum = 100000;
            // Each item is keyed by its StampShapeType value, so CurrentItemInt can be cast
            // straight back to the enum in CollectDataFromUI.
            _dropListShapeType = new CustomComboDropList();
            _dropListShapeType.Init(_cboxShapeType);
            _dropListShapeType.AddItem((int)StampShapeType.Circle,
                Properties.Resources.FormConfigNumberStamps_Circle);
            _dropListShapeType.AddItem((int)StampShapeType.Rectangle,
                Properties.Resources.FormConfigNumberStamps_Rectangle);
            _dropListShapeType.AddItem((int)StampShapeType.RoundRectangle,
                Properties.Resources.FormConfigNumberStamps_RoundedRectangle);
            _dropListShapeType.AddItem((int)StampShapeType.Diamond,
                Properties.Resources.FormConfigNumberStamps_Diamond);
            _dropListShapeType.AddItem((int)StampShapeType.Custom,
                Properties.Resources.FormConfigNumberStamps_Custom);

            // InitShapePropertiesControls walks this list to hook the events of the five tabs.
            _vSettingsControls = new List<SettingsControl>();
            _vSettingsControls.Add(_ucTextSettings);
            _vSettingsControls.Add(_ucFontSettings);
            _vSettingsControls.Add(_ucFillSettings);
            _vSettingsControls.Add(_ucLineSettings);
            _vSettingsControls.Add(_ucShadowSettings);

            _spinHeight.ValueChanged += OnDataChanged;
            _spinWidth.ValueChanged += OnDataChanged;
            _cboxShapeType.SelectedIndexChanged += OnDataChanged;

            // SynchronizeData copies into this object, so it must exist before the next call.
            _transientShapeProperties = new ShapeProperties();

            SynchronizeData();

            _ucSingleShapeView.Init(this, null/*no icon provider needed*/);
        }

        /// <summary>
        /// Init from external source, that has information
        /// required for dialog.
        /// </summary>
        public void Init(IFileService service, IDialogFactory dialogFactory, IPicDocument picDoc, IGradientCollections gradients,
            IDashCollections dashCollections,
            minoTec.Interface.IStyleItemCollection lineArrowHeads,
            minoTec.Interface.ILineStyleCollection lineStyles,
            bool hasImageOpened)
        {
            // The dialog factory and document are used later by the choose-shape button; when
            // picDoc is null that button only shows a warning.
            _dialogFactory = dialogFactory;
            _picDoc = picDoc;

            _ucFillSettings.Init(service, gradients);
            _ucLineSettings.Init(dialogFactory, picDoc, dashCollections, lineArrowHeads, lineStyles);

            // Read by SetControlStatus and ValidateNextLetter; Init must run before the form loads
            // for the next-letter box to get the right enabled state.
            _hasImage = hasImageOpened;
        }


		//--------------- Interface Implementation -------------------

		#region ... Interface Implementation ...
		//---------------- From IPropertyEventListener ----------------

		#region ... IPropertyEventListener ...
		public List<IShape> GetSelectedShapesInZOrder()
		{
			// Same single preview shape as SelectedShapes.
			return new List<IShape>() { _shapePreview };
		}

		/// <summary>Called when data changed</summary>
		public void OnDataChanged(ISettingBucket settingBucketNew, ISettingBucketMap settingBucketOld)
		{
		}

		/// <summary>Called when data changed</summary>
		public void OnDataChanged(ShapeDataSettings settingsNew, ShapeDataSettings settingsOld)
		{
			// Any exception is reported through LogHelper and the dialog stays open.
			try
			{
				// Applies the committed settings to _data, then refreshes the transient copy from
				// it so the next transient edit starts from the committed values, then rebuilds
				// and repaints the preview.
				ShapeDataSettingsHelper.ConfigShapeProperties(
					_data.ShapeProperties, settingsNew);

				SynchronizeData();
				UpdatePreviewShape();
				PreviewShape();

			}
			catch (Exception exp)
			{
				LogHelper.ShowError(exp);
			}
		}

		/// <summary>Called when data unchanged, and need to revert to previous data
		/// UI also needs update</summary>
		public void OnDataUnchanged(ISettingBucketMap settingBucketOld)
		{
			// Nothing was committed, so the transient copy is overwritten with _data's properties
			// and the preview is redrawn, dropping any transient look.
			try
			{
				SynchronizeData();
				UpdatePreviewShape();
				PreviewShape();

			}
			catch (Exception exp)
			{
				LogHelper.ShowError(exp);
			}
		}

		/// <summary>
		/// Transient changes arriving through this listener are ignored; the tabs' own
		/// TransientDataChanged events, hooked in InitShapePropertiesControls, drive the transient
		/// preview instead.
		/// </summary>
		public void OnTransientDataChanged(ShapeDataSettings settings, bool bGroupLevel)
		{
			// NOP
		}

		public void OnTransientDataChanged(ISettingBucketMap settingBucket, bool bGroupLevel)
		{
			// NOP
		}
		#endregion

		#endregion

		/// <summary>
		/// Set data associated Ui widget in this form
		/// We need first data param since it a deep copy
		/// </summary>
		public void SetData(LetterStampSettings data, char nextChar)
        {
            // Copies from the caller's object into this form's own _data instance; changes reach
            // the caller only through GetData.
            _data.CopyFrom(data);
            _nextChar = nextChar;

            // Builds both the preview and the custom shape from the new data. Load and
            // CreatePreviewShapeFromCustomShape need these shapes, so SetData must be called
            // before the form is shown.
            SetupShapes();
        }

        /// <summary>
        /// Retrieve data associated Ui widget in this form
        /// Since no new item created, so need get the item in the
        /// UI input box.
        /// We need first data param since it a deep copy
        /// The second parameter is a shared reference
        /// </summary>
        public void GetData(LetterStampSettings data, ref char nextChar)
        {
            // A null target leaves both the target and nextChar untouched.
            if (data != null)
            {
                data.CopyFrom(_data);
                nextChar = _nextChar;
            }
        }

        /// <summary>
        /// Set the enabled state of some widgets according to logic
        /// </summary>
        private void SetControlStatus()
        {
            // the next letter is valid only when image is opened,
            // because it is associated with current image
            _txtNextChar.Enabled = _hasImage;

            // ShapeType = Custom?
            _btnChooseShape.Enabled = _data.ShapeType == StampShapeType.Custom;
        }

        /// <summary>
        /// Update UI from _data
        /// </summary>
        private void UpdateUI()
        {
            // The previous flag value is restored in finally rather than set to false, so a call
            // from inside OnDataChanged, where the flag is already true, leaves it true. The Text
            // and Value writes below raise TextChanged and ValueChanged, which OnDataChanged
            // ignores while the flag is true.
            bool bSavedFlag = _changedByCode;

            _changedByCode = true;

            try
            {
                _txtStartChar.Text = _data.StartChar.ToString();
                _txtEndChar.Text = _data.EndChar.ToString();
                _txtNextChar.Text = _nextChar.ToString();

                _dropListShapeType.CurrentItemInt = (int)_data.ShapeType;

                // NumericUpDown throws when the value is outside Minimum..Maximum, here 4..100000;
                // the rotation spin has a designer Maximum of 360, so a stored rotation outside
                // 0..360 also throws.
                _spinWidth.Value = (decimal)_data.Width;
                _spinHeight.Value = (decimal)_data.Height;

                _linkControl.IsLinked = _data.IsSizeLinked;

                _spinRotation.Value = (decimal)_data.Rotation;
                // Both rotation widgets get the same value so they agree after an update.
                _angleControl.Angle = _data.Rotation;
            }
            finally
            {
                _changedByCode = bSavedFlag;
            }
        }

        /// <summary>
        /// Collect data from UI
        /// </summary>
        private void CollectDataFromUI()
        {
            // Only the first character of each box is used: "XYZ" yields 'X', and an empty box
            // yields '\0'.
            _data.StartChar = CollectCharFromTextBox(_txtStartChar);
            _data.EndChar = CollectCharFromTextBox(_txtEndChar);
            _nextChar = CollectCharFromTextBox(_txtNextChar);

            _data.ShapeType = (StampShapeType)_dropListShapeType.CurrentItemInt;

            _data.Width = (double)_spinWidth.Value;
            _data.Height = (double)_spinHeight.Value;

            _data.IsSizeLinked = _linkControl.IsLinked;

            // Rotation is read from the angle control; OnDataChanged calls
            // SynchronizeRotationControls first, so a spin edit has already reached the angle
            // control.
            _data.Rotation = _angleControl.Angle;
        }

        private void SynchronizeData()
        {
            // Overwrites every transient edit with the committed properties.
            _transientShapeProperties.CopyFrom(_data.ShapeProperties);
        }

        /// <summary>
        /// The sender picks the direction: a spin value of 45 sets the angle control to 45, and the
        /// reverse for the angle control. Any other sender changes nothing.
        /// </summary>
        private void SynchronizeRotationControls(object sender)
        {
            bool bSavedFlag = _changedByCode;

            _changedByCode = true;

            try
            {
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
                _changedByCode = bSavedFlag;
            }
        }

        /// <summary>
        /// '\0' marks a missing letter; ValidateInput rejects it for the start and end boxes.
        /// </summary>
        private char CollectCharFromTextBox(TextBox txtBox)
        {
            if (txtBox == null || String.IsNullOrEmpty(txtBox.Text))
            {
                return '\0';
            }
            else
            {
                return txtBox.Text[0];
            }
        }

        /// <summary>
        /// Validate next letter according to start and end letter
        /// </summary>
        private void ValidateNextLetter()
        {
            // Without an open image the next letter is left as it is. Comparison uses UTF-16 code
            // values: with start 'A' and end 'E', a next letter of 'G' or '\0' becomes 'A', and
            // lowercase 'a' counts as above 'Z'.
            if (_hasImage &&
                (_nextChar < _data.StartChar || _nextChar > _data.EndChar))
            {
                _nextChar = _data.StartChar;
            }
        }

        /// <summary>
        /// Validate user input, showing error message when
        /// user input invalid data
        /// </summary>
        private bool ValidateInput()
        {
            // Checks run in order (start present, end present, start not after end), and only the
            // first failure is reported, focusing the offending box. With start 'F' and end 'C'
            // the order message is shown and the start box gets focus.
            if (_data.StartChar == '\0')
            {
                UtilMsgBox.ShowErrorMsg(
                    Properties.Resources.FormConfigLetterStamps_ErrInvalidStartLetter);
                _txtStartChar.SelectAll();
                _txtStartChar.Focus();
                return false;
            }

            if (_data.EndChar == '\0')
            {
                UtilMsgBox.ShowErrorMsg(
                    Properties.Resources.FormConfigLetterStamps_ErrInvalidStopLetter);
                _txtEndChar.SelectAll();
                _txtEndChar.Focus();
                return false;
            }

            if (_data.StartChar > _data.EndChar)
            {
                UtilMsgBox.ShowErrorMsg(
                    Properties.Resources.FormConfigLetterStamps_ErrOrder);
                _txtStartChar.SelectAll();
                _txtStartChar.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Pushes _data.ShapeProperties into the five tabs, starting with text.
        /// </summary>
        private void UpdateShapePropertiesUI()
        {
            ShapeProperties shapeProperties = _data.ShapeProperties;

            // text
            UpdateBlockTextUI();

            _ucFontSettings.UpdateData(shapeProperties.StyleSettings.FontSettings);

            _ucFillSettings.SetData(shapeProperties.StyleSettings.FillSettings);

            _ucLineSettings.SetData(shapeProperties.StyleSettings.LineSettings);

            // newly add shadow settings tab
            _ucShadowSettings.SetData(
                shapeProperties.StyleSettings.EffectSettings.ShadowSettings);
        }

        private void UpdateBlockTextUI()
        {
            // update visual block
            _data.ShapeProperties.BlockText.Text = _data.StartChar.ToString();
            // The block text is first set to the start letter, so the text tab always shows the
            // start letter.
            _ucTextSettings.SetData(_data.ShapeProperties.BlockText);
        }

        /// <summary>
        /// Reads the committed values of all five tabs into _data.ShapeProperties, including the
        /// block text held by the text tab.
        /// </summary>
        private void CollectShapePropertiesFromUI()
        {
            ShapeProperties shapeProperties = _data.ShapeProperties;

            // text
            _ucTextSettings.GetData(shapeProperties.BlockText);

            _ucFontSettings.GetData(shapeProperties.StyleSettings.FontSettings);

            _ucFillSettings.GetData(shapeProperties.StyleSettings.FillSettings);

            _ucLineSettings.GetData(shapeProperties.StyleSettings.LineSettings);

            // newly add
            _ucShadowSettings.GetData(
                shapeProperties.StyleSettings.EffectSettings.ShadowSettings);
        }

        /// <summary>
        /// Fills only _transientShapeProperties; _data is left unchanged until a tab commits.
        /// </summary>
        private void CollectTransientShapePropertiesFromUI()
        {
            // text
            _ucTextSettings.GetTransientData(_transientShapeProperties.BlockText);

            _ucFontSettings.GetTransientData(_transientShapeProperties.StyleSettings.FontSettings);

            _ucFillSettings.GetTransientData(_transientShapeProperties.StyleSettings.FillSettings);

            _ucLineSettings.GetTransientData(_transientShapeProperties.StyleSettings.LineSettings);

            // newly add
            _ucShadowSettings.GetTransientData(
                _transientShapeProperties.StyleSettings.EffectSettings.ShadowSettings);
        }

        /// <summary>
        /// Runs from Load; each tab gets its committed, transient and unchanged handlers, then
        /// StartInput.
        /// </summary>
        private void InitShapePropertiesControls()
        {
            foreach (SettingsControl ctrl in _vSettingsControls)
            {
                ctrl.TransientDataChanged += OnShapePropertyTransientDataChanged;
                ctrl.DataChanged += OnShapePropertyDataChanged;
                ctrl.DataUnchanged += OnShapePropertyDataUnchanged;
                ctrl.StartInput();
            }
        }

        /// <summary>
        /// Takes style, rotation and body-box size from the given shape into _data; a null shape
        /// changes nothing.
        /// </summary>
        private void CollectDataFromShape(IShape shape)
        {
            if (shape != null)
            {
                ShapeHelper.GetShapeProperties(shape, _data.ShapeProperties);
                _data.Rotation = shape.Rotation;
                _data.Width = shape.BodyBox.Width;
                _data.Height = shape.BodyBox.Height;
            }
        }

        /// <summary>
        /// Preview shape
        /// </summary>
        private void PreviewShape()
        {
            // Only repaints the view; callers update the preview shape first.
            _ucSingleShapeView.Refresh();
        }

        private void UpdateShapeWithData(IShape shape, LetterStampSettings data)
        {
            // Uses the committed shape properties from the settings.
            UpdateShapeWithData(shape, data.ShapeProperties,
                data.StartChar, data.Width, data.Height, data.Rotation);
        }

        private void UpdateShapeWithData(IShape shape, ShapeProperties properties,
            char startChar, double width, double height, double rotation)
        {
            // Size must be updated before rendering effect
            StampHelper.UpdateShapeBodyBox(shape, width, height);
            // Steps run as size, rotation, properties, then text, so the shape ends up showing the
            // given letter after the properties are applied.
            shape.Rotation = rotation;
            ShapeHelper.ConfigShapeProperties(shape, properties);

            // Update block text
            shape.BlockText.Text = startChar.ToString();
        }

        private IShape CreateCustomShape(LetterStampSettings data)
        {
            // Clones the stored custom shape when there is one, otherwise uses the default stamp
            // shape, then applies the settings to it.
            IShape shape = null;

            // Clone shape if user has selected it
            if (data.Shape == null)
            {
                // use default shape
                shape = StampHelper.CreateDefaultStampShape();
            }
            else
            {
                // clone from user defined stamp
                shape = data.Shape.Clone() as IShape;
            }

            UpdateShapeWithData(shape, data);

            return shape;
        }

        /// <summary>
        /// Builds a fixed shape for the non-custom types from the settings, then applies them.
        /// </summary>
        private IShape CreateNormalShape(LetterStampSettings data)
        {
            // create fixed shape
            IShape shape = StampHelper.CreateShapeFromData(data);

            UpdateShapeWithData(shape, data);

            return shape;
        }

        private void CreatePreviewShapeFromCustomShape()
        {
            // Replaces the preview with a clone of _shapeCustom, which must already exist from
            // SetupShapes or SetCustomShape.
            ReleasePreviewShape();

            _shapePreview = _shapeCustom.Clone() as IShape;
            UpdateShapeWithData(_shapePreview, _data);
        }

        private void CreatePreviewShapeFromData()
        {
            // The old preview is disposed before the new one is created.
            ReleasePreviewShape();

            _shapePreview = CreateNormalShape(_data);
        }

        private IShape CreateShape(LetterStampSettings data)
        {
            // Custom goes through the stored or default custom shape; every other type uses a
            // shape built from data.
            if (data.ShapeType == StampShapeType.Custom)
            {
                return CreateCustomShape(data);
            }
            else
            {
                return CreateNormalShape(data);
            }
        }

        /// <summary>
        /// setup shapes for both state of the dialog.
        /// called when dialog initializes or user has switched to
        /// another tool
        /// </summary>
        private void SetupShapes()
        {
            // The custom shape is built even when the type is not Custom, so a later switch to
            // Custom in the combo box has a shape to clone.
            ReleasePreviewShape();

            _shapePreview = CreateShape(_data);

            ReleaseCustomShape();

            _shapeCustom = CreateCustomShape(_data);
        }

        private void UpdatePreviewShape()
        {
            UpdateShapeWithData(_shapePreview, _data);
            // After the committed data is applied, the shape's effect resources are rebuilt for
            // all setting types.
            _shapePreview.UpdateShapeEffectResource(ShapeSettingsType.All);
        }

        private void UpdatePreviewShapeWithTransientData()
        {
            // Uses transient style but the committed letter, size and rotation; effect resources
            // are not rebuilt here.
            UpdateShapeWithData(_shapePreview, _transientShapeProperties,
                _data.StartChar, _data.Width, _data.Height, _data.Rotation);
        }

        private void UpdateShapeInData(LetterStampSettings data, IShape shape)
        {
            // Works on _data and _shapePreview. Non-custom types get their stored shape from the
            // properties through StampHelper; Custom stores a clone of the preview so it outlives
            // the preview's disposal. The block text is then copied onto the stored shape; on the
            // OK path it has just been set to empty.
            StampShapeType type = data.ShapeType;

            if (type != StampShapeType.Custom)
            {
                StampHelper.UpdateShapeWithProperties(_data);
            }
            else
            {
                // for custom type, the shape used is only one instance
                // shared by both shapeCustom and shapePreview
                // we need to copy to save it in the data
                _data.Shape = _shapePreview.Clone() as IShape;
            }

            // ensure the block text is set
            _data.Shape.BlockText.Text = _data.ShapeProperties.BlockText.Text;
        }

        /// <summary>
        /// Set shape from image document
        /// </summary>
        /// <param name="shape"></param>
        private void SetCustomShape(IShape shape)
        {
            // A null shape is ignored. The chosen shape is cloned, so the document's shape is
            // never modified or disposed here; _data then takes its style and size, and the
            // preview is rebuilt from it.
            if (shape != null)
            {
                ReleaseCustomShape();

                _shapeCustom = shape.Clone() as IShape;

                CollectDataFromShape(_shapeCustom);

                CreatePreviewShapeFromCustomShape();
                // CreatePreviewShapeFromCustomShape already applied _data; this call also rebuilds
                // the effect resources.
                UpdatePreviewShape();
            }
        }

        /// <summary>
        /// Disposes and clears the field, so repeated calls, including the one in Dispose, do
        /// nothing.
        /// </summary>
        private void ReleasePreviewShape()
        {
            if (_shapePreview != null)
            {
                _shapePreview.Dispose();
                _shapePreview = null;
            }
        }

        /// <summary>
        /// Same pattern as ReleasePreviewShape, for the custom shape.
        /// </summary>
        private void ReleaseCustomShape()
        {
            if (_shapeCustom != null)
            {
                _shapeCustom.Dispose();
                _shapeCustom = null;
            }
        }

        #region Dialog form handler

        private void FormConfigLetterStamps_Load(object sender, EventArgs e)
        {
            try
            {
                // The tab handlers are hooked on each Load.
                InitShapePropertiesControls();

                // From here on, user edits are handled; UpdateUI still masks its own writes. The
                // remaining steps push data to the widgets and tabs, apply and repaint the
                // preview, and set enabled states.
                _changedByCode = false;
                UpdateUI();
                UpdateShapePropertiesUI();
                UpdatePreviewShape();

                PreviewShape();
                SetControlStatus();
                // Also repeated on every Resize.
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void FormConfigLetterStamps_Resize(object sender, EventArgs e)
        {
            try
            {
                // Keeps the OK and Cancel buttons centred in the bottom panel.
                UtilUI.HCenterControls(_pnlBottom, _btnOK, _btnCancel);
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        //BTN_OK
        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Widgets and tabs are collected before validation, so _data already holds the
                // edits even when validation fails and the dialog stays open.
                CollectDataFromUI();

                CollectShapePropertiesFromUI();

                if (ValidateInput())
                {
                    // Clears the letter from the stored properties before UpdateShapeInData copies
                    // that text onto _data.Shape, so the saved shape carries empty text.
                    _data.ShapeProperties.BlockText.Text = string.Empty;
                    UpdateShapeInData(_data, _shapePreview);

                    // Cancel closes through the designer-set DialogResult.Cancel without
                    // collecting anything.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        //BTN_RESET
        private void _btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores _data's defaults; _nextChar is not touched by a reset.
                _data.Reset();

                // The transient copy, widgets, tabs and enabled states are refreshed from the
                // reset data before the preview is redrawn.
                SynchronizeData();
                UpdateUI();
                UpdateShapePropertiesUI();
                SetControlStatus();

                UpdatePreviewShape();
                PreviewShape();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events raised by code. The flag is set for the whole body, so widget writes
            // made by UpdateUI below do not re-enter here.
            if (_changedByCode)
            {
                return;
            }

            _changedByCode = true;

            try
            {
                // Runs first so the angle control holds the spin's value before CollectDataFromUI
                // reads it.
                SynchronizeRotationControls(sender);

                CollectDataFromUI();

                // A type change rebuilds the preview: Custom clones _shapeCustom, every other type
                // builds a new shape from data.
                if (sender == _cboxShapeType)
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
                else if (sender == _linkControl)
                {
                    // Toggling the link lets the settings object reconcile width and height.
                    _data.CheckLinkedSize();
                }
                else if (sender == _spinWidth)
                {
                    // With the link on, the edited side wins: setting width to 50 makes height 50,
                    // and UpdateUI below writes it back into the height spin.
                    if (_data.IsSizeLinked)
                    {
                        _data.Height = _data.Width;
                    }
                }
                else if (sender == _spinHeight)
                {
                    if (_data.IsSizeLinked)
                    {
                        _data.Width = _data.Height;
                    }
                }

                // ensure next letter is valid
                ValidateNextLetter();


                // Puts the start letter into the block text and the text tab.
                UpdateBlockTextUI();

                // The transient copy is refreshed, the preview updated and repainted, corrected
                // values pushed back to the widgets, and enabled states reset (the choose button
                // follows the shape type).
                SynchronizeData();
                UpdatePreviewShape();
                PreviewShape();
                UpdateUI();
                SetControlStatus();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }

            // Set to false, not to a saved value; the catch above swallows exceptions, so this
            // line also runs after a failure.
            _changedByCode = false;
        }

        //The event occurs when shape property is changed
        private void OnShapePropertyDataChanged(object sender, EventArgs e)
        {
            // A tab committed a change: all tabs are collected into _data and the preview is
            // rebuilt; _transientShapeProperties is not refreshed here.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                CollectShapePropertiesFromUI();

                UpdatePreviewShape();
                PreviewShape();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// The event occurs when shape property is committed.
        /// There is transient data changed which preview need to be updated.
        /// We need restore preview to non-transient data, but collect the
        /// UI values to _data.
        /// </summary>
        private void OnShapePropertyDataUnchanged(object sender, EventArgs e)
        {
            // A tab reverted its transient edit: the basic widgets are read again, the transient
            // copy is overwritten from _data, and the preview returns to committed values.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                CollectDataFromUI();
                SynchronizeData();

                UpdatePreviewShape();
                PreviewShape();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// The event occurs when shape property is changed transiently (property passive event received)
        /// </summary>
        private void OnShapePropertyTransientDataChanged(object sender, EventArgs e)
        {
            // Only the transient copy and the preview change; _data is untouched.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                CollectTransientShapePropertiesFromUI();

                UpdatePreviewShapeWithTransientData();
                PreviewShape();
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        /// <summary>
        /// Pop up dialog to allow user to choose shape from image
        /// </summary>
        private void _btnChooseShape_Click(object sender, EventArgs e)
        {
            // Stays null unless the dialog returns OK with a selection.
            IShape chooseShape = null;

            try
            {
                // disallow user to select shape when not opening image
                if (_picDoc == null || _picDoc.ActiveLayerShapeCount <= 0)
                {
                    // Shown when no document is set or its active layer has no shapes.
                    UtilMsgBox.ShowWarningMsg(
                        Properties.Resources.FormConfigNumberStamps_WarningNoShape);
                    return;
                }

                // The dialog comes from the factory by name and is cast to IChooseShape; a form
                // without that interface throws InvalidCastException, which the catch reports. The
                // using block disposes the dialog.
                using (Form formChooseShape = _dialogFactory.CreateNewDialog("Dialog_ChooseShape"))
                {
                    ((IChooseShape)formChooseShape).Init(
                        _picDoc.ActiveLayerShapes);
                    if (formChooseShape.ShowDialog(this) == DialogResult.OK)
                    {
                        chooseShape = ((IChooseShape)formChooseShape).GetSelectedShape();

                        // A null selection leaves everything unchanged.
                        if (chooseShape != null)
                        {
                            // has selected shape
                            SetCustomShape(chooseShape);

                            // SetCustomShape changed _data, so widgets, tabs, preview and enabled
                            // states are refreshed. The shape type is not changed here; the button
                            // is only enabled when the type is Custom.
                            UpdateUI();
                            UpdateShapePropertiesUI();

                            PreviewShape();
                            SetControlStatus();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.ShowError(exp);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer components, the working settings and both shapes, then the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                // _data is cleared after disposal so it cannot be disposed twice.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigLetterStamps));
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnReset = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._pnlShapeProperty = new System.Windows.Forms.Panel();
            this._tabControlShapeProperty = new System.Windows.Forms.TabControl();
            this._tabPageText = new System.Windows.Forms.TabPage();
            this._ucTextSettings = new minoTec.Controls.UCTextSettings();
            this._tabPageFont = new System.Windows.Forms.TabPage();
            this._ucFontSettings = new minoTec.Controls.UCFontSettings();
            this._tabPageFill = new System.Windows.Forms.TabPage();
            this._ucFillSettings = new minoTec.Controls.UCFillSettings();
            this._tabPageLine = new System.Windows.Forms.TabPage();
            this._ucLineSettings = new minoTec.Controls.UCLineSettings();
            this._tabPageShadow = new System.Windows.Forms.TabPage();
            this._ucShadowSettings = new minoTec.Controls.UCShadowSettings();
            this._pnlLeft = new System.Windows.Forms.Panel();
            this._gboxNumber = new System.Windows.Forms.GroupBox();
            this._lblForCurrentImage = new System.Windows.Forms.Label();
            this._txtNextChar = new System.Windows.Forms.TextBox();
            this._txtEndChar = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._txtStartChar = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this._lblStartNumber = new System.Windows.Forms.Label();
            this._gboxShape = new System.Windows.Forms.GroupBox();
            this._linkControl = new minoTec.Controls.LinkControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._btnChooseShape = new System.Windows.Forms.Button();
            this._spinRotation = new System.Windows.Forms.NumericUpDown();
            this._angleControl = new minoTec.Utility.AngleControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._cboxShapeType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._spinHeight = new System.Windows.Forms.NumericUpDown();
            this._lblSize = new System.Windows.Forms.Label();
            this._spinWidth = new System.Windows.Forms.NumericUpDown();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._ucSingleShapeView = new minoTec.Controls.UCSingleShapeView();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._pnlBottom.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlShapeProperty.SuspendLayout();
            this._tabControlShapeProperty.SuspendLayout();
            this._tabPageText.SuspendLayout();
            this._tabPageFont.SuspendLayout();
            this._tabPageFill.SuspendLayout();
            this._tabPageLine.SuspendLayout();
            this._tabPageShadow.SuspendLayout();
            this._pnlLeft.SuspendLayout();
            this._gboxNumber.SuspendLayout();
            this._gboxShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinWidth)).BeginInit();
            this._gboxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnReset);
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnReset
            // 
            this._btnReset.Image = global::minoTec.Domain.Properties.Resources.nav_left_blue;
            resources.ApplyResources(this._btnReset, "_btnReset");
            this._btnReset.Name = "_btnReset";
            this._toolTip.SetToolTip(this._btnReset, resources.GetString("_btnReset.ToolTip"));
            this._btnReset.UseVisualStyleBackColor = true;
            this._btnReset.Click += new System.EventHandler(this._btnReset_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._pnlShapeProperty);
            this._pnlMain.Controls.Add(this._pnlLeft);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _pnlShapeProperty
            // 
            this._pnlShapeProperty.Controls.Add(this._tabControlShapeProperty);
            resources.ApplyResources(this._pnlShapeProperty, "_pnlShapeProperty");
            this._pnlShapeProperty.Name = "_pnlShapeProperty";
            // 
            // _tabControlShapeProperty
            // 
            this._tabControlShapeProperty.Controls.Add(this._tabPageText);
            this._tabControlShapeProperty.Controls.Add(this._tabPageFont);
            this._tabControlShapeProperty.Controls.Add(this._tabPageFill);
            this._tabControlShapeProperty.Controls.Add(this._tabPageLine);
            this._tabControlShapeProperty.Controls.Add(this._tabPageShadow);
            resources.ApplyResources(this._tabControlShapeProperty, "_tabControlShapeProperty");
            this._tabControlShapeProperty.Name = "_tabControlShapeProperty";
            this._tabControlShapeProperty.SelectedIndex = 0;
            // 
            // _tabPageText
            // 
            this._tabPageText.Controls.Add(this._ucTextSettings);
            resources.ApplyResources(this._tabPageText, "_tabPageText");
            this._tabPageText.Name = "_tabPageText";
            this._tabPageText.UseVisualStyleBackColor = true;
            // 
            // _ucTextSettings
            // 
            resources.ApplyResources(this._ucTextSettings, "_ucTextSettings");
            this._ucTextSettings.IsDirty = false;
            this._ucTextSettings.Name = "_ucTextSettings";
            this._ucTextSettings.SpecialSymbolButtonVisible = false;
            this._ucTextSettings.VariableButtonVisible = false;
            // 
            // _tabPageFont
            // 
            this._tabPageFont.Controls.Add(this._ucFontSettings);
            resources.ApplyResources(this._tabPageFont, "_tabPageFont");
            this._tabPageFont.Name = "_tabPageFont";
            this._tabPageFont.UseVisualStyleBackColor = true;
            // 
            // _ucFontSettings
            // 
            resources.ApplyResources(this._ucFontSettings, "_ucFontSettings");
            this._ucFontSettings.IsDirty = false;
            this._ucFontSettings.Name = "_ucFontSettings";
            // 
            // _tabPageFill
            // 
            this._tabPageFill.Controls.Add(this._ucFillSettings);
            resources.ApplyResources(this._tabPageFill, "_tabPageFill");
            this._tabPageFill.Name = "_tabPageFill";
            this._tabPageFill.UseVisualStyleBackColor = true;
            // 
            // _ucFillSettings
            // 
            resources.ApplyResources(this._ucFillSettings, "_ucFillSettings");
            this._ucFillSettings.IsDirty = false;
            this._ucFillSettings.Name = "_ucFillSettings";
            // 
            // _tabPageLine
            // 
            this._tabPageLine.Controls.Add(this._ucLineSettings);
            resources.ApplyResources(this._tabPageLine, "_tabPageLine");
            this._tabPageLine.Name = "_tabPageLine";
            this._tabPageLine.UseVisualStyleBackColor = true;
            // 
            // _ucLineSettings
            // 
            resources.ApplyResources(this._ucLineSettings, "_ucLineSettings");
            this._ucLineSettings.IsDirty = false;
            this._ucLineSettings.Name = "_ucLineSettings";
            // 
            // _tabPageShadow
            // 
            this._tabPageShadow.Controls.Add(this._ucShadowSettings);
            resources.ApplyResources(this._tabPageShadow, "_tabPageShadow");
            this._tabPageShadow.Name = "_tabPageShadow";
            this._tabPageShadow.UseVisualStyleBackColor = true;
            // 
            // _ucShadowSettings
            // 
            resources.ApplyResources(this._ucShadowSettings, "_ucShadowSettings");
            this._ucShadowSettings.IsDirty = false;
            this._ucShadowSettings.Name = "_ucShadowSettings";
            // 
            // _pnlLeft
            // 
            this._pnlLeft.Controls.Add(this._gboxNumber);
            this._pnlLeft.Controls.Add(this._gboxShape);
            this._pnlLeft.Controls.Add(this._gboxPreview);
            resources.ApplyResources(this._pnlLeft, "_pnlLeft");
            this._pnlLeft.Name = "_pnlLeft";
            // 
            // _gboxNumber
            // 
            this._gboxNumber.Controls.Add(this._lblForCurrentImage);
            this._gboxNumber.Controls.Add(this._txtNextChar);
            this._gboxNumber.Controls.Add(this._txtEndChar);
            this._gboxNumber.Controls.Add(this.label7);
            this._gboxNumber.Controls.Add(this._txtStartChar);
            this._gboxNumber.Controls.Add(this.label4);
            this._gboxNumber.Controls.Add(this._lblStartNumber);
            resources.ApplyResources(this._gboxNumber, "_gboxNumber");
            this._gboxNumber.Name = "_gboxNumber";
            this._gboxNumber.TabStop = false;
            // 
            // _lblForCurrentImage
            // 
            resources.ApplyResources(this._lblForCurrentImage, "_lblForCurrentImage");
            this._lblForCurrentImage.Name = "_lblForCurrentImage";
            // 
            // _txtNextChar
            // 
            resources.ApplyResources(this._txtNextChar, "_txtNextChar");
            this._txtNextChar.Name = "_txtNextChar";
            this._txtNextChar.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _txtEndChar
            // 
            resources.ApplyResources(this._txtEndChar, "_txtEndChar");
            this._txtEndChar.Name = "_txtEndChar";
            this._txtEndChar.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _txtStartChar
            // 
            resources.ApplyResources(this._txtStartChar, "_txtStartChar");
            this._txtStartChar.Name = "_txtStartChar";
            this._txtStartChar.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _lblStartNumber
            // 
            resources.ApplyResources(this._lblStartNumber, "_lblStartNumber");
            this._lblStartNumber.Name = "_lblStartNumber";
            // 
            // _gboxShape
            // 
            this._gboxShape.Controls.Add(this._linkControl);
            this._gboxShape.Controls.Add(this.label6);
            this._gboxShape.Controls.Add(this.label5);
            this._gboxShape.Controls.Add(this._btnChooseShape);
            this._gboxShape.Controls.Add(this._spinRotation);
            this._gboxShape.Controls.Add(this._angleControl);
            this._gboxShape.Controls.Add(this.label3);
            this._gboxShape.Controls.Add(this.label2);
            this._gboxShape.Controls.Add(this._cboxShapeType);
            this._gboxShape.Controls.Add(this.label1);
            this._gboxShape.Controls.Add(this._spinHeight);
            this._gboxShape.Controls.Add(this._lblSize);
            this._gboxShape.Controls.Add(this._spinWidth);
            resources.ApplyResources(this._gboxShape, "_gboxShape");
            this._gboxShape.Name = "_gboxShape";
            this._gboxShape.TabStop = false;
            // 
            // _linkControl
            // 
            this._linkControl.Cursor = System.Windows.Forms.Cursors.Default;
            this._linkControl.IsLinked = false;
            this._linkControl.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(122)))), ((int)(((byte)(183)))));
            this._linkControl.LineHorizontalMargin = 0;
            this._linkControl.LineVerticalMargin = 3;
            this._linkControl.LinkLineDirection = minoTec.Interface.LinkLineDirection.ToRight;
            this._linkControl.LinkLineVisible = true;
            resources.ApplyResources(this._linkControl, "_linkControl");
            this._linkControl.Name = "_linkControl";
            this._linkControl.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _btnChooseShape
            // 
            this._btnChooseShape.Image = global::minoTec.Domain.Properties.Resources.Search;
            resources.ApplyResources(this._btnChooseShape, "_btnChooseShape");
            this._btnChooseShape.Name = "_btnChooseShape";
            this._toolTip.SetToolTip(this._btnChooseShape, resources.GetString("_btnChooseShape.ToolTip"));
            this._btnChooseShape.UseVisualStyleBackColor = true;
            this._btnChooseShape.Click += new System.EventHandler(this._btnChooseShape_Click);
            // 
            // _spinRotation
            // 
            resources.ApplyResources(this._spinRotation, "_spinRotation");
            this._spinRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this._spinRotation.Name = "_spinRotation";
            this._spinRotation.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _angleControl
            // 
            this._angleControl.Angle = 0D;
            this._angleControl.LineColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this._angleControl, "_angleControl");
            this._angleControl.Name = "_angleControl";
            this._angleControl.PointerColor = System.Drawing.Color.Red;
            this._angleControl.PointerRadius = 4F;
            this._angleControl.UseIntegerAngleOnly = true;
            this._angleControl.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _cboxShapeType
            // 
            this._cboxShapeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxShapeType.FormattingEnabled = true;
            resources.ApplyResources(this._cboxShapeType, "_cboxShapeType");
            this._cboxShapeType.Name = "_cboxShapeType";
            this._cboxShapeType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _spinHeight
            // 
            this._spinHeight.DecimalPlaces = 2;
            resources.ApplyResources(this._spinHeight, "_spinHeight");
            this._spinHeight.Name = "_spinHeight";
            this._spinHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblSize
            // 
            resources.ApplyResources(this._lblSize, "_lblSize");
            this._lblSize.Name = "_lblSize";
            // 
            // _spinWidth
            // 
            this._spinWidth.DecimalPlaces = 2;
            resources.ApplyResources(this._spinWidth, "_spinWidth");
            this._spinWidth.Name = "_spinWidth";
            this._spinWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._spinWidth.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxPreview
            // 
            resources.ApplyResources(this._gboxPreview, "_gboxPreview");
            this._gboxPreview.Controls.Add(this._ucSingleShapeView);
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;
            // 
            // _ucSingleShapeView
            // 
            this._ucSingleShapeView.AutoZoom = true;
            this._ucSingleShapeView.BackColor = System.Drawing.Color.White;
            this._ucSingleShapeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._ucSingleShapeView, "_ucSingleShapeView");
            this._ucSingleShapeView.Name = "_ucSingleShapeView";
            // 
            // FormConfigLetterStamps
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigLetterStamps";
            this.Load += new System.EventHandler(this.FormConfigLetterStamps_Load);
            this.Resize += new System.EventHandler(this.FormConfigLetterStamps_Resize);
            this._pnlBottom.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlShapeProperty.ResumeLayout(false);
            this._tabControlShapeProperty.ResumeLayout(false);
            this._tabPageText.ResumeLayout(false);
            this._tabPageFont.ResumeLayout(false);
            this._tabPageFill.ResumeLayout(false);
            this._tabPageLine.ResumeLayout(false);
            this._tabPageShadow.ResumeLayout(false);
            this._pnlLeft.ResumeLayout(false);
            this._gboxNumber.ResumeLayout(false);
            this._gboxNumber.PerformLayout();
            this._gboxShape.ResumeLayout(false);
            this._gboxShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinWidth)).EndInit();
            this._gboxPreview.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
