/*
 * A WinForms user control edits a symbol bullet's settings: font family, character code (decimal
 * or hex), custom font style and colour, spacing, vertical offset and size factor. Edits go into a
 * working BulletedListSettings (_data), which is copied into _transientData after each committed
 * edit; callers push values in with SetData and read them back with GetData or GetTransientData.
 * Most designer-wired change events land in OnDataChanged, which picks by sender which controls to
 * read, then synchronizes and raises DataChanged. The _changedByCode flag is raised while code
 * writes to controls, so the change events this causes are ignored. The gallery and the code text
 * box stay in step, and a code is accepted only if it indexes the symbol list chosen for the
 * current font.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;


namespace minoTec.Controls
{
    // UCEditSymbolBullet.
    //
    internal class UCEditSymbolBullet : UserControl
    {
        //////////////////////////////////////////////////////
        // public operations
        //

        public event EventHandler DataChanged;
        /// <summary>
        /// Raised only for transient colour changes from the colour button; at that point only the
        /// colour is copied into _transientData, and _data is left untouched.
        /// </summary>
        public event EventHandler TransientDataChanged;
        public event EventHandler DataUnchanged;

        //
        // ctor
        //
        public UCEditSymbolBullet()
        {
            // The designer controls must exist before InitMembers configures them.
            InitializeComponent();
            
            InitMembers();

            // The field initializer sets the flag to true, so change events raised during
            // InitializeComponent and InitMembers (for example, setting the font factor spin
            // value) return early; it is cleared only once setup is done.
            _changedByCode = false;
        }
        //
        // initialize components
        //
        private void InitMembers()
        {
            // _data is the working copy that edits write to; _transientData mirrors it and also
            // receives preview colour changes.
            _data = new BulletedListSettings();
            _transientData = new BulletedListSettings();

            PopulateFontList();

            _cboxListCodeFormat = new ComboDropList();
            _cboxListCodeFormat.Init(_cboxCodeFormat);
            _cboxListCodeFormat.AddItem(
                (int)NumeralSystem.Decimal,
                Properties.Resources.UCEditSystemBullet_Decimal);
            _cboxListCodeFormat.AddItem(
                (int)NumeralSystem.Hex,
                Properties.Resources.UCEditSystemBullet_Hex);

            _availableCharCodes = new List<SpecialCharSymbol>();
            // At this point _data holds default settings, so the list matches the default
            // SymbolFont; the Load handler recomputes it after SetData.
            DetermineCodeListForFont();

            _displayer = new SpecialCharSymbolDisplayer();
            _displayer.SetOriginalData(_availableCharCodes);
            _displayer.SetDisplayFontSize(20);

            _ucGalleryItemList.Init(_displayer);

            _styleControl = new FontStyleControl(_btnStyleBold, _btnStyleItalic, _btnStyleUnderline, _btnStyleStrikeout);
            _styleControl.DataChanged += OnDataChanged;

            // Ranges: spacing 0 to 1000, vertical position -1000 to 1000, size factor 10 to 1000.
            UtilUI.SetValueRange(_spinSpacing, 0d, 1000d);
            UtilUI.SetValueRange(_spinVerticalPosition, -1000d, 1000d);

            _spinFontFactor.Value = 100;
            UtilUI.SetValueRange(_spinFontFactor, 10d, 1000d);
        }
        //
        // data operations
        //
        public void SetData(BulletedListSettings data)
        {
            // SetData does not refresh the controls itself; UpdateUI runs in the Load handler and
            // after edits.
            _data.CopyFrom(data);
            SynchronizeData();
        }

        /// <summary>
        /// A null target is ignored. The caller's BulletType is saved before CopyFrom overwrites it
        /// and restored after, so this control never changes it.
        /// </summary>
        public void GetData(BulletedListSettings data)
        {
            if (data != null)
            {
                BulletType type = data.BulletType;  // pre save
                data.CopyFrom(_data);
                data.BulletType = type; // restore
            }
        }

        /// <summary>
        /// Same as GetData but reads _transientData, which may include a preview colour not yet
        /// committed to _data.
        /// </summary>
        public void GetTransientData(BulletedListSettings data)
        {
            if (data != null)
            {
                BulletType type = data.BulletType;  // pre save
                data.CopyFrom(_transientData);
                data.BulletType = type; // restore
            }
        }
        //
        // helpers
        //
        private void PopulateFontList()
        {
            // Adds every installed font family that passes AddFontToList; the finally block
            // resumes layout even if enumeration throws.
            _cboxFontList.SuspendLayout();

            try
            {
                FontFamily[] families = FontFamily.Families;

                foreach (FontFamily fp in families)
                {
                    AddFontToList(fp);
                }
            }
            finally
            {
                _cboxFontList.ResumeLayout();
            }
        }

        private void AddFontToList(FontFamily fontFamily)
        {
            // Families with a blank name or without a Regular style are left out.
            if (String.IsNullOrWhiteSpace(fontFamily.Name) == true ||
                fontFamily.IsStyleAvailable(FontStyle.Regular) == false)
            {
                return;
            }

            // Names are trimmed; UpdateUI finds the selection by exact IndexOf on SymbolFont, and
            // a font that is not listed gives -1, which clears the selection.
            string name = fontFamily.Name.Trim();
            _cboxFontList.Items.Add(name);
        }

        private void UpdateUI()
        {
            // The previous flag value is saved and restored in finally, so nested calls such as
            // UpdateCharCode do not clear the flag early, and an exception still restores it.
            bool changedByCode = _changedByCode;

            try
            {
                _changedByCode = true;

                _cboxFontList.SelectedIndex = _cboxFontList.Items.IndexOf(_data.SymbolFont);

                // The code format is kept only in this control, not in the settings.
                _cboxListCodeFormat.CurrentItemInt = (int)_codeFormat;
                UpdateCharCode();

                CustomFontSettings settings = _data.CustomFontSettings;

                _cboxCustomFontSettings.Checked = settings.UseCustomSettings;

                _styleControl.FontStyle = settings.FontStyle;
                UIControlHelper.UpdateColorAndAlphaButtons(settings.Color, _btnColor, _btnAlpha);

                _spinSpacing.Value = (decimal)_data.Spacing;
                _spinVerticalPosition.Value = (decimal)_data.VerticalPosAdjustment;
                _spinFontFactor.Value = (decimal)_data.SizeFactor;
            }
            finally
            {
                _changedByCode = changedByCode;
            }
        }

        /// <summary>
        /// Reads the advanced-tab controls into _data; SymbolFont and SymbolChar are not read here,
        /// because OnDataChanged handles them in their own branches.
        /// </summary>
        private void CollectDataFromUI()
        {
            _codeFormat = (NumeralSystem)_cboxListCodeFormat.CurrentItemInt;

            CustomFontSettings settings = _data.CustomFontSettings;

            settings.UseCustomSettings = _cboxCustomFontSettings.Checked;

            settings.FontStyle = _styleControl.FontStyle;
            UIControlHelper.CollectColorData(settings.Color, _btnColor, _btnAlpha);

            _data.Spacing = (double)(_spinSpacing.Value);
            _data.VerticalPosAdjustment = (double)(_spinVerticalPosition.Value);
            _data.SizeFactor = (double)(_spinFontFactor.Value);
        }

        /// <summary>
        /// Only the colour is collected; the other transient fields keep what the last
        /// SynchronizeData copied.
        /// </summary>
        private void CollectTransientDataFromUI()
        {
            UIControlHelper.CollectTransientColorData(_transientData.CustomFontSettings.Color, _btnColor, _btnAlpha);
        }

        private void UpdateCharCode()
        {
            bool changedByCode = _changedByCode;
            // Raising the flag keeps the TextChanged this causes from re-entering OnDataChanged
            // and re-parsing the text.
            _changedByCode = true;

            try
            {
                switch (_codeFormat)
                {
                    case NumeralSystem.Decimal:
                        _txtCharCode.Text = UtilConverter.ToStringE((int)(_data.SymbolChar));
                        break;

                    case NumeralSystem.Hex:
                        _txtCharCode.Text = UtilConverter.ToHexStringE4((int)(_data.SymbolChar));
                        break;
                }
            }
            finally
            {
                _changedByCode = changedByCode;
            }
        }

        /// <summary>
        /// Parses the text in the current format. The index starts as the current character, so a
        /// format outside both cases keeps it. An out-of-range result, such as -1, leaves
        /// SymbolChar unchanged and returns false.
        /// </summary>
        private bool CollectCharCode()
        {
            int index = (int)(_data.SymbolChar);

            bool succeed = false;

            switch (_codeFormat)
            {
                case NumeralSystem.Decimal:
                    index = UtilConverter.ToInt32E(_txtCharCode.Text);
                    break;

                case NumeralSystem.Hex:
                    index = UtilConverter.HexStringToInt32(_txtCharCode.Text);
                    break;
            }

            if (IsIndexValid(index))
            {
                _data.SymbolChar = (char)index;
                succeed = true;
            }

            return succeed;
        }

        /// <summary>
        /// The font settings group is enabled only while custom font settings are checked.
        /// </summary>
        private void SetControlStatus()
        {
            _gboxFontSettings.Enabled = _data.CustomFontSettings.UseCustomSettings;
        }

        private void SynchronizeData()
        {
            _transientData.CopyFrom(_data);
        }

        /// <summary>
        /// Compared case-insensitively in DetermineCodeListForFont; these fonts get BasicList and
        /// every other font gets FullList.
        /// </summary>
        private static string[] s_fontsOnlySupport256Char = new string[]
        {
            "Symbol",
            "Wingdings",
            "Wingdings 2",
            "Wingdings 3"
        };

        private void DetermineCodeListForFont()
        {
            int nFontList = s_fontsOnlySupport256Char.Length;
            bool findFont = false;
            string fontName = _data.SymbolFont;

            for (int i = 0; i < nFontList; ++i)
            {
                if (s_fontsOnlySupport256Char[i].Equals(fontName, StringComparison.InvariantCultureIgnoreCase))
                {
                    findFont = true;
                    break;
                }
            }

            UpdateAvailableCharCodes(findFont ? 
                SpecialCharSymbolHelper.BasicList : 
                SpecialCharSymbolHelper.FullList);
        }

        /// <summary>
        /// Refills the same list object rather than replacing it, so _availableCharCodes stays the
        /// instance given to the displayer in InitMembers; each entry is a fresh SpecialCharSymbol.
        /// </summary>
        private void UpdateAvailableCharCodes(List<SpecialCharSymbol> lst)
        {
            int count = lst != null ? lst.Count : 0;

            _availableCharCodes.Clear();
            _availableCharCodes.Capacity = count;

            foreach (SpecialCharSymbol psSrc in lst)
            {
                SpecialCharSymbol ps = new SpecialCharSymbol(psSrc.Symbol, psSrc.Name);
                _availableCharCodes.Add(ps);
            }
        }

        /// <summary>
        /// Sets the font first, then refreshes the gallery, then selects the current character,
        /// using the character code as the gallery index.
        /// </summary>
        private void UpdateCharListUI()
        {
            _displayer.SetDisplayFont(_data.SymbolFont);

            _ucGalleryItemList.UpdateUI();
            _ucGalleryItemList.CurrentItemIndex = (int)(_data.SymbolChar);
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Character codes map one to one onto positions in _availableCharCodes, so a code is valid
        /// when 0 &lt;= code &lt; Count.
        /// </summary>
        private bool IsIndexValid(int index)
        {
            return (index >= 0 && index < _availableCharCodes.Count);
        }

        //////////////////////////////////////////////////////
        // member variables
        //

        private ComboDropList _cboxListCodeFormat;
        /// <summary>
        /// Display format for the code text box only; it changes how SymbolChar is shown, not its
        /// value.
        /// </summary>
        private NumeralSystem _codeFormat;

        private BulletedListSettings _data;
        private BulletedListSettings _transientData;

        private List<SpecialCharSymbol> _availableCharCodes;

        private SpecialCharSymbolDisplayer _displayer;

        private FontStyleControl _styleControl;

        /// <summary>
        /// Starts true so events raised while the control is being built are ignored; the
        /// constructor clears it.
        /// </summary>
        bool _changedByCode = true;

        //
        // UI event handlers
        //
        private void UCEditSymbolBullet_Load(object sender, EventArgs e)
        {
            // Order matters: controls are filled from the data set by SetData, then the symbol
            // list is chosen for that font before the gallery is refreshed and selects the
            // character. Errors are shown through LogHelper rather than propagated.
            try
            {
                UpdateUI();
                DetermineCodeListForFont();
                UpdateCharListUI();
                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events caused by code writing to controls, such as UpdateUI and
            // UpdateCharCode.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // A format change only reformats the text; _data is unchanged, but DataChanged is
                // still raised below.
                if (sender == _cboxCodeFormat)
                {
                    _codeFormat = (NumeralSystem)_cboxListCodeFormat.CurrentItemInt;
                    UpdateCharCode();
                }
                else if (sender == _cboxFontList)
                {
                    // A new font picks the basic or full symbol list and redraws the gallery with
                    // it.
                    _data.SymbolFont = _cboxFontList.Text;
                    DetermineCodeListForFont();
                    UpdateCharListUI();
                }
                else if (sender == _txtCharCode)
                {
                    // Invalid text leaves _data and the gallery selection as they were; the
                    // synchronize and DataChanged steps below still run.
                    if (CollectCharCode() == true)
                    {
                        _ucGalleryItemList.CurrentItemIndex = (int)(_data.SymbolChar);
                    }
                }
                else
                {
                    // The remaining senders (checkbox, spin boxes, colour and alpha buttons, style
                    // control) read every advanced control, then redraw them from _data with the
                    // flag raised.
                    CollectDataFromUI();
                    UpdateUI();
                }

                // After any branch, _transientData is resynchronized so preview state matches the
                // committed edit, the group's enabled state follows the checkbox, and listeners
                // are notified.
                SynchronizeData();
                SetControlStatus();
                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnTransientDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // Copies only the colour into _transientData and does not touch _data.
                CollectTransientDataFromUI();
                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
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
                // Forwards the colour button's DataUnchanged to this control's listeners.
                FireEvent_DataUnchanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _ucGalleryItemList_CurrentItemChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            try
            {
                int index = _ucGalleryItemList.CurrentItemIndex;

                // A selection that does not index the available list is ignored, so SymbolChar
                // always stays a valid list position.
                if (IsIndexValid(index))
                {
                    _data.SymbolChar = (char)index;
                    // Updates the text box with the flag raised, so its TextChanged does not run
                    // CollectCharCode again.
                    UpdateCharCode();

                    SynchronizeData();
                    SetControlStatus();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        //////////////////////////////////////////////////////
        //
        // UI
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Detaches the handler that InitMembers added to the style control and disposes
                // the displayer this control created.
                if (_styleControl != null)
                {
                    _styleControl.DataChanged -= OnDataChanged;
                }

                if (_displayer != null)
                {
                    _displayer.Dispose();
                    _displayer = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEditSymbolBullet));
            this._lblFontName = new System.Windows.Forms.Label();
            this._cboxFontList = new System.Windows.Forms.ComboBox();
            this._pnlTop = new System.Windows.Forms.Panel();
            this._cboxCodeFormat = new System.Windows.Forms.ComboBox();
            this._lblCharCode = new System.Windows.Forms.Label();
            this._txtCharCode = new System.Windows.Forms.TextBox();
            this._lblCodeFormat = new System.Windows.Forms.Label();
            this._gboxPosition = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this._spinSpacing = new System.Windows.Forms.NumericUpDown();
            this._spinFontFactor = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._spinVerticalPosition = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._cboxCustomFontSettings = new System.Windows.Forms.CheckBox();
            this._gboxFontSettings = new System.Windows.Forms.GroupBox();
            this._btnStyleStrikeout = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleUnderline = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleItalic = new minoTec.Utility.RibbonMenuButton();
            this._btnStyleBold = new minoTec.Utility.RibbonMenuButton();
            this._btnAlpha = new minoTec.Utility.SelectAlphaButton();
            this._btnColor = new minoTec.Utility.SelectColorButton();
            this._pnlMain = new System.Windows.Forms.Panel();
            this._ucGalleryItemList = new minoTec.Utility.UCGalleryItemList();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageBasic = new System.Windows.Forms.TabPage();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._tabPageAdvanced = new System.Windows.Forms.TabPage();
            this._pnlTop.SuspendLayout();
            this._gboxPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinFontFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalPosition)).BeginInit();
            this._gboxFontSettings.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._tabControl.SuspendLayout();
            this._tabPageBasic.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this._tabPageAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // _lblFontName
            // 
            resources.ApplyResources(this._lblFontName, "_lblFontName");
            this._lblFontName.Name = "_lblFontName";
            this._toolTip.SetToolTip(this._lblFontName, resources.GetString("_lblFontName.ToolTip"));
            // 
            // _cboxFontList
            // 
            resources.ApplyResources(this._cboxFontList, "_cboxFontList");
            this._cboxFontList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxFontList.DropDownWidth = 280;
            this._cboxFontList.FormattingEnabled = true;
            this._cboxFontList.Name = "_cboxFontList";
            this._toolTip.SetToolTip(this._cboxFontList, resources.GetString("_cboxFontList.ToolTip"));
            this._cboxFontList.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _pnlTop
            // 
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Controls.Add(this._cboxFontList);
            this._pnlTop.Controls.Add(this._lblFontName);
            this._pnlTop.Name = "_pnlTop";
            this._toolTip.SetToolTip(this._pnlTop, resources.GetString("_pnlTop.ToolTip"));
            // 
            // _cboxCodeFormat
            // 
            resources.ApplyResources(this._cboxCodeFormat, "_cboxCodeFormat");
            this._cboxCodeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboxCodeFormat.DropDownWidth = 120;
            this._cboxCodeFormat.FormattingEnabled = true;
            this._cboxCodeFormat.Name = "_cboxCodeFormat";
            this._toolTip.SetToolTip(this._cboxCodeFormat, resources.GetString("_cboxCodeFormat.ToolTip"));
            this._cboxCodeFormat.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblCharCode
            // 
            resources.ApplyResources(this._lblCharCode, "_lblCharCode");
            this._lblCharCode.Name = "_lblCharCode";
            this._toolTip.SetToolTip(this._lblCharCode, resources.GetString("_lblCharCode.ToolTip"));
            // 
            // _txtCharCode
            // 
            resources.ApplyResources(this._txtCharCode, "_txtCharCode");
            this._txtCharCode.Name = "_txtCharCode";
            this._toolTip.SetToolTip(this._txtCharCode, resources.GetString("_txtCharCode.ToolTip"));
            this._txtCharCode.TextChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _lblCodeFormat
            // 
            resources.ApplyResources(this._lblCodeFormat, "_lblCodeFormat");
            this._lblCodeFormat.Name = "_lblCodeFormat";
            this._toolTip.SetToolTip(this._lblCodeFormat, resources.GetString("_lblCodeFormat.ToolTip"));
            // 
            // _gboxPosition
            // 
            resources.ApplyResources(this._gboxPosition, "_gboxPosition");
            this._gboxPosition.Controls.Add(this.label2);
            this._gboxPosition.Controls.Add(this._spinSpacing);
            this._gboxPosition.Controls.Add(this._spinFontFactor);
            this._gboxPosition.Controls.Add(this.label1);
            this._gboxPosition.Controls.Add(this.label5);
            this._gboxPosition.Controls.Add(this.label3);
            this._gboxPosition.Controls.Add(this._spinVerticalPosition);
            this._gboxPosition.Controls.Add(this.label6);
            this._gboxPosition.Controls.Add(this.label4);
            this._gboxPosition.Name = "_gboxPosition";
            this._gboxPosition.TabStop = false;
            this._toolTip.SetToolTip(this._gboxPosition, resources.GetString("_gboxPosition.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // _spinSpacing
            // 
            resources.ApplyResources(this._spinSpacing, "_spinSpacing");
            this._spinSpacing.DecimalPlaces = 2;
            this._spinSpacing.Name = "_spinSpacing";
            this._toolTip.SetToolTip(this._spinSpacing, resources.GetString("_spinSpacing.ToolTip"));
            this._spinSpacing.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _spinFontFactor
            // 
            resources.ApplyResources(this._spinFontFactor, "_spinFontFactor");
            this._spinFontFactor.DecimalPlaces = 2;
            this._spinFontFactor.Name = "_spinFontFactor";
            this._toolTip.SetToolTip(this._spinFontFactor, resources.GetString("_spinFontFactor.ToolTip"));
            this._spinFontFactor.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this._toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this._toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // _spinVerticalPosition
            // 
            resources.ApplyResources(this._spinVerticalPosition, "_spinVerticalPosition");
            this._spinVerticalPosition.DecimalPlaces = 2;
            this._spinVerticalPosition.Name = "_spinVerticalPosition";
            this._toolTip.SetToolTip(this._spinVerticalPosition, resources.GetString("_spinVerticalPosition.ToolTip"));
            this._spinVerticalPosition.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // _cboxCustomFontSettings
            // 
            resources.ApplyResources(this._cboxCustomFontSettings, "_cboxCustomFontSettings");
            this._cboxCustomFontSettings.Name = "_cboxCustomFontSettings";
            this._toolTip.SetToolTip(this._cboxCustomFontSettings, resources.GetString("_cboxCustomFontSettings.ToolTip"));
            this._cboxCustomFontSettings.UseVisualStyleBackColor = true;
            this._cboxCustomFontSettings.CheckedChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _gboxFontSettings
            // 
            resources.ApplyResources(this._gboxFontSettings, "_gboxFontSettings");
            this._gboxFontSettings.Controls.Add(this._btnStyleStrikeout);
            this._gboxFontSettings.Controls.Add(this._btnStyleUnderline);
            this._gboxFontSettings.Controls.Add(this._btnStyleItalic);
            this._gboxFontSettings.Controls.Add(this._btnStyleBold);
            this._gboxFontSettings.Controls.Add(this._btnAlpha);
            this._gboxFontSettings.Controls.Add(this._btnColor);
            this._gboxFontSettings.Name = "_gboxFontSettings";
            this._gboxFontSettings.TabStop = false;
            this._toolTip.SetToolTip(this._gboxFontSettings, resources.GetString("_gboxFontSettings.ToolTip"));
            // 
            // _btnStyleStrikeout
            // 
            resources.ApplyResources(this._btnStyleStrikeout, "_btnStyleStrikeout");
            this._btnStyleStrikeout.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnStyleStrikeout.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleStrikeout.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleStrikeout.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleStrikeout.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleStrikeout.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleStrikeout.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleStrikeout.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleStrikeout.DropDownControl = null;
            this._btnStyleStrikeout.FadingSpeed = 20;
            this._btnStyleStrikeout.FlatAppearance.BorderSize = 0;
            this._btnStyleStrikeout.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleStrikeout.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Right;
            this._btnStyleStrikeout.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleStrikeout.ImageOffsetX = 2;
            this._btnStyleStrikeout.ImageOffsetY = 3;
            this._btnStyleStrikeout.IsPressed = false;
            this._btnStyleStrikeout.KeepPress = true;
            this._btnStyleStrikeout.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleStrikeout.Name = "_btnStyleStrikeout";
            this._btnStyleStrikeout.Radius = 8;
            this._btnStyleStrikeout.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleStrikeout.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleStrikeout.SplitDistance = 0;
            this._btnStyleStrikeout.Title = "";
            this._toolTip.SetToolTip(this._btnStyleStrikeout, resources.GetString("_btnStyleStrikeout.ToolTip"));
            this._btnStyleStrikeout.UseVisualStyleBackColor = true;
            // 
            // _btnStyleUnderline
            // 
            resources.ApplyResources(this._btnStyleUnderline, "_btnStyleUnderline");
            this._btnStyleUnderline.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnStyleUnderline.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleUnderline.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleUnderline.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleUnderline.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleUnderline.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleUnderline.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleUnderline.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleUnderline.DropDownControl = null;
            this._btnStyleUnderline.FadingSpeed = 20;
            this._btnStyleUnderline.FlatAppearance.BorderSize = 0;
            this._btnStyleUnderline.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleUnderline.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleUnderline.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleUnderline.ImageOffsetX = 2;
            this._btnStyleUnderline.ImageOffsetY = 3;
            this._btnStyleUnderline.IsPressed = false;
            this._btnStyleUnderline.KeepPress = true;
            this._btnStyleUnderline.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleUnderline.Name = "_btnStyleUnderline";
            this._btnStyleUnderline.Radius = 8;
            this._btnStyleUnderline.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleUnderline.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleUnderline.SplitDistance = 0;
            this._btnStyleUnderline.Title = "";
            this._toolTip.SetToolTip(this._btnStyleUnderline, resources.GetString("_btnStyleUnderline.ToolTip"));
            this._btnStyleUnderline.UseVisualStyleBackColor = true;
            // 
            // _btnStyleItalic
            // 
            resources.ApplyResources(this._btnStyleItalic, "_btnStyleItalic");
            this._btnStyleItalic.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnStyleItalic.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleItalic.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleItalic.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleItalic.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleItalic.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleItalic.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleItalic.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleItalic.DropDownControl = null;
            this._btnStyleItalic.FadingSpeed = 20;
            this._btnStyleItalic.FlatAppearance.BorderSize = 0;
            this._btnStyleItalic.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleItalic.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Middle;
            this._btnStyleItalic.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleItalic.ImageOffsetX = 2;
            this._btnStyleItalic.ImageOffsetY = 3;
            this._btnStyleItalic.IsPressed = false;
            this._btnStyleItalic.KeepPress = true;
            this._btnStyleItalic.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleItalic.Name = "_btnStyleItalic";
            this._btnStyleItalic.Radius = 8;
            this._btnStyleItalic.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleItalic.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleItalic.SplitDistance = 0;
            this._btnStyleItalic.Title = "";
            this._toolTip.SetToolTip(this._btnStyleItalic, resources.GetString("_btnStyleItalic.ToolTip"));
            this._btnStyleItalic.UseVisualStyleBackColor = true;
            // 
            // _btnStyleBold
            // 
            resources.ApplyResources(this._btnStyleBold, "_btnStyleBold");
            this._btnStyleBold.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnStyleBold.BackColor = System.Drawing.Color.Transparent;
            this._btnStyleBold.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnStyleBold.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnStyleBold.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleBold.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnStyleBold.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnStyleBold.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(76)))), ((int)(((byte)(64)))), ((int)(((byte)(23)))));
            this._btnStyleBold.DropDownControl = null;
            this._btnStyleBold.FadingSpeed = 20;
            this._btnStyleBold.FlatAppearance.BorderSize = 0;
            this._btnStyleBold.ForeColor = System.Drawing.Color.DarkBlue;
            this._btnStyleBold.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.Left;
            this._btnStyleBold.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnStyleBold.ImageOffsetX = 2;
            this._btnStyleBold.ImageOffsetY = 3;
            this._btnStyleBold.IsPressed = false;
            this._btnStyleBold.KeepPress = true;
            this._btnStyleBold.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnStyleBold.MenuPos = new System.Drawing.Point(0, 0);
            this._btnStyleBold.Name = "_btnStyleBold";
            this._btnStyleBold.Radius = 8;
            this._btnStyleBold.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnStyleBold.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnStyleBold.SplitDistance = 0;
            this._btnStyleBold.Title = "";
            this._toolTip.SetToolTip(this._btnStyleBold, resources.GetString("_btnStyleBold.ToolTip"));
            this._btnStyleBold.UseVisualStyleBackColor = true;
            // 
            // _btnAlpha
            // 
            resources.ApplyResources(this._btnAlpha, "_btnAlpha");
            this._btnAlpha.AlphaValue = 255;
            this._btnAlpha.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnAlpha.BackColor = System.Drawing.Color.Transparent;
            this._btnAlpha.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnAlpha.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnAlpha.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnAlpha.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnAlpha.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnAlpha.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnAlpha.FadingSpeed = 35;
            this._btnAlpha.FlatAppearance.BorderSize = 0;
            this._btnAlpha.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnAlpha.Image = global::minoTec.Controls.Properties.Resources.table_cell;
            this._btnAlpha.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Bottom;
            this._btnAlpha.ImageOffsetX = 3;
            this._btnAlpha.ImageOffsetY = 0;
            this._btnAlpha.IsPressed = false;
            this._btnAlpha.KeepPress = false;
            this._btnAlpha.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnAlpha.MenuPos = new System.Drawing.Point(0, 0);
            this._btnAlpha.Name = "_btnAlpha";
            this._btnAlpha.Radius = 6;
            this._btnAlpha.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnAlpha.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnAlpha.SplitDistance = 13;
            this._btnAlpha.Title = "";
            this._toolTip.SetToolTip(this._btnAlpha, resources.GetString("_btnAlpha.ToolTip"));
            this._btnAlpha.UseVisualStyleBackColor = true;
            this._btnAlpha.DataChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // _btnColor
            // 
            resources.ApplyResources(this._btnColor, "_btnColor");
            this._btnColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
            this._btnColor.BackColor = System.Drawing.Color.Transparent;
            this._btnColor.ColorBarHeight = 3;
            this._btnColor.ColorBarLeft = 4;
            this._btnColor.ColorBarTop = 15;
            this._btnColor.ColorBarWidth = 14;
            this._btnColor.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnColor.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnColor.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnColor.CurrentColor = System.Drawing.Color.Black;
            this._btnColor.FadingSpeed = 35;
            this._btnColor.FlatAppearance.BorderSize = 0;
            this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnColor.HasColor = true;
            this._btnColor.HasNoColorOption = false;
            this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Bottom;
            this._btnColor.ImageOffsetX = 4;
            this._btnColor.ImageOffsetY = -2;
            this._btnColor.IsPressed = false;
            this._btnColor.KeepPress = false;
            this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
            this._btnColor.Name = "_btnColor";
            this._btnColor.NoColorOptionCaption = "No Color";
            this._btnColor.Radius = 6;
            this._btnColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
            this._btnColor.SplitDistance = 13;
            this._btnColor.Title = "";
            this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
            this._btnColor.UseVisualStyleBackColor = true;
            this._btnColor.DataChanged += new System.EventHandler(this.OnDataChanged);
            this._btnColor.TransientDataChanged += new System.EventHandler(this.OnTransientDataChanged);
            this._btnColor.DataUnchanged += new System.EventHandler(this.OnDataUnchanged);
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._ucGalleryItemList);
            this._pnlMain.Name = "_pnlMain";
            this._toolTip.SetToolTip(this._pnlMain, resources.GetString("_pnlMain.ToolTip"));
            // 
            // _ucGalleryItemList
            // 
            resources.ApplyResources(this._ucGalleryItemList, "_ucGalleryItemList");
            this._ucGalleryItemList.BackColor = System.Drawing.Color.White;
            this._ucGalleryItemList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._ucGalleryItemList.CurrentItemIndex = -1;
            this._ucGalleryItemList.HasGridLines = true;
            this._ucGalleryItemList.ItemGap = 2;
            this._ucGalleryItemList.ItemHeight = 45;
            this._ucGalleryItemList.ItemWidth = 45;
            this._ucGalleryItemList.Name = "_ucGalleryItemList";
            this._toolTip.SetToolTip(this._ucGalleryItemList, resources.GetString("_ucGalleryItemList.ToolTip"));
            this._ucGalleryItemList.CurrentItemChanged += new System.EventHandler(this._ucGalleryItemList_CurrentItemChanged);
            // 
            // _tabControl
            // 
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Controls.Add(this._tabPageBasic);
            this._tabControl.Controls.Add(this._tabPageAdvanced);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._toolTip.SetToolTip(this._tabControl, resources.GetString("_tabControl.ToolTip"));
            // 
            // _tabPageBasic
            // 
            resources.ApplyResources(this._tabPageBasic, "_tabPageBasic");
            this._tabPageBasic.Controls.Add(this._pnlMain);
            this._tabPageBasic.Controls.Add(this._pnlBottom);
            this._tabPageBasic.Controls.Add(this._pnlTop);
            this._tabPageBasic.Name = "_tabPageBasic";
            this._toolTip.SetToolTip(this._tabPageBasic, resources.GetString("_tabPageBasic.ToolTip"));
            this._tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // _pnlBottom
            // 
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Controls.Add(this._lblCharCode);
            this._pnlBottom.Controls.Add(this._txtCharCode);
            this._pnlBottom.Controls.Add(this._cboxCodeFormat);
            this._pnlBottom.Controls.Add(this._lblCodeFormat);
            this._pnlBottom.Name = "_pnlBottom";
            this._toolTip.SetToolTip(this._pnlBottom, resources.GetString("_pnlBottom.ToolTip"));
            // 
            // _tabPageAdvanced
            // 
            resources.ApplyResources(this._tabPageAdvanced, "_tabPageAdvanced");
            this._tabPageAdvanced.Controls.Add(this._cboxCustomFontSettings);
            this._tabPageAdvanced.Controls.Add(this._gboxFontSettings);
            this._tabPageAdvanced.Controls.Add(this._gboxPosition);
            this._tabPageAdvanced.Name = "_tabPageAdvanced";
            this._toolTip.SetToolTip(this._tabPageAdvanced, resources.GetString("_tabPageAdvanced.ToolTip"));
            this._tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // UCEditSymbolBullet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControl);
            this.Name = "UCEditSymbolBullet";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UCEditSymbolBullet_Load);
            this._pnlTop.ResumeLayout(false);
            this._gboxPosition.ResumeLayout(false);
            this._gboxPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinFontFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalPosition)).EndInit();
            this._gboxFontSettings.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this._tabPageBasic.ResumeLayout(false);
            this._pnlBottom.ResumeLayout(false);
            this._pnlBottom.PerformLayout();
            this._tabPageAdvanced.ResumeLayout(false);
            this._tabPageAdvanced.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label _lblFontName;
        private System.Windows.Forms.ComboBox _cboxFontList;
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.ComboBox _cboxCodeFormat;
        private System.Windows.Forms.Label _lblCharCode;
        private System.Windows.Forms.TextBox _txtCharCode;
        private System.Windows.Forms.Label _lblCodeFormat;
        private System.Windows.Forms.GroupBox _gboxFontSettings;
        private SelectAlphaButton _btnAlpha;
        private SelectColorButton _btnColor;
        private System.Windows.Forms.Panel _pnlMain;
        private UCGalleryItemList _ucGalleryItemList;
        private RibbonMenuButton _btnStyleStrikeout;
        private RibbonMenuButton _btnStyleUnderline;
        private RibbonMenuButton _btnStyleItalic;
        private RibbonMenuButton _btnStyleBold;
        private System.Windows.Forms.CheckBox _cboxCustomFontSettings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown _spinFontFactor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown _spinSpacing;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown _spinVerticalPosition;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox _gboxPosition;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _tabPageBasic;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.TabPage _tabPageAdvanced;
    }
}
