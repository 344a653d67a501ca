/*
 * Keeps three ribbon buttons working as a single-choice group for top, middle or bottom text
 * alignment, and mirrors the choice in one TextVerticalAlign value. A click presses only the
 * clicked button, reads the pressed states back into the value and raises DataChanged. Setting the
 * property goes the other way: it presses the matching button without raising the event. The
 * _bUpdateByCode flag is the state shared between the two directions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using minoTec.Utility;

using minoTec.Interface;

namespace minoTec.Controls
{
    public class TextVAlignControl
    {
        private RibbonMenuButton _btnAlignTop;
        private RibbonMenuButton _btnAlignMiddle;
        private RibbonMenuButton _btnAlignBottom;
        /// <summary>
        /// Holds the three buttons in top, middle, bottom order so the click and refresh loops can
        /// treat them alike.
        /// </summary>
        private List<RibbonMenuButton> _vButtons;

        /// <summary>
        /// Starts as Middle, but no button is pressed to match until the property is set, because
        /// the constructor never calls UpdateUI.
        /// </summary>
        private TextVerticalAlign _align = TextVerticalAlign.Middle;

        public TextVerticalAlign TextVerticalAlign
        {
            get { return _align; }
            // A change made by code refreshes the buttons but never raises DataChanged.
            set { _align = value; UpdateUI(); }
        }

        /// <summary>
        /// 数据发生变更
        /// </summary>
        public event System.EventHandler DataChanged;

        /// <summary>
        /// True while UpdateUI runs; OnButtonClick checks it before raising DataChanged.
        /// </summary>
        private bool _bUpdateByCode = false;

        public TextVAlignControl(RibbonMenuButton btnAlignTop,
            RibbonMenuButton btnAlignMiddle,
            RibbonMenuButton btnAlignBottom)
        {
            _btnAlignTop = btnAlignTop;
            _btnAlignMiddle = btnAlignMiddle;
            _btnAlignBottom = btnAlignBottom;

            _vButtons = new List<RibbonMenuButton>();
            _vButtons.Add(_btnAlignTop);
            _vButtons.Add(_btnAlignMiddle);
            _vButtons.Add(_btnAlignBottom);

            // Every button shares one handler, which tells the buttons apart by sender.
            foreach (RibbonMenuButton btn in _vButtons)
            {
                btn.Click += new System.EventHandler(this.OnButtonClick);
            }
        }

        private void OnButtonClick(object sender, System.EventArgs e)
        {
            try
            {
                RibbonMenuButton btn = sender as RibbonMenuButton;

                foreach (RibbonMenuButton b in _vButtons)
                {
                    if (b == sender)
                    {
                        b.IsPressed = true;
                    }
                    else
                    {
                        b.IsPressed = false;
                    }
                }

                // If the sender is not a RibbonMenuButton, the loop above has just unpressed all
                // buttons and the stored value stays unchanged, but DataChanged is still raised
                // below.
                if (btn != null)
                {
                    CollectValues();
                }

                if (!_bUpdateByCode)
                {
                    FireEvent_DataChanged();
                }
            }
            catch (System.Exception ex)
            {
                Utility.LogHelper.ShowError(ex);
            }
        }

        private void UpdateUI()
        {
            // The old flag is saved and restored in finally, so a nested call or an exception
            // leaves it as it was.
            bool bOldUpdateByCode = _bUpdateByCode;
            _bUpdateByCode = true;
            try
            {
                foreach (RibbonMenuButton b in _vButtons)
                {
                    b.IsPressed = false;
                }

                // A value other than these three leaves every button unpressed.
                switch (_align)
                {
                    case TextVerticalAlign.Top:
                        _btnAlignTop.IsPressed = true;
                        break;
                    case TextVerticalAlign.Middle:
                        _btnAlignMiddle.IsPressed = true;
                        break;
                    case TextVerticalAlign.Bottom:
                        _btnAlignBottom.IsPressed = true;
                        break;
                }
            }
            finally
            {
                _bUpdateByCode = bOldUpdateByCode;
            }
        }

        private void CollectValues()
        {
            // Checks run top first, so Top wins if several buttons are pressed. If none is
            // pressed, the result falls through to Bottom.
            if (_btnAlignTop.IsPressed)
            {
                _align = TextVerticalAlign.Top;
            }
            else if (_btnAlignMiddle.IsPressed)
            {
                _align = TextVerticalAlign.Middle;
            }
            else
            {
                _align = TextVerticalAlign.Bottom;
            }
        }

        private void FireEvent_DataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, new System.EventArgs());
            }
        }
    }
}
