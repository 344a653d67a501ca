/*
 * Makes three ribbon buttons act as one radio group for horizontal text alignment. Setting
 * TextHorizontalAlign presses the matching button without raising DataChanged. A click presses
 * only the clicked button, reads the alignment back from the buttons and raises DataChanged.
 */
using System;
using System.Collections.Generic;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls
{
    public class TextHAlignControl
    {
        // UI
        RibbonMenuButton _btnAlignLeft;
        RibbonMenuButton _btnAlignCenter;
        RibbonMenuButton _btnAlignRight;
        List<RibbonMenuButton> _vButtons;

        // Data
        TextHorizontalAlign _align;
        public TextHorizontalAlign TextHorizontalAlign
        {
            get { return _align; }
            // Setting from code redraws the buttons only and raises no event.
            set { _align = value; UpdateUI(); }
        }
        /// <summary>
        /// True while UpdateUI changes the buttons; the saved value is restored in finally.
        /// </summary>
        bool _bUpdateByCode;

        // Event
        public event EventHandler DataChanged;

        #region Construction / Destruction

        public TextHAlignControl(RibbonMenuButton btnAlignLeft, RibbonMenuButton btnAlignCenter, RibbonMenuButton btnAlignRight)
        {
            _btnAlignLeft = btnAlignLeft;
            _btnAlignCenter = btnAlignCenter;
            _btnAlignRight = btnAlignRight;

            // vector
            _vButtons = new List<RibbonMenuButton>();
            _vButtons.Add(_btnAlignLeft);
            _vButtons.Add(_btnAlignCenter);
            _vButtons.Add(_btnAlignRight);

            // listen to the events
            foreach (RibbonMenuButton button in _vButtons)
            {
                // All three buttons share one handler; the sender tells them apart.
                button.Click += new EventHandler(OnButtonClick);
            }
        }
        #endregion

        #region Event Handler

        private void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                RibbonMenuButton btn = sender as RibbonMenuButton;

                // press/unpress buttons
                foreach (RibbonMenuButton button in _vButtons)
                {
                    // Reference comparison leaves exactly the clicked button pressed and clears
                    // the others.
                    button.IsPressed = (button == sender);
                }

                // then update member variable
                if (btn != null)
                {
                    // Runs only when the sender really is a RibbonMenuButton.
                    CollectValues();
                }

                // The event is not raised while an update from code is in progress.
                if (!_bUpdateByCode) FireEvent_DataChanged();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of being thrown out of the click event.
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region Helper Function

        void UpdateUI()
        {
            bool save = _bUpdateByCode;
            _bUpdateByCode = true;
            try
            {
                foreach (RibbonMenuButton button in _vButtons)
                {
                    button.IsPressed = false;
                }

                switch (_align)
                {
                    case TextHorizontalAlign.Left:
                        _btnAlignLeft.IsPressed = true;
                        break;
                    case TextHorizontalAlign.Center:
                        _btnAlignCenter.IsPressed = true;
                        break;
                    case TextHorizontalAlign.Right:
                        _btnAlignRight.IsPressed = true;
                        break;
                    // A value other than the three known ones leaves every button unpressed.
                    default:
                        break;
                }
            }
            finally
            {
                _bUpdateByCode = save;
            }
        }

        void CollectValues()
        {
            // Any state with neither left nor center pressed reads as Right, including when no
            // button is pressed.
            if (_btnAlignLeft.IsPressed) _align = TextHorizontalAlign.Left;
            else if (_btnAlignCenter.IsPressed) _align = TextHorizontalAlign.Center;
            else _align = TextHorizontalAlign.Right;            
        }

        void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged.Invoke(this, new EventArgs());
            }
        }
        #endregion
    }
}
