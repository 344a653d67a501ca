/*
 * Lets the user tune the brightness and contrast of a picture box's original image and watch a
 * live preview. Init copies the display settings, builds an ImageProcessThread holding the source
 * pixels, and sizes the preview bitmap from the processor's output size, so it must run before the
 * form loads. On load the first preview is rendered synchronously and the worker thread is
 * started. Later edits from sliders, spin boxes or reset buttons write into the shared adjustment
 * object and queue asynchronous processing. AskToPreviewImage copies the processed pixels into the
 * bitmap on the UI thread, and GetData hands the chosen values back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    public partial class FormImageBrightnessContrast : Form, ISupportLayoutPersist, IAsyncImagePreviewer
    {
        ImageDisplaySettings _data;
        /// <summary>
        /// Taken from _data's adjustment in InitMembers, so handlers edit the settings that are
        /// passed to the processor.
        /// </summary>
        BrightnessContrastAdjustment _dataBrightnessContrast;
        Bitmap _bmp;
        /// <summary>
        /// True while UpdateUI writes into the controls, so OnDataChanged ignores the change events
        /// those writes raise.
        /// </summary>
        bool _bChangedByCode;
        IPicBox _picBox;

        ImageProcessThread _imageProcessor;

        public FormImageBrightnessContrast(IPicBox picBox)
        {
            _picBox = picBox;
            InitializeComponent();
            InitMembers();
        }

        #region public function

        /// <summary>
        /// before using, must call Init() first
        /// </summary>
        /// <param name="data">init data</param>
        public void Init(IImageDisplaySettings data)
        {
            // Settings are copied first so the new processor starts with them, and InitImageData
            // needs the processor's output width and height, so it comes last.
            _data.CopyFrom(data);
            InitImageProcessor();
            InitImageData();
        }

        #endregion

        #region private function

        void InitMembers()
        {
            _data = new ImageDisplaySettings();
            _dataBrightnessContrast = _data.BrightnessContrastAdjustment;
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderBrightness);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderContrast);
        }

        void InitImageProcessor()
        {
            _imageProcessor = new ImageProcessThread(this);
            _imageProcessor.UpdateWithData(_data);

            Bitmap sourceBmp = _picBox.GetOriginalImage();
            _imageProcessor.SetBitmapPixels(sourceBmp);
        }

        void InitImageData()
        {
            // Disposes any earlier bitmap before allocating one of the processor's output size.
            ReleaseImage();

            _bmp = new Bitmap(_imageProcessor.NewImageWidth, _imageProcessor.NewImageHeight);
            _imagePreviewControl.SetImage(_bmp, true);
            _imagePreviewControl.SetImageSize(_bmp.Size, true);
        }

        public void GetData(BrightnessContrastAdjustment data)
        {
            // A null target is ignored.
            if (data != null)
                data.CopyFrom(_dataBrightnessContrast);
        }

        private delegate void DelegateVoid();
        public void AskToPreviewImage()
        {
            // May be called from another thread; BeginInvoke queues the call onto the UI thread
            // and returns without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateVoid(AskToPreviewImage));
                return;
            }

            // Skips the copy before Init or after FormClosed has released the bitmap and
            // processor.
            if (_imageProcessor == null || _bmp == null)
                return;

            _imageProcessor.UpdateBitmapWithProcessedPixels(_bmp);
            if (_imagePreviewControl.IsHandleCreated)
                _imagePreviewControl.Invalidate();
        }

        void UpdateUI()
        {
            // The previous flag value is restored rather than cleared, so a call made while the
            // flag is already set leaves it set.
            bool backup = _bChangedByCode;
            try
            {
                _bChangedByCode = true;
                // Each value goes to both the slider and the spin box so the two stay in step; the
                // sliders range from -100 to 100.
                _sliderBrightness.Value = _dataBrightnessContrast.Brightness;
                _sliderContrast.Value = _dataBrightnessContrast.Contrast;
                _spinBrightness.Value = _dataBrightnessContrast.Brightness;
                _spinContrast.Value = _dataBrightnessContrast.Contrast;
            }
            finally
            {
                _bChangedByCode = backup;
            }
        }

        void CollectDataFromUI(bool bSlider)
        {
            // Reads both values from whichever pair raised the event. For example, dragging the
            // brightness slider to 30 sets Brightness to 30, and UpdateUI then shows 30 in the
            // brightness spin box.
            if (bSlider)
            {
                _dataBrightnessContrast.Brightness = _sliderBrightness.Value;
                _dataBrightnessContrast.Contrast = _sliderContrast.Value;
            }
            else
            {
                // The cast drops any fractional part of the spin value.
                _dataBrightnessContrast.Brightness = (int)_spinBrightness.Value;
                _dataBrightnessContrast.Contrast = (int)_spinContrast.Value;
            }
        }

        void ReleaseImage()
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }

        void DisposeImageProcessor()
        {
            if (_imageProcessor != null)
            {
                _imageProcessor.Dispose();
                _imageProcessor = null;
            }
        }

        /// <summary>
        /// Synchronous render, used once on load before the worker thread starts.
        /// </summary>
        void PreviewImage()
        {
            _imageProcessor.ProcessImage(_data);
            _imageProcessor.UpdateBitmapWithProcessedPixels(_bmp);
            _imagePreviewControl.Invalidate();
        }

        #endregion

        #region event handler

        #region control event

        private void FormImageBrightnessContrast_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Centering is repeated in the Resize handler so the buttons and slider panel stay
                // centered.
                UtilUI.HCenterControls(_pnlControls, _btnOK, _btnCancel);

                UtilUI.HCenterControls(_pnlControls, _pnlSliders);

                UpdateUI();
                PreviewImage();
                // The thread starts only after the first synchronous preview.
                _imageProcessor.StartThread();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            // Runs after the catch too, so the cursor is restored even when loading fails.
            this.Cursor = Cursors.Default;
        }

        private void FormImageBrightnessContrast_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The bitmap is released before the processor is disposed.
                ReleaseImage();
                DisposeImageProcessor();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormImageBrightnessContrast_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlControls, _btnOK, _btnCancel);
                UtilUI.HCenterControls(_pnlControls, _pnlSliders);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnResetBrightness_Click(object sender, EventArgs e)
        {
            try
            {
                // The value is written directly; UpdateUI then syncs both controls with the flag
                // set, so no second processing request follows.
                _dataBrightnessContrast.Brightness = 0;
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnResetContrast_Click(object sender, EventArgs e)
        {
            try
            {
                _dataBrightnessContrast.Contrast = 0;
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            // Ignores events caused by UpdateUI's own writes.
            if (_bChangedByCode)
                return;

            try
            {
                // Any other sender is treated as a spin box.
                bool bSlider = (sender == _sliderBrightness ||
                    sender == _sliderContrast);
                CollectDataFromUI(bSlider);
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #endregion

        #region overridden function

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // ReleaseImage does nothing when FormClosed has already freed the bitmap.
                ReleaseImage();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
