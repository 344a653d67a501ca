/*
 * Edits the settings of one block of text, namely its text, horizontal and vertical alignment,
 * margin, line spacing, first-line indent and bulleted or numbered list, through the buttons and
 * helper controllers built in InitMembers. Two BlockText copies are kept: _data for committed
 * values and _dataTransient for preview values, both loaded together by UpdateData and pushed to
 * the widgets by UpdateUI. Every sub-control's change events go to the inherited handlers, and the
 * Preprocess overrides record which sub-control fired in _lastChangedProperty. CollectData reads
 * the widgets into _data and then copies _data over _dataTransient, while CollectTransientData
 * fills only _dataTransient. Text also arrives through clipboard keys, dropped text or files, and
 * inserted special symbols.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;
using minoTec.Interface;
using System.Drawing;
using System.IO;

namespace minoTec.Controls
{
    public partial class TextSettingsControl : SettingsControl
    {
        /// <summary>
        /// Committed settings, written by CollectDataFromUI and copied out by GetData.
        /// </summary>
        BlockText _data;
        /// <summary>
        /// Preview settings, written by CollectTransientData and copied out by GetTransientData;
        /// each commit path overwrites this copy with _data through SynchronizeTransientData.
        /// </summary>
        BlockText _dataTransient;

        TextHAlignControl _textHAlignControl;
        TextVAlignControl _textVAlignControl;
        LineSpacingMenuController _lineSpacingMenuController;

        UCMargin _marginControl;

        /// <summary>
        /// Sender category of the latest change; the collect methods read list settings only when
        /// it names a list button, and Clear sets it back to None.
        /// </summary>
        ShapeElementaryPropertyType _lastChangedProperty;

        public ShapeElementaryPropertyType LastChangedProperty
        {
            get
            {
                return _lastChangedProperty;
            }
        }

        public TextSettingsControl()
        {
            InitializeComponent();
            // InitMembers needs the button fields that InitializeComponent creates, so it must run
            // second.
            InitMembers();
        }

        void InitMembers()
        {
            _data = new BlockText();
            _dataTransient = new BlockText();

            // The argument order fixes which button means left, center and right;
            // DetermineLastChangedProperty matches the wrapper object as sender, not the
            // individual buttons.
            _textHAlignControl = new TextHAlignControl(this._btnAlignLeft, this._btnAlignCenter, this._btnAlignRight);
            _textHAlignControl.DataChanged += new EventHandler(OnDataChanged);

            _textVAlignControl = new TextVAlignControl(this._btnVAlignTop, this._btnVAlignMiddle, this._btnVAlignBottom);
            _textVAlignControl.DataChanged += new EventHandler(OnDataChanged);

            // Typing fires OnDataChanged with the text box as sender, which
            // DetermineLastChangedProperty maps to Text.
            _txtBox.TextChanged += new EventHandler(OnDataChanged);

            _marginControl = new UCMargin();
            // Replaces the MenuPadding of 8,2,1,2 set by the designer for the margin drop-down.
            this._btnMargin.MenuPadding = new Padding(8, 4, 6, 10);
            this._btnMargin.SetContentControl(_marginControl);
            this._btnMargin.DataChanged += new EventHandler(OnDataChanged);
            this._btnMargin.TransientDataChanged += new EventHandler(OnTransientDataChanged);

            _lineSpacingMenuController = new LineSpacingMenuController(this._btnLineSpacing, this._menuLineSpacing);
            _lineSpacingMenuController.DataChanged += new EventHandler(OnDataChanged);
            _lineSpacingMenuController.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _lineSpacingMenuController.DataUnchanged += new EventHandler(OnDataUnchanged);

            _btnBulletedList.DataChanged += new EventHandler(OnDataChanged);
            _btnBulletedList.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnBulletedList.DataUnchanged += new EventHandler(OnDataUnchanged);

            _btnNumberedList.DataChanged += new EventHandler(OnDataChanged);
            _btnNumberedList.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnNumberedList.DataUnchanged += new EventHandler(OnDataUnchanged);

            _btnFirstLineIndent.DataChanged += new EventHandler(OnDataChanged);
            _btnFirstLineIndent.TransientDataChanged += new EventHandler(OnTransientDataChanged);
            _btnFirstLineIndent.DataUnchanged += new EventHandler(OnDataUnchanged);

            // Overwrites the designer title "Text" with the resource string.
            _gboxContent.Title = minoTec.Controls.Properties.Resources.TextSettingsControl_Title;
        }

        /// <summary>
        /// The order matters: _data is read from the widgets first and then copied over
        /// _dataTransient, so after a commit both copies hold the same values.
        /// </summary>
        public override void CollectData()
        {
            CollectDataFromUI();
            SynchronizeTransientData();
        }

        protected override void CollectTransientData()
        {
            // Margin below comes from the button's TransientData, not its CurrentData.
            _dataTransient.Text = this._txtBox.Text;
            _dataTransient.HorizontalAlign = this._textHAlignControl.TextHorizontalAlign;
            _dataTransient.VerticalAlign = this._textVAlignControl.TextVerticalAlign;

            _dataTransient.Margin.CopyFrom(this._btnMargin.TransientData as Margin);
            this._lineSpacingMenuController.GetTransientData(_dataTransient.LineSpacing);

            // Only the button that changed last has its list settings read; otherwise
            // _dataTransient keeps the list settings it already had.
            switch (_lastChangedProperty)
            {
                case ShapeElementaryPropertyType.ParagraphBullet:
                    CollectTransientBulletedListFromUI();
                    break;
                case ShapeElementaryPropertyType.ParagraphNumberingIndent:
                    CollectTransientNumberedListFromUI();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// _changedByCode is true while the widgets are written, and its previous value comes back
        /// in finally, so a caller that had already set it stays set even if a setter throws.
        /// </summary>
        protected override void UpdateUI()
        {
            bool bChanged = _changedByCode;
            _changedByCode = true;
            try
            {
                this._txtBox.Text = _data.Text;
                this._textHAlignControl.TextHorizontalAlign = this._data.HorizontalAlign;
                this._textVAlignControl.TextVerticalAlign = this._data.VerticalAlign;

                // The button receives the result of Clone instead of the _data.Margin instance;
                // CollectDataFromUI copies the button's value back.
                this._btnMargin.CurrentData = this._data.Margin.Clone();
                this._lineSpacingMenuController.SetData(this._data.LineSpacing);
                this._btnFirstLineIndent.SetData(this._data.FirstLineIndent);

                this._btnBulletedList.SetData(this._data.TextListSettings.BulletedListSettings);
                this._btnNumberedList.SetData(this._data.TextListSettings.NumberedListSettings);

                // Text direction is applied after the text is set; _data.RightToLeft itself is
                // updated in _txtBox_KeyDown.
                minoTec.Utility.UtilUI.ConfigTextDirection(this._txtBox, this._data.RightToLeft);
            }
            finally
            {
                _changedByCode = bChanged;
            }
        }

        /// <summary>
        /// Resets state without raising a change event: dirty flag off, data reset, sender category
        /// None, then the widgets redrawn from the reset _data.
        /// </summary>
        public override void Clear()
        {
            _isDirty = false;
            _data.Reset();
            _lastChangedProperty = ShapeElementaryPropertyType.None;
            UpdateUI();
        }

        /// <summary>
        /// While the text box has focus, Ctrl+C, Ctrl+X and Ctrl+V go to the helpers below and
        /// count as handled even when they do nothing, such as Ctrl+C with no selection. Other keys
        /// then return false without reaching the base class. If a helper throws, handled is still
        /// false because it is set after the call, and the exception is only logged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool handled = false;

            if (this._txtBox.ContainsFocus)
            {
                try
                {
                    switch (keyData)
                    {
                        case Keys.Control | Keys.C:
                            CopyTextToClipboard();
                            handled = true;
                            break;

                        case Keys.Control | Keys.X:
                            CutText();
                            handled = true;
                            break;

                        case Keys.Control | Keys.V:
                            PasteTextFromClipboard();
                            handled = true;
                            break;

                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    minoTec.Utility.LogHelper.LogError(ex);
                }

            }
            else
            {
                handled = base.ProcessCmdKey(ref msg, keyData);
            }

            return handled;
        }

        /// <summary>
        /// Committed and preview changes both run through DetermineLastChangedProperty, so the two
        /// collect paths see the same sender category.
        /// </summary>
        protected override void PreprocessDataChangeEvent(object sender)
        {
            DetermineLastChangedProperty(sender);
        }

        protected override void PreprocessTransientDataChangeEvent(object sender)
        {
            DetermineLastChangedProperty(sender);
        }

        // control init methods

        public void Init(ISpecialCharSymbolSettings specialCharSymbols)
        {
            // Hands the symbol set to the button; TextSettingsControl_Load later calls
            // UpdateContent on it.
            this._btnSpecialCharSymbol.InitWithSymbols(specialCharSymbols);
        }

        // data update methods

        public void UpdateData(BlockText data)
        {
            // Both copies start equal to the input; unlike Clear, _lastChangedProperty and the
            // dirty flag are left as they were.
            _data.CopyFrom(data);
            _dataTransient.CopyFrom(data);

            UpdateUI();
        }

        public void GetData(BlockText data)
        {
            // A null target is ignored; otherwise the committed values are copied into the
            // caller's object.
            if(data != null)
            {
                data.CopyFrom(_data);
            }
        }

        public void GetTransientData(BlockText data)
        {
            if(data != null)
            {
                data.CopyFrom(_dataTransient);
            }
        }

        // private methods ...

        void CollectDataFromUI()
        {
            // Every widget except the list buttons is read unconditionally; the switch below
            // decides about the lists.
            this._data.Text = this._txtBox.Text;
            this._data.HorizontalAlign = this._textHAlignControl.TextHorizontalAlign;
            this._data.VerticalAlign = this._textVAlignControl.TextVerticalAlign;

            this._data.Margin.CopyFrom(this._btnMargin.CurrentData as Margin);

            this._lineSpacingMenuController.GetData(_data.LineSpacing);

            // First-line indent is read into _data only here; the transient path has no matching
            // step.
            this._btnFirstLineIndent.GetData(_data.FirstLineIndent);

            switch (_lastChangedProperty)
            {
                case ShapeElementaryPropertyType.ParagraphBullet:
                    CollectBulletedListFromUI();
                    break;
                case ShapeElementaryPropertyType.ParagraphNumberingIndent:
                    CollectNumberedListFromUI();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Null CurrentData, or data of another type, leaves _data untouched. A BulletType of None
        /// resets all of TextListSettings; any other type marks the list as Bulleted and copies the
        /// button's settings, leaving NumberedListSettings unchanged.
        /// </summary>
        void CollectBulletedListFromUI()
        {
            BulletedListSettings settings = this._btnBulletedList.CurrentData as BulletedListSettings;
            if(settings != null)
            {
                if(settings.BulletType == BulletType.None)
                {
                    _data.TextListSettings.Reset();
                }
                else
                {
                    _data.TextListSettings.TextListType = TextListType.Bulleted;
                    _data.TextListSettings.BulletedListSettings.CopyFrom(settings);
                }
            }
        }

        void CollectNumberedListFromUI()
        {
            NumberedListSettings settings = this._btnNumberedList.CurrentData as NumberedListSettings;
            if(settings != null)
            {
                // A numeral type of None means the list was switched off; the whole
                // TextListSettings is reset, which also drops any bulleted list.
                if(settings.NumeralType == NumeralType.None)
                {
                    _data.TextListSettings.Reset();
                }
                else
                {
                    // BulletedListSettings is left as it was; only the list type and the numbered
                    // settings are written.
                    _data.TextListSettings.TextListType = TextListType.Numbered;
                    _data.TextListSettings.NumberedListSettings.CopyFrom(settings);
                }
            }
        }

        /// <summary>
        /// Same rules as CollectBulletedListFromUI, but reads the button's TransientData into
        /// _dataTransient.
        /// </summary>
        void CollectTransientBulletedListFromUI()
        {
            BulletedListSettings settings = this._btnBulletedList.TransientData as BulletedListSettings;
            if (settings != null)
            {
                if (settings.BulletType == BulletType.None)
                {
                    _dataTransient.TextListSettings.Reset();
                }
                else
                {
                    _dataTransient.TextListSettings.TextListType = TextListType.Bulleted;
                    _dataTransient.TextListSettings.BulletedListSettings.CopyFrom(settings);
                }
            }
        }

        /// <summary>
        /// Same rules as CollectNumberedListFromUI, but reads the button's TransientData into
        /// _dataTransient.
        /// </summary>
        void CollectTransientNumberedListFromUI()
        {
            NumberedListSettings settings = this._btnNumberedList.TransientData as NumberedListSettings;
            if (settings != null)
            {
                if (settings.NumeralType == NumeralType.None)
                {
                    _dataTransient.TextListSettings.Reset();
                }
                else
                {
                    _dataTransient.TextListSettings.TextListType = TextListType.Numbered;
                    _dataTransient.TextListSettings.NumberedListSettings.CopyFrom(settings);
                }
            }
        }

        void SynchronizeTransientData()
        {
            // A full copy, so any preview-only value in _dataTransient is discarded.
            _dataTransient.CopyFrom(_data);
        }

        void CopyTextToClipboard()
        {
            // With an empty selection the clipboard is left alone, yet ProcessCmdKey still reports
            // the key as handled.
            string str = this._txtBox.SelectedText;
            if(string.IsNullOrEmpty(str) == false)
            {
                Clipboard.SetText(str);
            }            
        }

        void PasteTextFromClipboard()
        {
            // The presence check uses UtilClipBoard, while Paste reads the clipboard itself;
            // nothing is pasted when the helper returns null or an empty string.
            string str = minoTec.Utility.UtilClipBoard.GetText();

            if (string.IsNullOrEmpty(str) == false)
            {
                this._txtBox.Paste();
            }
        }

        void CutText()
        {
            // Cut runs only when something is selected, so the clipboard keeps its content
            // otherwise.
            string str = this._txtBox.SelectedText;
            if(string.IsNullOrEmpty(str) == false)
            {
                this._txtBox.Cut();
            }
        }

        /// <summary>
        /// Compared by reference. The symbol button counts as Text like the text box; alignment
        /// senders are the wrapper objects and line spacing is the controller. Any other sender
        /// gives None, which makes both collect paths skip the list settings.
        /// </summary>
        void DetermineLastChangedProperty(object sender)
        {
            if (sender == this._txtBox || sender == this._btnSpecialCharSymbol)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.Text;
            }
            else if (sender == this._textHAlignControl)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.HorizontalAlign;
            }
            else if (sender == this._textVAlignControl)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.VerticalAlign;
            }
            else if (sender == this._btnMargin)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.Margin;
            }
            else if (sender == this._lineSpacingMenuController)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.LineSpacing;
            }
            else if (sender == _btnFirstLineIndent)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.FirstLineIndent;
            }
            else if (sender == this._btnBulletedList)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.ParagraphBullet;
            }
            else if (sender == this._btnNumberedList)
            {
                _lastChangedProperty = ShapeElementaryPropertyType.ParagraphNumberingIndent;
            }
            else
            {
                _lastChangedProperty = ShapeElementaryPropertyType.None;
            }
        }

        /// <summary>
        /// Empty or whitespace-only content changes nothing. Otherwise the file text replaces the
        /// whole of _data.Text rather than being inserted at the caret. The transient copy is
        /// synced, the widgets redrawn and the change raised. If reading throws, the cursor is
        /// still restored in finally and the exception reaches the catch in _txtBox_DragDrop.
        /// </summary>
        void LoadTextFromFile(string file)
        {
            try 
            {
                this.Cursor = Cursors.WaitCursor;
                string text = minoTec.Utility.UtilFile.ReadTextFromFile(file);
                if(string.IsNullOrWhiteSpace(text) == false)
                {
                    _isDirty = true;
                    _data.Text = text;
                    SynchronizeTransientData();
                    // Sets the sender category to Text before the event so LastChangedProperty
                    // reports the text change.
                    DetermineLastChangedProperty(this._txtBox);

                    UpdateUI();
                    FireEvent_DataChanged();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike LoadTextFromFile, this inserts at the text box through UtilUI and then reads
        /// every widget back into _data; an empty or null string returns before anything changes.
        /// </summary>
        void InsertTextToTextbox(string text)
        {
            if(string.IsNullOrEmpty(text))
            {
                return;
            }

            bool bChanged = _changedByCode;
            // Kept true while the text box changes, and the earlier value is restored in finally.
            _changedByCode = true;

            try
            {
                UtilUI.InsertTextToTextBox(this._txtBox, text, true);

                _isDirty = true;
                // The sequence is read widgets, set sender category, sync the transient copy, then
                // fire, so listeners see both copies equal.
                CollectDataFromUI();
                DetermineLastChangedProperty(this._txtBox);
                SynchronizeTransientData();

                FireEvent_DataChanged();
            }
            finally
            {
                _changedByCode = bChanged;
            }
        }

        /// <summary>
        /// Plain text, Unicode text, HTML and file drops are accepted; DragOver and DragDrop share
        /// this test, so the cursor feedback matches what a drop takes.
        /// </summary>
        bool IsDragObjectSupported(IDataObject data)
        {
            if(data == null)
            {
                return false;
            }

            if (data.GetDataPresent(DataFormats.Text) ||
                data.GetDataPresent(DataFormats.UnicodeText) ||
                data.GetDataPresent(DataFormats.Html) ||
                data.GetDataPresent(DataFormats.FileDrop))
            {
                return true;
            }

            return false;
        }

        // event handlers ...

        private void TextSettingsControl_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                // Greys the group title while the control is disabled.
                this._gboxContent.TitleColor = this.Enabled ? Color.Black : Color.DarkGray;
            }
            catch(Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _txtBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.A)
                {
                    this._txtBox.SelectAll();
                }

                // Direction is re-evaluated on every key, and RightToLeft is written to _data
                // directly, not to _dataTransient, without raising a change.
                minoTec.Utility.UtilUI.ConfigTextDirectionOnInput(this._txtBox);
                _data.RightToLeft = minoTec.Utility.UtilUI.DecideTextRightToLeft();
            }
            catch (Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _txtBox_Enter(object sender, EventArgs e)
        {
            try
            {
                minoTec.Utility.UtilUI.ConfigTextDirectionOnInput(this._txtBox);
            }
            catch (Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void TextSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The controller receives this control as owner once it has loaded, and the symbol
                // button refreshes its content.
                _lineSpacingMenuController.SetOwner(this);
                _btnSpecialCharSymbol.UpdateContent();
            }
            catch (Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _btnSpecialCharSymbol_DataChanged(object sender, EventArgs e)
        {
            try
            {
                char symbol = '\0';
                // Nothing happens unless a symbol is selected; then the character goes into the
                // text box, focus returns to it, and CollectData updates both copies before the
                // event fires.
                if(this._btnSpecialCharSymbol.TryGetSelectedSymbol(out symbol))
                {
                    UtilUI.InsertCharToTextBox(this._txtBox, symbol);
                    this._txtBox.Focus();
                    _isDirty = true;

                    this.DetermineLastChangedProperty(sender);

                    this.CollectData();
                    this.FireEvent_DataChanged();
                }
            }
            catch (Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _txtBox_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Supported data shows a copy cursor; anything else refuses the drop.
                e.Effect = IsDragObjectSupported(e.Data)? DragDropEffects.Copy : DragDropEffects.None;
            }
            catch (Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        private void _txtBox_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if(IsDragObjectSupported(e.Data) == false)
                {
                    return;
                }
                // A file drop wins over text when both are present, and only the first path is
                // used; a path that does not exist is silently ignored. A null or empty array
                // throws here, and the error is shown by the catch below.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                    string file = files[0];
                    if (File.Exists(file))
                    {
                        LoadTextFromFile(file);
                    }
                }
                else
                {
                    // Only the Text format is read, so a drop carrying only HTML gives null and
                    // InsertTextToTextbox returns at once.
                    string text = e.Data.GetData(DataFormats.Text) as string;
                    InsertTextToTextbox(text);
                }
            }
            catch (Exception ex)
            {
                minoTec.Utility.LogHelper.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // With disposing true, the line spacing controller's DataChanged and
            // TransientDataChanged subscriptions are removed before the designer's component
            // container is disposed.
            if (disposing)
            {
                if (this._lineSpacingMenuController != null)
                {
                    this._lineSpacingMenuController.DataChanged -= new EventHandler(OnDataChanged);
                    this._lineSpacingMenuController.TransientDataChanged -= new EventHandler(OnTransientDataChanged);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
