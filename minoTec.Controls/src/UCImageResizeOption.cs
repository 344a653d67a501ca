/*
 * Lets the user choose whether an image keeps its size, is scaled by a percentage, or is set to a
 * width and height in pixels. The mode, percentage, width and height live in fields and are
 * mirrored into the radio buttons, spinner and text boxes. SetData and SetOriginalImageSize write
 * into the fields and refresh the controls; user edits go through event handlers that read the
 * controls back into the fields and refresh them. The _changedByCode flag stops the handlers from
 * reacting to changes the code itself makes. GetData returns the fields.
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls
{
    public partial class UCImageResizeOption : UserControl
    {
        #region User Setting

        /// <summary>
        /// Size used to turn a percentage into pixels and back, and to keep the width and height in
        /// proportion.
        /// </summary>
        private System.Drawing.Size _szOriginalImage;

        private ImageResizeMode _resizeMode;
        private int _resizeZoomPercentage;
        private int _resizeWidth;
        private int _resizeHeight;

        #endregion

        /// <summary>
        /// While true, the change handlers return at once, so controls written by code do not start
        /// another round of updates.
        /// </summary>
        private bool _changedByCode;
        /// <summary>
        /// Maps each radio button to its ImageResizeMode value as an integer ID, so the selected
        /// mode can be read and set as a number.
        /// </summary>
        private RadioButtonGroup _rbGroup;

        public UCImageResizeOption()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
            _resizeMode = ImageResizeMode.KeepOriginalSize;
            _szOriginalImage = new System.Drawing.Size();
            _resizeZoomPercentage = 100;
            _resizeWidth = 0;
            _resizeHeight = 0;
            _rbGroup = new RadioButtonGroup();
            _rbGroup.AddButton(_rbKeepOriginalSize, (int)ImageResizeMode.KeepOriginalSize);
            _rbGroup.AddButton(_rbPercentage, (int)ImageResizeMode.ByPercentage);
            _rbGroup.AddButton(_rbPixel, (int)ImageResizeMode.ByPixel);
        }

        public void SetData(ImageResizeMode resizeMode, int resizeZoomPercentage, int resizeWidth, int resizeHeight)
        {
            // The values are stored as given. UpdateUI later writes the percentage into a spinner
            // whose range is 1..10000.
            _resizeMode = resizeMode;
            _resizeZoomPercentage = resizeZoomPercentage;
            _resizeWidth = resizeWidth;
            _resizeHeight = resizeHeight;
            SetControlStatus();
            UpdateUI();
        }

        public void GetData(out ImageResizeMode resizeMode, out int resizeZoomPercentage, out int resizeWidth, out int resizeHeight)
        {
            resizeMode = _resizeMode;
            resizeZoomPercentage = _resizeZoomPercentage;
            resizeWidth = _resizeWidth;
            resizeHeight = _resizeHeight;
        }

        public void SetOriginalImageSize(System.Drawing.Size sz)
        {
            _szOriginalImage = sz;
            UpdateUI();
            SetControlStatus();
        }

        private void UpdateUI()
        {
            if (!IsHandleCreated) return;
            // The earlier flag value is restored in finally, so this works both from handlers that
            // already set the flag and from public calls that did not.
            bool prevChangedByCode = _changedByCode;
            _changedByCode = true;
            try
            {
                _rbGroup.SelectButtonByID((int)_resizeMode);
                _spinPercentage.Value = _resizeZoomPercentage;
                _txtWidth.Text = UtilConverter.ToString(_resizeWidth);
                _txtHeight.Text = UtilConverter.ToString(_resizeHeight);
                _lblOriginalSize.Text = string.Format(Properties.Resources.UCImageResizeOption_OriginalSize, _szOriginalImage.Width, _szOriginalImage.Height);
            }
            finally
            {
                _changedByCode = prevChangedByCode;
            }
        }

        private void CollectDataFromUI()
        {
            _resizeMode = (ImageResizeMode)_rbGroup.GetSelectedButtonID();
            switch (_resizeMode)
            {
                case ImageResizeMode.KeepOriginalSize:
                    // Keeping the original size means 100% and the original width and height,
                    // whatever the other controls show.
                    _resizeZoomPercentage = 100;
                    _resizeWidth = _szOriginalImage.Width;
                    _resizeHeight = _szOriginalImage.Height;
                    break;
                case ImageResizeMode.ByPercentage:
                    _resizeZoomPercentage = (int)_spinPercentage.Value;
                    // For example, 50% of 640x480 gives 320x240.
                    UpdateSizeWithZoomPercentage();
                    break;
                case ImageResizeMode.ByPixel:
                    _resizeWidth = UtilConverter.ToInt32(_txtWidth.Text);
                    _resizeHeight = UtilConverter.ToInt32(_txtHeight.Text);
                    // The percentage comes from the width alone, rounded; 800 px wide from 640
                    // gives 125.
                    _resizeZoomPercentage = (int)((double)_resizeWidth / _szOriginalImage.Width * 100.0 + 0.5);
                    break;
            }
        }

        private void SetControlStatus()
        {
            if (!IsHandleCreated) return;
            // Only the input that belongs to the selected mode is enabled.
            _spinPercentage.Enabled = (_resizeMode == ImageResizeMode.ByPercentage);
            _txtHeight.Enabled = (_resizeMode == ImageResizeMode.ByPixel);
            _txtWidth.Enabled = (_resizeMode == ImageResizeMode.ByPixel);
        }

        private void SetNewImageWidth(int width)
        {
            _resizeWidth = width;
            // Negative widths are stored as 0, and UpdateUI later writes the stored value back
            // into the box.
            if (_resizeWidth <= 0) _resizeWidth = 0;
            // Until an original size is known, the typed width is kept without changing the height
            // or percentage.
            if (_szOriginalImage.Width <= 0) return;
            double zoomRadio = (double)_resizeWidth / _szOriginalImage.Width;
            // The height keeps the original aspect ratio and is rounded; width 320 from 640x480
            // gives a ratio of 0.5 and a height of 240.
            _resizeHeight = (int)(zoomRadio * _szOriginalImage.Height + 0.5);
            _resizeZoomPercentage = PercentageInRange(zoomRadio);
            _spinPercentage.Value = _resizeZoomPercentage;
            // These writes happen while the flag is set, so they do not re-enter
            // OnResizeImageByPixelChanged.
            _txtHeight.Text = _resizeHeight.ToString();
        }

        /// <summary>
        /// The percentage of a typed width or height, kept within the spinner range 1..10000 (for
        /// example when the width is 0) while the typed size itself is kept.
        /// </summary>
        private int PercentageInRange(double zoomRadio)
        {
            // Unlike the rounded width and height, the percentage is truncated by the cast: a
            // ratio of 0.499 gives 49, a ratio of 0 is raised to 1, and 150 is lowered to 10000.
            return (int)System.Math.Min(System.Math.Max((decimal)(zoomRadio * 100.0), _spinPercentage.Minimum), _spinPercentage.Maximum);
        }

        private void SetNewImageHeight(int height)
        {
            _resizeHeight = height;
            if (_resizeHeight <= 0) _resizeHeight = 0;
            if (_szOriginalImage.Height <= 0) return;
            double zoomRadio = (double)_resizeHeight / _szOriginalImage.Height;
            // Same as SetNewImageWidth with the roles swapped; height 240 from 640x480 gives width
            // 320.
            _resizeWidth = (int)(zoomRadio * _szOriginalImage.Width + 0.5);
            _resizeZoomPercentage = PercentageInRange(zoomRadio);
            _spinPercentage.Value = _resizeZoomPercentage;
            _txtWidth.Text = _resizeWidth.ToString();
        }

        private void UpdateSizeWithZoomPercentage()
        {
            double zoomRadio = (double)_resizeZoomPercentage / 100.0;
            // Adding 0.5 before truncating rounds halves up for positive sizes.
            _resizeWidth = (int)(_szOriginalImage.Width * zoomRadio + 0.5);
            _resizeHeight = (int)(_szOriginalImage.Height * zoomRadio + 0.5);
        }

        private void UpdateUIResizeByPixel()
        {
            // Only the text boxes are refreshed, so the spinner the user is changing is not
            // written back to.
            _txtWidth.Text = UtilConverter.ToString(_resizeWidth);
            _txtHeight.Text = UtilConverter.ToString(_resizeHeight);
        }

        private void UCImageResizeOption_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Calls made before the handle existed did nothing, so the controls are filled
                // here.
                UpdateUI();
                SetControlStatus();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, System.EventArgs e)
        {
            if (_changedByCode) return;
            _changedByCode = true;
            try
            {
                CollectDataFromUI();
                UpdateUI();
                SetControlStatus();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            // The catch does not rethrow, so the flag is cleared even after a shown error.
            _changedByCode = false;
        }

        private void _spinPercentage_ValueChanged(object sender, System.EventArgs e)
        {
            if (_changedByCode) return;
            _changedByCode = true;
            try
            {
                // The mode is read from the radio buttons, so the spinner value is applied only
                // when the percentage mode is selected.
                CollectDataFromUI();
                UpdateUIResizeByPixel();
                SetControlStatus();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void OnResizeImageByPixelChanged(object sender, System.EventArgs e)
        {
            if (_changedByCode) return;
            _changedByCode = true;
            try
            {
                // Both text boxes share this handler; the sender decides which size drives the
                // other.
                if (sender == _txtWidth)
                {
                    int width = UtilConverter.ToInt32(_txtWidth.Text);
                    SetNewImageWidth(width);
                }
                else if(sender == _txtHeight)
                {
                    int height = UtilConverter.ToInt32(_txtHeight.Text);
                    SetNewImageHeight(height);
                }
                // The fields are written back into every control, which also normalises what was
                // typed.
                UpdateUI();
                SetControlStatus();
            }
            catch (System.Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }
    }
}
