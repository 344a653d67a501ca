/*
 * A settings panel for a text block. It keeps a committed BlockText and a transient preview copy,
 * writes them into the editor controls and reads them back. Edits from the text box, margin
 * spinners, alignment groups, line-spacing menu, first-line indent and list buttons all reach
 * OnDataChanged, OnTransientDataChanged or OnDataUnchanged, which update _data or _dataTransient
 * and raise the matching event. The _changedByCode flag, shared by these handlers and UpdateUI,
 * keeps UI changes made by the code from re-entering them. Callers fill the panel with Init and
 * SetData and read it with GetData or GetTransientData; text can also come from a file, a drop or
 * the symbol picker.
 */
using System;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;
using System.Windows.Forms;
using System.IO;

namespace minoTec.Controls
{
    public partial class UCTextSettings : SettingsControl
    {
        #region Members

        #region Drawing data
        /// <summary>
        /// Committed settings, read by GetData and GetSettingsData and written from the controls by
        /// CollectDataFromUI.
        /// </summary>
        private BlockText _data;
        /// <summary>
        /// Preview settings. SynchronizeTransientData overwrites them with a copy of _data, and
        /// transient events then change only line spacing or list settings here.
        /// </summary>
        private BlockText _dataTransient;
        #endregion

        #region UI data
        /// <summary>
        /// Wraps the left, center and right buttons as one horizontal-alignment choice and raises
        /// DataChanged when it changes.
        /// </summary>
        private TextHAlignControl _textHAlignControl;
        private TextVAlignControl _textVAlignControl;
        private bool _variableButtonVisible = false;
        private VariableButtonController _varibleButtonController;
        private LineSpacingMenuController _lineSpacingMenuController;
        private IFileService _fileService;
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Setting this before the handle exists only stores the value; UCTextSettings_Load applies
        /// it to the button later.
        /// </summary>
        public bool SpecialSymbolButtonVisible
        {
            get
            {
                return _specialSymbolButtonVisible;
            }
            set
            {
                _specialSymbolButtonVisible = value;
                if (IsHandleCreated)
                {
                    _btnSpecialCharSymbol.Visible = value;
                }
            }
        }

        /// <summary>
        /// Same deferred pattern as SpecialSymbolButtonVisible, for the text-variable button.
        /// </summary>
        public bool VariableButtonVisible
        {
            get
            {
                return _variableButtonVisible;
            }
            set
            {
                _variableButtonVisible = value;
                if (IsHandleCreated)
                {
                    _btnTextVariable.Visible = value;
                }
            }
        }
        #endregion  // Properties

        #region Overrides
        public override void CollectData()
        {
            CollectDataFromUI();
        }

        /// <summary>
        /// Only the line-spacing menu writes here; list changes take their own path in
        /// OnTransientDataChanged, and the other fields keep whatever the last
        /// SynchronizeTransientData copied from _data.
        /// </summary>
        protected override void CollectTransientData()
        {
            // only line spacing is supported, others are kept undefined
            _lineSpacingMenuController.GetTransientData(_dataTransient.LineSpacing);
        }

        public override void GetSettingsData(IDataSettings data)
        {
            data.CopyFrom(_data);
        }

        public override void GetSettingsDataCopy(out IDataSettings data)
        {
            // Unlike GetSettingsData, this gives the caller a separate object made by Clone
            // instead of filling one it already has.
            data = _data.Clone() as IDataSettings;
        }

        public override void GetTransientData(out ShapeDataSettings data)
        {
            // Fills a new BlockText from the transient copy and wraps it as shape settings.
            BlockText textData = new BlockText();
            GetTransientData(textData);
            data = ShapeDataSettingsHelper.CreateShapeDataSettings(textData);
        }

        /// <summary>
        /// Common handler for committed edits. List buttons update only the list settings, because
        /// CollectDataFromUI never reads them; every other sender re-reads the whole panel. Both
        /// paths finish with _dataTransient equal to _data.
        /// </summary>
        protected override void OnDataChanged(object sender, System.EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            // Set before collecting so that control events raised while data is read or events
            // fire return early instead of recursing.
            _changedByCode = true;

            try
            {
                _isDirty = true;
                if (sender == _btnBulletedList)
                {
                    CollectBulletedListFromUI();
                    SynchronizeTransientData();
                }
                else if (sender == _btnNumberedList)
                {
                    CollectNumberedListFromUI();
                    SynchronizeTransientData();
                }
                else
                {
                CollectData();
                } 

                FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // Cleared after the catch, so one failed edit does not leave the handler blocked.
            _changedByCode = false;
        }

        /// <summary>
        /// Preview handler: writes to _dataTransient only and does not set _isDirty, so a preview
        /// never counts as an edit.
        /// </summary>
        protected override void OnTransientDataChanged(object sender, System.EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            _changedByCode = true;
            try
            {
                if (sender == _btnBulletedList)
                {
                    CollectTransientBulletedListFromUI();
                }
                else if (sender == _btnNumberedList)
                {
                    CollectTransientNumberedListFromUI();
                }
                else
                {
                CollectTransientData();
                } 

                FireEvent_TransientDataChanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        /// <summary>
        /// A cancelled preview: the transient copy is reset from _data and the controls are redrawn
        /// from the committed values.
        /// </summary>
        protected override void OnDataUnchanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }

            _changedByCode = true;
            try
            {
                SynchronizeTransientData();
                UpdateUI();

                FireEvent_DataUnchanged();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }
        #endregion  // Overrides

        #region Events
        private void UCTextSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Done here rather than in InitMembers so that the line-spacing menu receives an
                // owner once the control is loaded.
                _lineSpacingMenuController.SetOwner(this);
                _btnSpecialCharSymbol.UpdateContent();
                _btnSpecialCharSymbol.Visible = _specialSymbolButtonVisible;
                _btnTextVariable.Visible = _variableButtonVisible;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Besides Ctrl+A, every key press re-applies the text direction and stores the result in
        /// _data.RightToLeft directly, without raising DataChanged.
        /// </summary>
        private void txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            if (e.Control && e.KeyCode == Keys.A)
            {
                _txtBox.SelectAll();
            }

                UtilUI.ConfigTextDirectionOnInput(_txtBox);
                _data.RightToLeft = UtilUI.DecideTextRightToLeft();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void txtBox_Enter(object sender, EventArgs e)
        {
            try
            {
                UtilUI.ConfigTextDirectionOnInput(_txtBox);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Inserts the chosen symbol at the caret, gives focus back to the text box and commits the
        /// change as one DataChanged.
        /// </summary>
        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
            {
                return;
            }
            _changedByCode = true;

            try
            {
                char ch = '\0';
                // When no symbol is selected, nothing is inserted and no event is raised.
                if (_btnSpecialCharSymbol.TryGetSelectedSymbol(out ch))
                {
                    UtilUI.InsertCharToTextBox(_txtBox, ch);
                    _txtBox.Focus();
                    _isDirty = true;
                    CollectData();
                    FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void _btnInsertTextFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Init must have supplied _fileService before this runs. A name that does not
                // point to an existing file, including an empty or null one, is ignored.
                string file = _fileService.ChooseOpenTextFile();
                if(File.Exists(file))
                {
                    LoadTextFromFile(file);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void txtBox_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Copy is offered only for the formats IsDragObjectSupported accepts, so the drop
                // handler never sees other content.
                e.Effect = IsDragObjectSupported(e.Data)
                                 ? DragDropEffects.Copy
                                 : DragDropEffects.None;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void txtBox_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (!IsDragObjectSupported(e.Data))
                {
                    return;
                }

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // Only the first dropped file is loaded; any others are ignored.
                    string file = files[0];
                    if (File.Exists(file))
                    {
                        LoadTextFromFile(file);
                    }
                }
                else
                {
                    // Reads the Text format; if that yields no string, the as-cast gives null and
                    // InsertTextToTextbox returns without a change.
                    string text = e.Data.GetData(DataFormats.Text) as string;
                    InsertTextToTextbox(text);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion  // Events

        #region Public functions

        /// <summary>
        /// Call before the file button is used, since the click handler calls _fileService.
        /// </summary>
        public void Init(IFileService fileService, ISpecialCharSymbolSettings specialCharSymbols)
        {
            _fileService = fileService;
            _btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
        }

        /// <summary>
        /// Loads new settings: _data takes a copy, the preview is reset to match, and UpdateUI
        /// fills the controls without raising change events.
        /// </summary>
        public void SetData(BlockText data)
        {
            _data.CopyFrom(data);
            SynchronizeTransientData();
            UpdateUI();
        }

        /// <summary>
        /// Re-reads the controls first, so pending edits reach the caller; a null target only
        /// refreshes _data.
        /// </summary>
        public void GetData(BlockText data)
        {
            CollectDataFromUI();
            data?.CopyFrom(_data);
        }

        public void GetTransientData(BlockText data)
        {
            data?.CopyFrom(_dataTransient);
        }

        #endregion API

        #region Private Functions

        #region Construction functions

        /// <summary>
        /// Bounds given to all four margin spinners in InitMembers, replacing the limits set in
        /// InitializeComponent.
        /// </summary>
        private int _minMargin = -10000, _maxMargin = 10000;
        private bool _specialSymbolButtonVisible = true;

        public UCTextSettings()
        {
            // Must come first: InitMembers wraps and subscribes to controls that
            // InitializeComponent creates.
            InitializeComponent();

            InitMembers();
        }

        private void InitMembers()
        {
            _data = new BlockText();
            _dataTransient = new BlockText();

            // Each of these controls takes three buttons and reports one alignment value.
            _textHAlignControl = new TextHAlignControl(_btnAlignLeft, _btnAlignCenter, _btnAlignRight);
            _textHAlignControl.DataChanged += OnDataChanged;

            _textVAlignControl = new TextVAlignControl(_btnVAlignTop, _btnVAlignMiddle, _btnVAlignBottom);
            _textVAlignControl.DataChanged += OnDataChanged;

            // init margin decimal updown
            _spinMarginLeft.Minimum = _minMargin;
            _spinMarginLeft.Maximum = _maxMargin;
            _spinMarginTop.Minimum = _minMargin;
            _spinMarginTop.Maximum = _maxMargin;
            _spinMarginRight.Minimum = _minMargin;
            _spinMarginRight.Maximum = _maxMargin;
            _spinMarginBottom.Minimum = _minMargin;
            _spinMarginBottom.Maximum = _maxMargin;

            _varibleButtonController = new VariableButtonController(_btnTextVariable, _txtBox, _toolTip);

            // The line-spacing menu, first-line indent and both list buttons each feed all three
            // paths: committed change, transient preview and cancel.
            _lineSpacingMenuController = new LineSpacingMenuController(_btnLineSpacing, _menuLineSpacing);
            _lineSpacingMenuController.DataChanged += OnDataChanged;
            _lineSpacingMenuController.TransientDataChanged += OnTransientDataChanged;
            _lineSpacingMenuController.DataUnchanged += OnDataUnchanged;

            _btnFirstLineIndent.DataChanged += OnDataChanged;
            _btnFirstLineIndent.TransientDataChanged += OnTransientDataChanged;
            _btnFirstLineIndent.DataUnchanged += OnDataUnchanged;

            _btnBulletedList.DataChanged += OnDataChanged;
            _btnBulletedList.TransientDataChanged += OnTransientDataChanged;
            _btnBulletedList.DataUnchanged += OnDataUnchanged;

            _btnNumberedList.DataChanged += OnDataChanged;
            _btnNumberedList.TransientDataChanged += OnTransientDataChanged;
            _btnNumberedList.DataUnchanged += OnDataUnchanged;
        }
        #endregion  // Init functions

        #region UI
        /// <summary>
        /// Reads text, margins, both alignments, line spacing and first-line indent into _data and
        /// then discards any preview; list settings are not read here and only change through the
        /// list handlers.
        /// </summary>
        private void CollectDataFromUI()
        {
            _data.Text = _txtBox.Text;
            CollectMarginDataFromUI(_data.Margin);
            _data.HorizontalAlign = _textHAlignControl.TextHorizontalAlign;
            _data.VerticalAlign = _textVAlignControl.TextVerticalAlign;
            _lineSpacingMenuController.GetData(_data.LineSpacing);
            _btnFirstLineIndent.GetData(_data.FirstLineIndent);

            SynchronizeTransientData();
        }

        private void CollectMarginDataFromUI(Margin margin)
        {
            // The (int) cast drops the fraction toward zero, so 12.7 becomes 12 and -3.9 becomes
            // -3 before widening to float.
            margin.Left = (float)(int)_spinMarginLeft.Value;
            margin.Top = (float)(int)_spinMarginTop.Value;
            margin.Right = (float)(int)_spinMarginRight.Value;
            margin.Bottom = (float)(int)_spinMarginBottom.Value;
        }

        private void CollectBulletedListFromUI()
        {
            BulletedListSettings bs = _btnBulletedList.CurrentData as BulletedListSettings;
            if(bs != null)
            {
                // None bullet selected
                if(bs.BulletType == BulletType.None)
                {
                    _data.TextListSettings.Reset();
                }
                else
                {
                    // TextListType holds one value, so choosing bullets replaces an earlier
                    // numbered list; the numbered settings themselves are kept.
                    _data.TextListSettings.TextListType = TextListType.Bulleted;
                    _data.TextListSettings.BulletedListSettings.CopyFrom(bs);
                }
            }
        }

        private void CollectNumberedListFromUI()
        {
            NumberedListSettings ns = _btnNumberedList.CurrentData as NumberedListSettings;
            if (ns != null)
            {
                // None numeral selected
                if (ns.NumeralType == NumeralType.None)
                {
                    _data.TextListSettings.Reset();
                }
                else
                {
                    _data.TextListSettings.TextListType = TextListType.Numbered;
                    _data.TextListSettings.NumberedListSettings.CopyFrom(ns);
                }
            }
        }

        private void CollectTransientBulletedListFromUI()
        {
            // Same rules as CollectBulletedListFromUI, but it reads the button's TransientData and
            // writes to the preview copy.
            BulletedListSettings bs = _btnBulletedList.TransientData as BulletedListSettings;
            if (bs != null)
            {
                // None bullet selected
                if (bs.BulletType == BulletType.None)
                {
                    _dataTransient.TextListSettings.Reset();
                }
                else
                {
                    _dataTransient.TextListSettings.TextListType = TextListType.Bulleted;
                    _dataTransient.TextListSettings.BulletedListSettings.CopyFrom(bs);
                }
            }
        }

        private void CollectTransientNumberedListFromUI()
        {
            NumberedListSettings ns = _btnNumberedList.TransientData as NumberedListSettings;
            if (ns != null)
            {
                // None numeral selected
                if (ns.NumeralType == NumeralType.None)
                {
                    _dataTransient.TextListSettings.Reset();
                }
                else
                {
                    _dataTransient.TextListSettings.TextListType = TextListType.Numbered;
                    _dataTransient.TextListSettings.NumberedListSettings.CopyFrom(ns);
                }
            }
        }

        /// <summary>
        /// Pushes _data into the controls. The previous flag is saved and restored in finally
        /// rather than cleared, so calls from inside a handler that already set it stay guarded.
        /// </summary>
        protected override void UpdateUI()
        {
            // to avoid recursive calls
            bool oldChangedByCode = _changedByCode;
            _changedByCode = true;

            try
            {
                _txtBox.Text = _data.Text;
                UpdateUIWithMarginData(_data.Margin);
                _textHAlignControl.TextHorizontalAlign = _data.HorizontalAlign;
                _textVAlignControl.TextVerticalAlign = _data.VerticalAlign;
                _lineSpacingMenuController.SetData(_data.LineSpacing);
                _btnFirstLineIndent.SetData(_data.FirstLineIndent);
                // List buttons are loaded from their stored settings whatever TextListType
                // currently is.
                _btnBulletedList.SetData(_data.TextListSettings.BulletedListSettings);
                _btnNumberedList.SetData(_data.TextListSettings.NumberedListSettings);

                // Text direction
                UtilUI.ConfigTextDirection(_txtBox, _data.RightToLeft);
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        private void UpdateUIWithMarginData(Margin margin)
        {
            // Spinners throw if a value lies outside their range, so margins must stay within
            // -10000 to 10000.
            _spinMarginLeft.Value = (decimal)margin.Left;
            _spinMarginTop.Value = (decimal)margin.Top;
            _spinMarginRight.Value = (decimal)margin.Right;
            _spinMarginBottom.Value = (decimal)margin.Bottom;
        }

        /// <summary>
        /// Overwrites the whole preview with a copy of _data, so any unfinished preview change is
        /// lost.
        /// </summary>
        private void SynchronizeTransientData()
        {
            _dataTransient.CopyFrom(_data);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the DataChanged and TransientDataChanged subscriptions of the line-spacing
                // menu are removed here.
                if(_lineSpacingMenuController != null)
                {
                    _lineSpacingMenuController.DataChanged -= OnDataChanged;
                    _lineSpacingMenuController.TransientDataChanged -= OnTransientDataChanged;
                }

            if (components != null)
            {
                components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion  // UI

        private void LoadTextFromFile(string file)
        {
            try
            {
                // The wait cursor is set back in finally even when reading throws.
                Cursor = Cursors.WaitCursor;
                String text = UtilFile.ReadTextFromFile(file);
                // Empty or whitespace-only files leave the text unchanged and raise no event.
                if(!String.IsNullOrWhiteSpace(text))
                {
                    _isDirty = true;
                    _data.Text = text;
                    SynchronizeTransientData();
                    // UpdateUI holds the guard while writing the text box, so its TextChanged does
                    // not raise a second DataChanged.
                    UpdateUI();
                    FireEvent_DataChanged();
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InsertTextToTextbox(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            // Guards the TextChanged caused by the insertion, so only the single
            // FireEvent_DataChanged below is raised.
            bool oldChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                // Inserts at the caret position of the text box and not at its end.
                UtilUI.InsertTextToTextBox(_txtBox, text, true);
                _isDirty = true;
                CollectDataFromUI();
                FireEvent_DataChanged();
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        private bool IsDragObjectSupported(System.Windows.Forms.IDataObject data)
        {
            // Accepts text, Unicode text, HTML or file lists; a null data object is refused.
            return data != null &&
                   (data.GetDataPresent(DataFormats.Text) ||
                    data.GetDataPresent(DataFormats.UnicodeText) ||
                    data.GetDataPresent(DataFormats.Html) ||
                    data.GetDataPresent(DataFormats.FileDrop));
        }

        #endregion
    }
}
