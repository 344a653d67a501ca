/*
 * Tracks a font choice made through a FontComboBox and raises events for previews, commits and
 * cancellations. It keeps three font names: the baseline as of the last setter call or drop-down
 * close, the committed current font, and a transient font that follows the highlighted item.
 * Highlight changes update the transient name and raise TransientDataChanged. A committed
 * selection raises DataChanged only when the box's font differs from the current one, ignoring
 * case. Closing the drop-down with nothing committed puts the box back on the current font and
 * raises DataUnchanged, while the _changedByCode flag makes handlers ignore changes the controller
 * makes itself.
 */
using System;
using minoTec.Utility;

namespace minoTec.Controls
{
    public class FontChooseController
    {
        #region Private fields

        private FontComboBox _comboBoxFont;
        private string _fntOriginal;
        private string _fntCurrent;
        private string _fntTransient;

        /// <summary>
        /// True while the controller itself is changing the combo box, so the handlers return early
        /// instead of treating that change as user input.
        /// </summary>
        private bool _changedByCode;

        #endregion

        #region Properties

        public string CurrentFontName
        {
            get { return _fntCurrent; }
            set {
                // All three names are reset to the same value so no pending preview or change
                // survives, then the value is pushed into the combo box without raising this
                // controller's events.
                _fntOriginal = value;
                _fntCurrent = value;
                _fntTransient = value;
                UpdateUI();
            }
        }

        public string TransientFontName
        {
            get { return _fntTransient; }
        }

        #endregion

        #region Events

        public event EventHandler TransientDataChanged;
        public event EventHandler DataChanged;
        public event EventHandler DataUnchanged;

        #endregion

        #region Constructor

        public FontChooseController(FontComboBox fntComboBox)
        {
            //Initialize ComboBox
            _comboBoxFont = fntComboBox;
            // Populate runs before the handlers are attached, so filling the list raises none of
            // this controller's events.
            _comboBoxFont.Populate();
            //Initialize Data fields
            _fntOriginal = "Arial";
            _fntCurrent = "Arial";
            _fntTransient = "Arial";

            //Register event listeners
            RegisterEventListeners();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Handlers are added rather than replaced, so every extra call attaches them again; pair
        /// each call with UnregisterEventListeners.
        /// </summary>
        public void RegisterEventListeners()
        {
            _comboBoxFont.SelectionChangeCommitted += OnComboBoxFont_SelectionChangeCommitted;
            _comboBoxFont.HighLightedItemChanged += OnComboBoxFont_HighLightedItemChanged;
            _comboBoxFont.DropDownClosed += OnComboBoxFont_DropDownClosed;
        }

        public void UnregisterEventListeners()
        {
            _comboBoxFont.SelectionChangeCommitted -= OnComboBoxFont_SelectionChangeCommitted;
            _comboBoxFont.HighLightedItemChanged -= OnComboBoxFont_HighLightedItemChanged;
            _comboBoxFont.DropDownClosed -= OnComboBoxFont_DropDownClosed;
        }

        #endregion

        #region Event listeners

        private void OnComboBoxFont_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_changedByCode) return;

            try {
                // Selected by mouse click on a unselectable item
                // Which does happens on some operating systems!
                if (_comboBoxFont.UserClickOnUnselectableItem)
                {
                    _comboBoxFont.UserClickOnUnselectableItem = false;
                    // Case 1: User clicked on a unselectable item, but the window is still poping up.
                    if (_comboBoxFont.IsDropDownOpen)
                    {
                        // DataUnchanged fires before the transient name is reset, so listeners
                        // reading TransientFontName during the event still see the highlighted
                        // font.
                        FireEvent_DataUnchanged();
                        _fntTransient = _fntCurrent;
                    }
                    // Case 2: The clicked item is actually selectable, however
                    // SelectedIndexChanged is not fired due to poor performance of vitual list.
                    else
                    {
                        FireDataChangedEventWhenNecessary();
                    }
                }
                // Selected by keyboard navigation or other normal way.
                else
                {
                    FireDataChangedEventWhenNecessary();
                }
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnComboBoxFont_HighLightedItemChanged(object sender, EventArgs e)
        {
            if (_changedByCode) return;

            try {
                int iHighlightedItem = _comboBoxFont.CurrentHighLightedItemIndex;
                string fnt = _comboBoxFont.GetFontNameByIndex(iHighlightedItem);
                // A blank or whitespace name leaves the transient font unchanged and raises no
                // event.
                if (!string.IsNullOrWhiteSpace(fnt))
                {
                    _fntTransient = fnt;
                    FireEvent_TransientDataChanged();
                }
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnComboBoxFont_DropDownClosed(object sender, EventArgs e)
        {
            // The flag is saved and restored rather than cleared, so a close that happens while
            // UpdateUI runs keeps the flag set for the rest of that update.
            bool changedByCodeOld = _changedByCode;

            try {
                // Selected by user clicking somewhere
                if (string.Equals(_fntOriginal, _fntCurrent, StringComparison.InvariantCultureIgnoreCase))
                {
                    _changedByCode = true;
                    _comboBoxFont.SetCurrentFont(_fntCurrent);
                    FireEvent_DataUnchanged();
                }
            }
            catch(Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // This runs even after a caught error, making the current font the baseline for the
            // next drop-down session.
            _fntOriginal = _fntCurrent;

            _changedByCode = changedByCodeOld;
        }

        #endregion

        #region Methods

        private void UpdateUI()
        {
            _changedByCode = true;
            try {
                _comboBoxFont.SetCurrentFont(_fntCurrent);
            }
            finally {
                _changedByCode = false;
            }
        }

        private void FireDataChangedEventWhenNecessary()
        {
            string fnt = _comboBoxFont.CurrentFont;
            if (!string.IsNullOrWhiteSpace(fnt))
            {
                // The comparison ignores case, so "arial" against a current "Arial" raises no
                // DataChanged and the stored casing stays.
                if (!string.Equals(fnt, _fntCurrent, StringComparison.InvariantCultureIgnoreCase))
                {
                    _fntCurrent = fnt;
                    _fntTransient = _fntCurrent;
                    FireEvent_DataChanged();
                }
            }
        }

        #endregion

        #region Event trigger

        /// <summary>
        /// Each trigger checks for null, so raising an event with no subscribers does nothing.
        /// </summary>
        private void FireEvent_TransientDataChanged()
        {
            if (TransientDataChanged != null)
            {
                TransientDataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }

        private void FireEvent_DataUnchanged()
        {
            if (DataUnchanged != null)
            {
                DataUnchanged(this, new EventArgs());
            }
        }

        #endregion
    }
}
