/*
 * Lets the user edit a batch image conversion options object: resize mode and sizes, file name
 * prefix and appendix, auto orientation and color inversion. The caller passes options in with
 * SetData, shows the form, and on OK reads them back with GetData; the form works on its own _data
 * object and moves values through CopyFrom, so the caller's object stays untouched in between.
 * Load pushes _data into the controls, every control event wired to OnDataChanged pulls all
 * controls back into _data, and OK validates only the fields of the chosen resize mode.
 * _changedByCode is shared by UpdateUI, KeepSameValue and OnDataChanged so that writes made by
 * code do not loop back into collection.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class FormImageConversionOptions : Form
    {
        /// <summary>
        /// Lower and upper bounds passed to UtilValidation for the two percentage boxes; the two
        /// pixel constants below serve the pixel boxes the same way.
        /// </summary>
        private const int WarnLevel_MinResizePercentageValue = 10;
        private const int WarnLevel_MaxResizePercentageValue = 500;
        private const int WarnLevel_MinResizePixelValue = 10;
        private const int WarnLevel_MaxResizePixelValue = 100000;

        /// <summary>
        /// Working copy of the options, filled by SetData and read back by GetData;
        /// SetControlStatus reads the mode from here, not from the controls.
        /// </summary>
        private BatchImageConversionOptions _data;
        /// <summary>
        /// Maps each resize radio button to the int value of its ImageResizeMode, so the selection
        /// can be set and read as an enum.
        /// </summary>
        private RadioButtonGroup _rbGroupResizeOption;
        /// <summary>
        /// True while code is writing to controls; OnDataChanged returns at once while it is set.
        /// </summary>
        private bool _changedByCode;

        public FormImageConversionOptions()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it registers radio buttons that are created
            // there.
            InitMembers();
        }

        private void InitMembers()
        {
            _data = new BatchImageConversionOptions();

            _rbGroupResizeOption = new RadioButtonGroup();
            _rbGroupResizeOption.AddButton(_rbKeepOriginalSize, (int)ImageResizeMode.KeepOriginalSize);
            _rbGroupResizeOption.AddButton(_rbResizeByPercentage, (int)ImageResizeMode.ByPercentage);
            _rbGroupResizeOption.AddButton(_rbResizeByPixel, (int)ImageResizeMode.ByPixel);
        }

        public void SetData(BatchImageConversionOptions data)
        {
            // Call this before the form is shown: UpdateUI runs only in the Load handler, so data
            // set later never reaches the controls.
            _data.CopyFrom(data);
        }

        public void GetData(BatchImageConversionOptions data)
        {
            // A null target is ignored.
            data?.CopyFrom(_data);
        }

        //--------------------------------------------------------

        private void UpdateUI()
        {
            // The earlier value is restored in finally rather than reset to false. Without the
            // flag, each assignment below would raise an event, and OnDataChanged would collect
            // half-filled controls and overwrite _data fields not yet shown.
            bool oldChangedByCode = _changedByCode;
            _changedByCode = true;

            try
            {
                ImageResizeSettings settings = _data.ResizeSettings;

                _rbGroupResizeOption.SelectButtonByID((int)settings.ResizeType);

                _txtWidthPercentage.Text = UtilConverter.ToString(settings.WidthPercentage);
                _txtHeightPercentage.Text = UtilConverter.ToString(settings.HeightPercentage);

                _txtWidthPixels.Text = UtilConverter.ToString(settings.WidthPixels);
                _txtHeightPixels.Text = UtilConverter.ToString(settings.HeightPixels);

                _cboxKeepAspectRatio.Checked = settings.KeepAspectRatio;

                _cboxNoEnlarge.Checked = settings.DoNotEnlarge;

                _txtFileNamePrefix.Text = _data.FileNamePrefix;
                _txtFileNameAppendix.Text = _data.FileNameAppendix;

                _cboxAutoOrientation.Checked = _data.AutoOrientation;
                _cboxInvertColors.Checked = _data.InvertColors;
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        private void CollecteDataFromUI()
        {
            ImageResizeSettings settings = _data.ResizeSettings;

            // The ID comes back as the int registered in InitMembers and is cast back to the enum.
            settings.ResizeType = (ImageResizeMode)_rbGroupResizeOption.GetSelectedButtonID();

            settings.WidthPercentage = UtilConverter.ToInt32(_txtWidthPercentage.Text);
            settings.HeightPercentage = UtilConverter.ToInt32(_txtHeightPercentage.Text);

            settings.WidthPixels = UtilConverter.ToInt32(_txtWidthPixels.Text);
            settings.HeightPixels = UtilConverter.ToInt32(_txtHeightPixels.Text);

            settings.KeepAspectRatio = _cboxKeepAspectRatio.Checked;

            settings.DoNotEnlarge = _cboxNoEnlarge.Checked;

            // The aspect ratio rule only links the percentages; pixel width and height stay
            // independent. For example, width 50 and height 80 with the box checked store height
            // 50.
            if (settings.KeepAspectRatio)
            {
                settings.HeightPercentage = settings.WidthPercentage;
            }

            // Leading and trailing spaces are removed before storing, so a name part typed as " x
            // " is stored as "x".
            _data.FileNamePrefix = _txtFileNamePrefix.Text.Trim();
            _data.FileNameAppendix = _txtFileNameAppendix.Text.Trim();

            _data.AutoOrientation = _cboxAutoOrientation.Checked;
            _data.InvertColors = _cboxInvertColors.Checked;
        }

        /// <summary>
        /// Depends on _data being current, so it runs after UpdateUI or CollecteDataFromUI.
        /// Percentage boxes are live only for ByPercentage and pixel boxes only for ByPixel; both
        /// checkboxes are disabled for KeepOriginalSize.
        /// </summary>
        private void SetControlStatus()
        {
            ImageResizeSettings settings = _data.ResizeSettings;

            _txtWidthPercentage.Enabled = (settings.ResizeType == ImageResizeMode.ByPercentage);
            _txtHeightPercentage.Enabled = (settings.ResizeType == ImageResizeMode.ByPercentage);

            _txtWidthPixels.Enabled = (settings.ResizeType == ImageResizeMode.ByPixel);
            _txtHeightPixels.Enabled = (settings.ResizeType == ImageResizeMode.ByPixel);

            _cboxKeepAspectRatio.Enabled = (settings.ResizeType == ImageResizeMode.ByPercentage)
                || (settings.ResizeType == ImageResizeMode.ByPixel);

            _cboxNoEnlarge.Enabled = (settings.ResizeType == ImageResizeMode.ByPercentage)
                || (settings.ResizeType == ImageResizeMode.ByPixel);
        }

        //--------------------------------------------------------

        private bool ValidateResizeByPercentage()
        {
            // Stops at the first failing field, so height is checked only after width passes; the
            // label text is passed along as the field's name.
            if (!UtilValidation.ValidateNumericInputForField(_txtWidthPercentage,
                WarnLevel_MinResizePercentageValue,
                WarnLevel_MaxResizePercentageValue,
                _lblPercentageWidth.Text))
            {
                return false;
            }

            if (!UtilValidation.ValidateNumericInputForField(_txtHeightPercentage,
                WarnLevel_MinResizePercentageValue,
                WarnLevel_MaxResizePercentageValue,
                _lblPercentageHeight.Text))
            {
                return false;
            }

            return true;
        }

        private bool ValidateResizeByPixels()
        {
            if (!UtilValidation.ValidateNumericInputForField(_txtWidthPixels,
                WarnLevel_MinResizePixelValue,
                WarnLevel_MaxResizePixelValue,
                _lblPixelWidth.Text))
            {
                return false;
            }

            if (!UtilValidation.ValidateNumericInputForField(_txtHeightPixels,
                WarnLevel_MinResizePixelValue,
                WarnLevel_MaxResizePixelValue,
                _lblPixelHeight.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the value parsed from txtA into txtB, written back through
        /// UtilConverter.ToString. The flag keeps txtB's TextChanged event from re-entering
        /// OnDataChanged.
        /// </summary>
        private void KeepSameValue(TextBox txtA, TextBox txtB)
        {
            int value = UtilConverter.ToInt32(txtA.Text);

            bool oldChangedByCode = _changedByCode;
            try
            {
                _changedByCode = true;

                txtB.Text = UtilConverter.ToString(value);
            }
            finally
            {
                _changedByCode = oldChangedByCode;
            }
        }

        //--------------------------------------------------------

        private void FormImageResizeSettings_Load(object sender, EventArgs e)
        {
            try
            {
                // UpdateUI must come first, because SetControlStatus reads the resize mode from
                // _data.
                UpdateUI();

                SetControlStatus();

                // Centers OK and Cancel in the bottom panel; the Resize handler repeats it when
                // the form size changes.
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                // Errors go to LogHelper.ShowError instead of leaving the event handler.
                LogHelper.ShowError(ex);
            }
        }

        private void FormImageResizeSettings_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_panelBottom, _btnOK, _btnCancel);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Skips events raised by code writes, which also stops KeepSameValue from triggering
            // itself.
            if (_changedByCode)
            {
                return;
            }

            try
            {
                // Every change collects all controls, not only the sender, so _data always matches
                // the whole form.
                CollecteDataFromUI();

                ImageResizeSettings settings = _data.ResizeSettings;

                if (settings.KeepAspectRatio)
                {
                    // Typing a width of 60 with the aspect ratio kept sets the height box to 60
                    // and HeightPercentage to 60.
                    if (sender == _txtWidthPercentage)
                    {
                        KeepSameValue(_txtWidthPercentage, _txtHeightPercentage);
                        settings.HeightPercentage = UtilConverter.ToInt32(_txtHeightPercentage.Text);
                    }
                    else if (sender == _txtHeightPercentage)
                    {
                        KeepSameValue(_txtHeightPercentage, _txtWidthPercentage);
                        settings.WidthPercentage = UtilConverter.ToInt32(_txtWidthPercentage.Text);
                    }
                    else if (sender == _cboxKeepAspectRatio)
                    {
                        // Checking the box copies the current width percentage into the height
                        // box.
                        KeepSameValue(_txtWidthPercentage, _txtHeightPercentage);
                        settings.HeightPercentage = UtilConverter.ToInt32(_txtHeightPercentage.Text);
                    }
                }

                SetControlStatus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Collects again so the switch below sees the mode currently selected.
                CollecteDataFromUI();

                bool isValid = false;

                // Only the active mode's boxes are validated. KeepOriginalSize always passes, and
                // a mode not listed leaves isValid false.
                switch (_data.ResizeSettings.ResizeType)
                {
                case ImageResizeMode.ByPercentage:
                    isValid = ValidateResizeByPercentage();
                    break;

                case ImageResizeMode.ByPixel:
                    isValid = ValidateResizeByPixels();
                    break;

                case ImageResizeMode.KeepOriginalSize:
                    isValid = true;
                    break;
                }

                // On a failed check the dialog stays open with DialogResult unset; Cancel closes
                // through its designer-set DialogResult without this check.
                if (isValid)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
    }
}
