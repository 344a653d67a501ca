using System;
using System.Globalization;
using System.Windows.Forms;
using minoTec.Utility.Properties;

namespace minoTec.Utility
{
    /// <summary>
    /// Util to validate user input
    /// </summary>
    public class UtilValidation
    {
        /// <summary>
        /// Validate whether a string is valid number
        /// </summary>
        public static bool IsValidNumber(string strData)
        {
            bool bIsNum = false;

            try
            {
                // Parsing uses the current culture, so decimal separators follow the user's
                // locale. Null or bad text is caught, and any exception means not a number.
                Double.Parse(strData);
                bIsNum = true;
            }
            catch
            {
            }

            return bIsNum;
        }

        /// <summary>
        /// Validate whether a string is valid positive number
        /// </summary>
        public static bool IsValidPositiveNumber(string strData)
        {
            bool bIsPositiveNum = false;

            try
            {
                // Zero, negative values, and text that is not a number all give false.
                bIsPositiveNum = Double.Parse(strData) > 0;
            }
            catch
            {
            }

            return bIsPositiveNum;
        }

        /// <summary>
        /// Validate whether a string is valid hex number
        /// </summary>
        public static bool IsValidHexNumber(string strData)
        {
            bool bIsHex = false;

            try
            {
                // Hex digits only, with no 0x prefix, and the value must fit in 32 bits, or it is
                // rejected.
                Int32.Parse(strData, NumberStyles.HexNumber);
                bIsHex = true;
            }
            catch
            {
            }

            return bIsHex;
        }

        /// <summary>
        /// Validate numeric input
        /// </summary>
        public static bool ValidateNumericInput(TextBox txtBox, string strErr)
        {
            bool bRet = false;
            if (txtBox == null)
            {
                return bRet;
            }

            if (IsValidNumber(txtBox.Text))
            {
                bRet = true;
            }
            else
            {
                // On failure the error is shown and the text is selected again so the user can fix
                // it.
                ShowErrorMessageAndBackToControl(strErr, txtBox);
            }

            return bRet;
        }

        /// <summary>
        /// Validate numeric input
        /// </summary>
        public static bool ValidateNumericInputForField(TextBox txtBox, string fieldName)
        {
            string strErr = string.Format(Resources.UtilValidation_InvalidNumber, fieldName);
            return ValidateNumericInput(txtBox, strErr);
        }

        /// <summary>
        /// Validate numeric input which is limited within a range.
        /// </summary>
        public static bool ValidateNumericInputForField(TextBox txtBox, int minValue, int maxValue, string fieldName)
        {
            string strErr = string.Format(Resources.UtilValidation_InvalidNumber, fieldName);
            if (!ValidateNumericInput(txtBox, strErr))
            {
                // Not a valid number
                return false;
            }

            // A value out of range only warns; answering yes accepts it, so true can come back for
            // a value outside [minValue, maxValue].
            double dVal = UtilConverter.ToDouble(txtBox.Text);
            if (dVal < minValue)
            {
                strErr = string.Format(Resources.UtilValidation_WarnTooSmall, fieldName, minValue);
                if (UtilMsgBox.ShowConfirmMsg2(strErr) == DialogResult.No)
                {
                    txtBox.SelectAll();
                    txtBox.Focus();
                    return false;
                }
            }
            else if (dVal > maxValue)
            {
                strErr = string.Format(Resources.UtilValidation_WarnTooLarge, fieldName, maxValue);
                if (UtilMsgBox.ShowConfirmMsg2(strErr) == DialogResult.No)
                {
                    txtBox.SelectAll();
                    txtBox.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validate whether a field is a valid number and its value is greater than another specfied number.
        /// </summary>
        public static bool ValidateNumericFieldGreaterThan(TextBox txtBox, double minValue, string fieldName)
        {
            // High priority is given to validate whether it's a valid number.
            string strErr = string.Format(Resources.UtilValidation_InvalidNumber, fieldName);
            if (!ValidateNumericInput(txtBox, strErr))
            {
                // Not a valid number
                return false;
            }

            // The bound is strict: a value equal to minValue is rejected.
            if (UtilConverter.ToDouble(txtBox.Text) <= minValue)
            {
                strErr = string.Format(Resources.UtilValidation_ErrMustGreaterThan, fieldName, minValue);
                UtilMsgBox.ShowErrorMsg(strErr);
                txtBox.SelectAll();
                txtBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validate whether a field is a valid number and its value is greater than or equal to 
        /// another specfied number.
        /// </summary>
        public static bool ValidateNumericFieldGreaterThanOrEqual(TextBox txtBox, double minValue, string fieldName)
        {
            // High priority is given to validate whether it's a valid number.
            string strErr = string.Format(Resources.UtilValidation_InvalidNumber, fieldName);
            if (!ValidateNumericInput(txtBox, strErr))
            {
                // Not a valid number
                return false;
            }

            // A value equal to minValue is accepted.
            if (UtilConverter.ToDouble(txtBox.Text) < minValue)
            {
                strErr = string.Format(Resources.UtilValidation_ErrMustGreaterThanOrEqual, fieldName, minValue);
                UtilMsgBox.ShowErrorMsg(strErr);
                txtBox.SelectAll();
                txtBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Text box cannot be empty.
        /// </summary>
        public static bool ValidateNonEmptyTextInput(TextBox txtBox, string strErr)
        {
            bool bRet = false;
            if (txtBox == null)
            {
                return bRet;
            }

            // Text made only of spaces counts as empty.
            if (string.IsNullOrEmpty(txtBox.Text.Trim()))
            {
                ShowErrorMessageAndBackToControl(strErr, txtBox);
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Text cannot be empty.
        /// Use field name provided to build the error message given if the text is empty.
        /// </summary>
        public static bool ValidateNonEmptyTextInput(string text, string fieldName)
        {
            bool bRet = false;
            if (string.IsNullOrWhiteSpace(text))
            {
                UtilMsgBox.ShowErrorMsg(string.Format(Resources.UtilValidation_ErrEmptyString, fieldName));
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Validate whether the input text is a number, and its value is greater than a specified minimum value.
        /// Use field name provided to build the error message given if the validation fails.
        /// </summary>
        public static bool ValidateNumericFieldGreaterThan(string text, double minValue, string fieldName)
        {
            // High priority is given to validate whether it's a valid number.
            if (!IsValidNumber(text))
            {
                UtilMsgBox.ShowErrorMsg(string.Format(Resources.UtilValidation_InvalidNumber, fieldName));
                return false;
            }

            // The bound is strict here as well. This overload does not move focus back, since it
            // has no control to return to.
            if (UtilConverter.ToDouble(text) <= minValue)
            {
                UtilMsgBox.ShowErrorMsg(string.Format(Resources.UtilValidation_ErrMustGreaterThan, fieldName, minValue));
                return false;
            }

            return true;
        }

        /// <summary>
        /// If a file already exists, confirm from user to overwrite it
        /// </summary>
        public static bool ConfirmFileOverwrite(TextBox txtBox)
        {
            bool bOkToOverwrite = false;
            if (txtBox == null)
            {
                return bOkToOverwrite;
            }

            // The trimmed path is checked for a file. If no file exists, the name is accepted
            // without asking.
            string txt = txtBox.Text.Trim();
            if (System.IO.File.Exists(txt))
            {
                string strMsg = string.Format(Resources.UtilValidation_ConfirmFileOverwrite, txt);
                if (UtilMsgBox.ShowConfirmMsg2(strMsg) == DialogResult.Yes)
                {
                    bOkToOverwrite = true;
                }
            }
            else
            {
                bOkToOverwrite = true;
            }

            if (!bOkToOverwrite)
            {
                // Back to edit file name
                txtBox.SelectAll();
                txtBox.Focus();
            }

            return bOkToOverwrite;
        }

        /// <summary>
        /// Show validation error message.
        /// </summary>
        public static void ShowErrorMessageAndBackToControl(string msg, TextBox txtBox)
        {
            UtilMsgBox.ShowErrorMsg(msg);
            
            // Focus text box which contains error.
            txtBox.SelectAll();
            txtBox.Focus();
        }
    }
}
