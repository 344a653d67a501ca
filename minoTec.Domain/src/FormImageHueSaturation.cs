/*
 * Lets the user adjust the hue, saturation and lightness of the picture box's original image while
 * watching a live preview. Init copies the display settings into _data, builds an
 * ImageProcessThread from the original pixels, and allocates a preview bitmap sized to the
 * processor's output. Load then syncs the controls, renders one preview synchronously and starts
 * the worker thread. Every slider, spin box or reset change writes into _dataHueSaturation,
 * mirrors the value to both controls and queues async processing. AskToPreviewImage, the
 * IAsyncImagePreviewer entry point, copies the processed pixels into _bmp on the UI thread.
 */
using minoTec.Controls;
using minoTec.Interface;
using minoTec.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace minoTec.Domain
{
    public partial class FormImageHueSaturation : Form, ISupportLayoutPersist, IAsyncImagePreviewer
    {
        /// <summary>
        /// Signature used to re-post AskToPreviewImage onto the UI thread through BeginInvoke.
        /// </summary>
        private delegate void DelegateVoid();

        private ImageDisplaySettings _data;
        /// <summary>
        /// Taken from _data in InitMembers, so writes here change the settings that _data hands to
        /// the processor.
        /// </summary>
        private HueSaturationAdjustment _dataHueSaturation;
        private Bitmap _bmp;
        /// <summary>
        /// Set while UpdateUI writes control values, so the DataChanged and ValueChanged events
        /// those writes raise return early instead of re-entering OnDataChanged.
        /// </summary>
        private bool _bChangedByCode = false;
        private IPicBox _picBox;
        private ImageProcessThread _imageProcessor;

        public FormImageHueSaturation(IPicBox picBox)
        {
            _picBox = picBox;
            InitializeComponent();
            InitMembers();
        }

        /// <summary>
        /// Must run before the form loads, because Load uses _imageProcessor and _bmp.
        /// </summary>
        public void Init(IImageDisplaySettings data)
        {
            _data.CopyFrom(data);
            InitImageProcessor();
            InitImageData();
        }

        private void InitMembers()
        {
            _data = new ImageDisplaySettings();
            _dataHueSaturation = _data.HueSaturationAdjustment;

            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderHue);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderSaturation);
            UIControlHelper.InitSliderWithHorizontalLineStyle(_sliderLightness);
        }

        private void InitImageProcessor()
        {
            _imageProcessor = new ImageProcessThread(this);
            _imageProcessor.UpdateWithData(_data);
            var bmp = _picBox.GetOriginalImage();
            _imageProcessor.SetBitmapPixels(bmp);
        }

        private void InitImageData()
        {
            ReleaseImage();

            // The bitmap takes the processor's output size, not the original image's size;
            // ReleaseImage first frees any bitmap left by an earlier Init.
            _bmp = new Bitmap(_imageProcessor.NewImageWidth, _imageProcessor.NewImageHeight);
            _imagePreviewControl.SetImage(_bmp, true);
            _imagePreviewControl.SetImageSize(_bmp.Size, true);
        }

        public void GetData(HueSaturationAdjustment data)
        {
            // A null target is ignored.
            data?.CopyFrom(_dataHueSaturation);
        }

        public void AskToPreviewImage()
        {
            // This method may be called off the UI thread; BeginInvoke queues the call without
            // blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateVoid(this.AskToPreviewImage));
            }
            else if (_imageProcessor != null && _bmp != null)
            {
                _imageProcessor.UpdateBitmapWithProcessedPixels(_bmp);

                // Skips the repaint request if the preview control has no window handle yet.
                if (_imagePreviewControl.IsHandleCreated)
                {
                    _imagePreviewControl.Invalidate();
                }
            }
        }

        private void FormImageHueSaturation_Resize(object sender, EventArgs e)
        {
            try
            {
                // The buttons and the slider panel are centred in two separate calls, so each
                // group is centred on its own.
                UtilUI.HCenterControls(_pnlControls, new Control[] { _btnOK, _btnCancel });
                UtilUI.HCenterControls(_pnlControls, new Control[] { _pnlSliders });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnResetHue_Click(object sender, EventArgs e)
        {
            try
            {
                // UpdateUI pushes the zero to both the slider and the spin box while the guard
                // flag is set, so processing is requested only once, here.
                _dataHueSaturation.Hue = 0;
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnResetSaturation_Click(object sender, EventArgs e)
        {
            try
            {
                _dataHueSaturation.Saturation = 0;
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnResetLightness_Click(object sender, EventArgs e)
        {
            try
            {
                _dataHueSaturation.Lightness = 0;
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormImageHueSaturation_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                UtilUI.HCenterControls(_pnlControls, new Control[] { _btnOK, _btnCancel });
                UtilUI.HCenterControls(_pnlControls, new Control[] { _pnlSliders });

                UpdateUI();
                // This first frame is rendered synchronously, so a preview is shown before the
                // worker thread starts.
                PreviewImage();
                _imageProcessor.StartThread();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }

            this.Cursor = Cursors.Default;
        }

        private void FormImageHueSaturation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ReleaseImage();
                DisposeImageProcessor();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_bChangedByCode)
                return;

            try
            {
                // Reads from the control family that raised the event, because the other family
                // still holds the old values. For example, dragging the hue slider to 45 copies
                // all three slider values, and UpdateUI then sets the spin boxes to match.
                bool bSlider = (sender == _sliderHue || sender == _sliderSaturation || sender == _sliderLightness);

                CollectDataFromUI(bSlider);
                UpdateUI();
                _imageProcessor.AsyncProcessImage(_data);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void UpdateUI()
        {
            // The previous flag value is saved and restored rather than cleared, so a call made
            // while the flag is already set leaves it set.
            bool bChangedByCode = _bChangedByCode;

            try
            {
                _bChangedByCode = true;

                _sliderHue.Value = _dataHueSaturation.Hue;
                _sliderSaturation.Value = _dataHueSaturation.Saturation;
                _sliderLightness.Value = _dataHueSaturation.Lightness;

                _spinHue.Value = _dataHueSaturation.Hue;
                _spinSaturation.Value = _dataHueSaturation.Saturation;
                _spinLightness.Value = _dataHueSaturation.Lightness;
            }
            finally
            {
                _bChangedByCode = bChangedByCode;
            }
        }

        private void CollectDataFromUI(bool bSlider)
        {
            if (bSlider)
            {
                _dataHueSaturation.Hue = _sliderHue.Value;
                _dataHueSaturation.Saturation = _sliderSaturation.Value;
                _dataHueSaturation.Lightness = _sliderLightness.Value;
            }
            else
            {
                // Casting a decimal to int truncates toward zero.
                _dataHueSaturation.Hue = (int)_spinHue.Value;
                _dataHueSaturation.Saturation = (int)_spinSaturation.Value;
                _dataHueSaturation.Lightness = (int)_spinLightness.Value;
            }
        }

        private void ReleaseImage()
        {
            if (_bmp != null)
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }

        private void DisposeImageProcessor()
        {
            if (_imageProcessor != null)
            {
                _imageProcessor.Dispose();
                _imageProcessor = null;
            }
        }

        private void PreviewImage()
        {
            _imageProcessor.ProcessImage(_data);
            _imageProcessor.UpdateBitmapWithProcessedPixels(_bmp);
            _imagePreviewControl.Invalidate();
        }

        /// <summary>
        /// Also frees the bitmap and the processor. Both helpers null their field, so after
        /// FormClosed has already released them, these calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                ReleaseImage();
                DisposeImageProcessor();
            }

            base.Dispose(disposing);
        }
    }
}
