/*
 * Binds a toolbar zoom combo box to a picture box. The combo lists fixed percentages plus a
 * fit-window entry; picking an item, pressing Enter or leaving the box parses the text and asks
 * the IPicBox to zoom, while ZoomUpdate events from the picture box write the current factor back
 * into the box. A factor of -1 stands for fit-window throughout, and _curFactorValue and
 * _curFactorString are kept as a matching pair. The _isChangedByProgram flag stops text set from a
 * zoom update being read back as a user choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using minoTec.Document;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Domain.Properties;

namespace minoTec.Domain
{
    internal class ZoomBoxControl
    {
        private ToolStripComboBox _cbZoomIn;
        private IPicBox _picBox;
        /// <summary>
        /// Localized fit-window label, shown in the list and compared against typed text to mean
        /// factor -1.
        /// </summary>
        private string _fullExtentString;

        private float _curFactorValue = 1.0F;
        private string _curFactorString = "100%";
        /// <summary>
        /// True while OnZoomUpdate writes the box, so the selection handler ignores that change.
        /// </summary>
        private bool _isChangedByProgram;

        public string CurFactorText
        {
            get
            {
                return _curFactorString;
            }
            // Accepts only text ValidateFactorText can parse; anything else leaves the stored pair
            // as it was.
            set
            {
                float fNewFactor = -1.0F;
                string strNewFactor = "";
                if (ValidateFactorText(value, ref strNewFactor, ref fNewFactor))
                {
                    _curFactorValue = fNewFactor;
                    _curFactorString = strNewFactor;
                }
            }
        }

        public float CurFactorValue
        {
            get
            {
                return _curFactorValue;
            }
            // Any negative value means fit-window; other values show as a truncated whole percent,
            // so 1.5 becomes "150%" and 0.125 becomes "12%".
            set
            {
                if (value < 0)
                {
                    _curFactorValue = -1.0F;
                    _curFactorString = _fullExtentString;
                }
                else
                {
                    _curFactorValue = value;
                    _curFactorString = ((int)(_curFactorValue * 100)).ToString() + "%";
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return _cbZoomIn.Enabled;
            }
            set
            {
                _cbZoomIn.Enabled = value;
            }
        }

        public ZoomBoxControl(ToolStripComboBox cbZoomIn, IPicBox picBox)
        {
            // Must be set before InitComboBox, whose last entry uses this label.
            _fullExtentString = Resources.ZoomBoxControl_FitWindow;

            _cbZoomIn = cbZoomIn;
            InitComboBox();
            SetupComboBoxEvents();

            _picBox = picBox;
            if (_picBox != null)
            {
                _picBox.ZoomUpdate += new ZoomUpdateEventHandler(OnZoomUpdate);
            }
        }

        private void InitComboBox()
        {
            // Only the texts go into the combo; a chosen item is turned back into a factor by
            // parsing its text, not from these numbers.
            ZoomInFactor[] factors = new ZoomInFactor[]
            {
                new ZoomInFactor(10.0, "1000%"),
                new ZoomInFactor(8.0, "800%"),
                new ZoomInFactor(6.0, "600%"),
                new ZoomInFactor(5.0, "500%"),
                new ZoomInFactor(4.0, "400%"),
                new ZoomInFactor(3.0, "300%"),
                new ZoomInFactor(2.0, "200%"),
                new ZoomInFactor(1.0, "100%"),
                new ZoomInFactor(0.66, "66%"),
                new ZoomInFactor(0.5, "50%"),
                new ZoomInFactor(0.33, "33%"),
                new ZoomInFactor(0.25, "25%"),
                new ZoomInFactor(0.16, "16%"),
                new ZoomInFactor(0.10, "10%"),
                new ZoomInFactor(0.08, "8%"),
                new ZoomInFactor(0.05, "5%"),
                new ZoomInFactor(-1.0, _fullExtentString)
            };
            int nCount = factors.GetLength(0);
            if (_cbZoomIn != null)
            {
                _cbZoomIn.Items.Clear();
                for (int i = 0; i < nCount; ++i)
                    _cbZoomIn.Items.Add(factors[i].strText);
            }
        }

        private void SetupComboBoxEvents()
        {
            _cbZoomIn.SelectedIndexChanged += new EventHandler(OnZoomComboBoxSelectedIndexChanged);
            _cbZoomIn.KeyDown += new KeyEventHandler(OnZoomComboBoxKeyDown);
            _cbZoomIn.LostFocus += new EventHandler(OnZoomComboBoxLostFocus);
        }

        public void SetFullExtent()
        {
            CurFactorText = _fullExtentString;
        }

        public bool ValidateFactorText(string strText, ref string strFactor, ref double fFactor)
        {
            bool bSuccess = false;
            string str = strText.Trim();
            if (str.CompareTo(_fullExtentString) == 0)
            {
                strFactor = str;
                fFactor = -1;
                bSuccess = true;
            }
            else
            {
                if (str.Length > 0 && str[str.Length - 1] == '%')
                    str = str.Remove(str.Length - 1, 1);

                try
                {
                    fFactor = Convert.ToDouble(str) / 100;
                    strFactor = ((int)(fFactor * 100)).ToString() + "%";

                    bSuccess = true;
                }
                catch
                {
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Same rules as the double overload with the factor narrowed to float; the text is rebuilt
        /// by truncation, so "12.5%" yields 0.125 and "12%".
        /// </summary>
        public bool ValidateFactorText(string strText, ref string strFactor, ref float fFactor)
        {
            bool bSuccess = false;
            string str = strText.Trim();
            if (str.CompareTo(_fullExtentString) == 0)
            {
                strFactor = str;
                fFactor = -1.0F;
                bSuccess = true;
            }
            else
            {
                if (str.Length > 0 && str[str.Length - 1] == '%')
                    str = str.Remove(str.Length - 1, 1);

                try
                {
                    fFactor = (float)(Convert.ToDouble(str) / 100);
                    strFactor = ((int)(fFactor * 100)).ToString() + "%";

                    bSuccess = true;
                }
                catch
                {
                }
            }

            return bSuccess;
        }

        public bool IsFullExtent()
        {
            return IsFullExtent(_curFactorString);
        }

        public bool IsFullExtent(string strText)
        {
            return strText.CompareTo(_fullExtentString) == 0;
        }

        public void ShowCurrentZoomText()
        {
            _cbZoomIn.Text = _curFactorString;
        }

        /// <summary>
        /// Blanks the displayed text only; the stored factor is untouched.
        /// </summary>
        public void Clear()
        {
            _cbZoomIn.Text = "";
        }

        /// <summary>
        /// The previous flag is restored at the end rather than set to false, so a nested call
        /// cannot clear it early. An empty view stores -1 with a blank string, unlike fit-window,
        /// which shows the label.
        /// </summary>
        private void OnZoomUpdate(object sender, minoTec.Interface.ZoomUpdateEventArgs e)
        {
            bool bOldChangeFlag = _isChangedByProgram;
            _isChangedByProgram = true;

            try
            {
                if (e.IsEmpty)
                {
                    _curFactorValue = -1;
                    _curFactorString = "";
                }
                else if (e.IsFullExtent)
                {
                    CurFactorValue = -1;
                }
                else
                {
                    CurFactorValue = e.ZoomFactor; ;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            // Runs even if the update threw, so the box shows the stored string.
            ShowCurrentZoomText();

            _isChangedByProgram = bOldChangeFlag;
        }

        /// <summary>
        /// Ignored while the program sets the text. An unparsable item keeps the old factor, which
        /// is then requested again; a false result from ZoomTo shows an error message.
        /// </summary>
        private void OnZoomComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChangedByProgram)
                return;

            try
            {
                CurFactorText = _cbZoomIn.Text;

                // set the canvas view factor
                if (!_picBox.ZoomTo(_curFactorValue))
                {
                    UtilMsgBox.ShowErrorMsg(Resources.ZoomBoxControl_ErrZoom);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnZoomComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape discards typing by restoring the stored text; Enter applies it. KeyData
                // includes modifiers, so Shift+Enter does neither.
                switch (e.KeyData)
                {
                    case Keys.Escape:
                        ShowCurrentZoomText();
                        break;
                    case Keys.Enter:
                        ChangeZoomText();
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        /// <summary>
        /// Leaving the box applies typed text just as Enter does.
        /// </summary>
        private void OnZoomComboBoxLostFocus(object sender, EventArgs e)
        {
            try
            {
                ChangeZoomText();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private bool IsZoomTextChanged()
        {
            // Ordinal, case-sensitive comparison of the trimmed text with the stored string.
            return !_cbZoomIn.Text.Trim().Equals(_curFactorString);
        }

        /// <summary>
        /// Acts only when the text differs from the stored string. A valid value goes to ZoomTo
        /// without updating the stored pair here; the pair changes through OnZoomUpdate or the
        /// property setters. Invalid text is replaced by the stored string.
        /// </summary>
        private void ChangeZoomText()
        {
            string strFactor = "";
            float fFactor = 1.0F;
            if (IsZoomTextChanged())
            {
                string strText = _cbZoomIn.Text.Trim();
                if (ValidateFactorText(strText, ref strFactor, ref fFactor))
                {
                    _picBox.ZoomTo(fFactor);
                }
                else
                {
                    ShowCurrentZoomText();
                }
            }
        }
    }
}
