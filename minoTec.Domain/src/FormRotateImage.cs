/*
 * Lets the user pick a rotation angle for an image with a live preview, through a spin box and an
 * angle dial kept in step. Load scales a copy of the picture box's original image to about the
 * preview's size and applies the non-rotation display settings to its pixels once. It then hands
 * the result to an ImageRotateThread, which rotates it and passes each rotated bitmap back through
 * AsyncPreviewImage. That callback copies the pixels under a lock, and the UI thread rebuilds a
 * bitmap from them for the preview control. Init must be called before Load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal class FormRotateImage : Form, IAsyncImagePreviewer2
    {
        #region Data
        /// <summary>
        /// Starts true so ValueChanged events raised while the controls are built and first filled
        /// are ignored; Load sets it to false at its end, even after a failure.
        /// </summary>
        private bool _changedByCode = true;
        private ImageDisplaySettings _data;
        private IPicBox _picBox;
        private Object _syncObject = new Object(); // used to synchronize access to the preview image data
        private PixelFormat _previewImageFormat = PixelFormat.Format32bppArgb; // preivew image format.

        /// <summary>
        /// Rotation passed to Init, compared with the current one by HasChange.
        /// </summary>
        private double _originalRotation;

        private Bitmap _bmpPreview;
        /// <summary>
        /// Pixel bytes of the latest rotated image, with its size below, written by
        /// AsyncPreviewImage and read by CreatePreviewImage, both under _syncObject.
        /// </summary>
        private byte[] _imageData;
        private int _previewImageWidth;
        private int _previewImageHeight;

        // A resized copy of original image.
        private Bitmap _bmpCopy;
        // A intermediate image for rotation, which is processed from _bmpCopy.
        private Bitmap _bmpIntermediate;

        /// <summary>
        /// Created in Load from _bmpIntermediate; it receives a new rotation request for each
        /// change of the angle.
        /// </summary>
        private ImageRotateThread _rotationThread;

        public double Rotation
        {
            get { return _data.Rotation; }
        }
        public bool HasChange
        {
            get 
            {
                // Uses UtilValue.DoubleValueIdentical instead of ==, so the result depends on that
                // helper's idea of equal doubles.
                return !UtilValue.DoubleValueIdentical(_originalRotation, _data.Rotation);
            }
        }
        #endregion

        #region Controls
        private IContainer components = null;
        private Panel _pnlBottom;
        private Button _btnCancel;
        private Button _btnOK;
        private Panel _pnlMain;
        private Panel _pnlTop;
        private AngleControl _angleControl;
        private Label label9;
        private NumericUpDown _spinRotation;
        private Label lblAngle;
        private GroupBox _gboxPreview;
        private ImagePreviewControl _imagePreviewControl;
        private Panel _pnlControls;
        private GroupBox _gboxInput;
        private CheckBox _cboxGridLine;
        #endregion

        #region Init Finalize
        /// <summary>
        /// The picture box supplies the original image and its size when the form loads.
        /// </summary>
        public FormRotateImage(IPicBox picBox)
        {
            _picBox = picBox;
            InitializeComponent();

            InitMembers();
        }
        private void InitMembers()
        {
            _data = new ImageDisplaySettings();
            _imagePreviewControl.ShowImageBorder = false;
            _imagePreviewControl.ImageBGColor = _imagePreviewControl.BackColor;
        }
        /// <summary>
        /// Copies the settings, so the caller's object is not changed while the user tries angles;
        /// the chosen angle is read back through Rotation.
        /// </summary>
        public void Init(ImageDisplaySettings data)
        {
            _data.CopyFrom(data);

            _originalRotation = _data.Rotation;
        }
        /// <summary>
        /// Saves and restores _changedByCode instead of setting it to false, so a call made while
        /// events are already ignored keeps them ignored. The rotation must lie within the spin
        /// box's range of 0 to 360, or setting its Value throws.
        /// </summary>
        private void UpdateUI()
        {
            var bOld = _changedByCode;
            _changedByCode = true;
            try
            {
                _spinRotation.Value = (decimal)_data.Rotation;
                _angleControl.Angle = _data.Rotation;
            }
            finally
            {
                _changedByCode = bOld;
            }
        }
        private void ReleaseImageCopy()
        {
            if (_bmpCopy != null)
            {
                _bmpCopy.Dispose();
                _bmpCopy = null;
            }
        }
        private void ReleasePreviewImage()
        {
            if (_bmpPreview != null)
            {
                _bmpPreview.Dispose();
                _bmpPreview = null;
            }
        }
        private void ReleaseIntermediateImage()
        {
            if (_bmpIntermediate != null)
            {
                _bmpIntermediate.Dispose();
                _bmpIntermediate = null;
            }
        }
        private void ReleaseThread()
        {
            if (_rotationThread != null)
            {
                _rotationThread.Dispose();
                _rotationThread = null;
            }
        }
        /// <summary>
        /// The thread is released first, because it reads _bmpIntermediate until it has ended.
        /// </summary>
        private void ReleaseResources()
        {
            ReleaseThread();
            ReleaseImageCopy();
            ReleaseIntermediateImage();
            ReleasePreviewImage();
        }
        /// <summary>
        /// Frees the thread and bitmaps only on explicit disposal, in the order ReleaseResources
        /// gives.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Helpers
        private void PreviewImage()
        {
            RotateImage();
        }
        /// <summary>
        /// May be reached from the rotation thread; in that case it reposts itself to the UI thread
        /// with BeginInvoke and returns at once.
        /// </summary>
        private void InternalPreviewImage()
        {
            if(this.InvokeRequired)
            {
                this.BeginInvoke(new Action(delegate
                {
                    InternalPreviewImage();
                }));
            }
            else
            {
                // Create rotated preview image on Main thread to avoid access image data in it.
                Bitmap im = CreatePreviewImage();
                // Null means no rotated data has arrived yet, and the current preview stays.
                if (im != null)
                {
                    _imagePreviewControl.SetImage(im, false);
                    _imagePreviewControl.SetImageSize(im.Size, false);
                    _imagePreviewControl.Invalidate();

                    // The old preview bitmap is disposed only after the control holds the new one,
                    // so the control never draws a disposed bitmap.
                    this.ReleasePreviewImage();
                    _bmpPreview = im;
                }
            }
        }
        /// <summary>
        /// Replaces _bmpCopy with a copy of the original image. The copy keeps the aspect ratio and
        /// is shrunk when the original exceeds 1.2 times the preview control in both width and
        /// height; otherwise it is cloned at full size.
        /// </summary>
        private void CloneOriginalImage()
        {
            ReleaseImageCopy();

            Bitmap bmp = _picBox.GetOriginalImage();
            Int32 nOrgWidth = _picBox.OriginalImageSize.Width;
            Int32 nOrgHeight = _picBox.OriginalImageSize.Height;
            Int32 w = (Int32)(_imagePreviewControl.Width * 1.2);
            Int32 h = (Int32)(_imagePreviewControl.Height * 1.2);
            if (nOrgWidth > 0 && nOrgHeight > 0 && (nOrgWidth > w) && (nOrgHeight > h) && (w > 0) && (h > 0))
            {
                Double unit = (Double)nOrgWidth / nOrgHeight;
                // Example: a 400×300 preview gives a 480×360 box; a 2000×1000 original has ratio
                // 2.0, above 480/360, so h becomes 480/2 + 0.5 truncated to 240 and the copy is
                // 480×240.
                if (unit > (Double)w / h)
                    h = (Int32)((Double)w / unit + 0.5);
                else
                    w = (Int32)((Double)h * unit + 0.5);
                _bmpCopy = UtilImage.CloneBitmap(bmp, new Size(w, h));
            }
            else
                _bmpCopy = UtilImage.CloneBitmap(bmp);
        }
        /// <summary>
        /// Applies the display settings that do not involve rotation to every pixel once, so later
        /// angle changes only need the rotation step.
        /// </summary>
        private void ProcessImageWithoutRotation()
        {
            // Pure pixel operation, no need to create a thread.
            var pixels = UtilBitmap.GetBitmapPixels(_bmpCopy);
            int width = _bmpCopy.Width;
            int height = _bmpCopy.Height;
            ProcessImageHelper.ProcessImageNoRotation(pixels, width, height, _data);

            // Built once in Load, which then hands this bitmap to the rotation thread.
            _bmpIntermediate = UtilBitmap.CreateBitmapFromPixels(width, height, pixels);
        }
        /// <summary>
        /// Sends ActualRotation from the settings, not the Rotation value shown in the controls.
        /// </summary>
        private void RotateImage()
        {
            _rotationThread.AsyncRotateImage(_data.ActualRotation);
        }
        private Bitmap CreatePreviewImage()
        {
            Bitmap imgRet = null;
            lock (_syncObject)
            {
                // Returns null until a rotated image with a positive size has been received.
                if (_imageData != null && _previewImageWidth > 0 && _previewImageHeight > 0)
                {
                    imgRet = new Bitmap(_previewImageWidth, _previewImageHeight, PixelFormat.Format32bppArgb);
                    UtilBitmap.SetBitmapPixels(imgRet, new Rectangle(0, 0, _previewImageWidth, _previewImageHeight), _imageData);
                }
            }
            return imgRet;
        }
        #endregion

        #region Events
        /// <summary>
        /// Order matters: the scaled copy and the intermediate image must exist before the thread
        /// is created from the intermediate image, and the first request shows the image at the
        /// starting angle.
        /// </summary>
        private void FormRotateImage_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });

                CloneOriginalImage();
                ProcessImageWithoutRotation();

                _rotationThread = new ImageRotateThread(_bmpIntermediate, this);
                RotateImage();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
            _changedByCode = false;
        }

        private void FormRotateImage_Resize(object sender, EventArgs e)
        {
            try
            {
                UtilUI.HCenterControls(_pnlBottom, new Control[] { _btnOK, _btnCancel });
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        /// <summary>
        /// Updates the settings from whichever control changed, copies the value into the other
        /// control, and requests a new rotated preview.
        /// </summary>
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (_changedByCode)
                return;
            try
            {
                if (sender == _angleControl)
                {
                    _data.Rotation = _angleControl.Angle;
                    _spinRotation.Value = (decimal)_data.Rotation;
                }
                else if (sender == _spinRotation)
                {
                    _data.Rotation = (Double)_spinRotation.Value;
                    _angleControl.Angle = _data.Rotation;
                }
                // Each change starts an asynchronous rotation; the preview changes only when
                // AsyncPreviewImage is called back.
                PreviewImage();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _cboxGridLine_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _imagePreviewControl.ShowGridLines = _cboxGridLine.Checked;
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }
        #endregion

        #region IAsyncImagePreviewer
        /// <summary>
        /// Receives a rotated bitmap, possibly off the UI thread. Only its pixel bytes and size are
        /// kept, so the bitmap is not used after this returns; a null bitmap is ignored.
        /// </summary>
        public void AsyncPreviewImage(Bitmap img)
        {
            try
            {
                if (img != null)
                {
                    lock (_syncObject)
                    {
                        _imageData = UtilBitmap.GetBitmapPixelsArray(img);
                        _previewImageWidth = img.Width;
                        _previewImageHeight = img.Height;
                        _previewImageFormat = img.PixelFormat;
                    }
                    // Without a window handle BeginInvoke cannot be used; the bytes stay stored
                    // and are drawn by the next call that finds a handle.
                    if (this.IsHandleCreated)
                    {
                        InternalPreviewImage();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(this, ex);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Designer layout: the spin box allows 0 to 360 with two decimals, while the dial gives
        /// whole degrees only; both feed OnDataChanged. Cancel returns Cancel and is also the
        /// form's CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRotateImage));
            this._pnlBottom = new Panel();
            this._btnCancel = new Button();
            this._btnOK = new Button();
            this.label9 = new Label();
            this._spinRotation = new NumericUpDown();
            this.lblAngle = new Label();
            this._pnlMain = new Panel();
            this._gboxPreview = new GroupBox();
            this._pnlControls = new Panel();
            this._gboxInput = new GroupBox();
            this._cboxGridLine = new CheckBox();
            this._pnlTop = new Panel();
            this._imagePreviewControl = new ImagePreviewControl();
            this._angleControl = new AngleControl();
            this._pnlBottom.SuspendLayout();
            ((ISupportInitialize)(this._spinRotation)).BeginInit();
            this._pnlMain.SuspendLayout();
            this._gboxPreview.SuspendLayout();
            this._pnlControls.SuspendLayout();
            this._gboxInput.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Controls.Add(this._btnOK);
            resources.ApplyResources(this._pnlBottom, "_pnlBottom");
            this._pnlBottom.Name = "_pnlBottom";
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // _spinRotation
            // 
            this._spinRotation.DecimalPlaces = 2;
            resources.ApplyResources(this._spinRotation, "_spinRotation");
            this._spinRotation.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this._spinRotation.Name = "_spinRotation";
            this._spinRotation.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // lblAngle
            // 
            resources.ApplyResources(this.lblAngle, "lblAngle");
            this.lblAngle.Name = "lblAngle";
            // 
            // _pnlMain
            // 
            this._pnlMain.Controls.Add(this._gboxPreview);
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Name = "_pnlMain";
            // 
            // _gboxPreview
            // 
            this._gboxPreview.Controls.Add(this._imagePreviewControl);
            resources.ApplyResources(this._gboxPreview, "_gboxPreview");
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;
            // 
            // _pnlControls
            // 
            this._pnlControls.Controls.Add(this._gboxInput);
            resources.ApplyResources(this._pnlControls, "_pnlControls");
            this._pnlControls.Name = "_pnlControls";
            // 
            // _gboxInput
            // 
            this._gboxInput.Controls.Add(this._cboxGridLine);
            this._gboxInput.Controls.Add(this._angleControl);
            this._gboxInput.Controls.Add(this._spinRotation);
            this._gboxInput.Controls.Add(this.label9);
            this._gboxInput.Controls.Add(this.lblAngle);
            resources.ApplyResources(this._gboxInput, "_gboxInput");
            this._gboxInput.Name = "_gboxInput";
            this._gboxInput.TabStop = false;
            // 
            // _cboxGridLine
            // 
            resources.ApplyResources(this._cboxGridLine, "_cboxGridLine");
            this._cboxGridLine.Name = "_cboxGridLine";
            this._cboxGridLine.UseVisualStyleBackColor = true;
            this._cboxGridLine.CheckedChanged += new EventHandler(this._cboxGridLine_CheckedChanged);
            // 
            // _pnlTop
            // 
            resources.ApplyResources(this._pnlTop, "_pnlTop");
            this._pnlTop.Name = "_pnlTop";
            // 
            // _imagePreviewControl
            // 
            this._imagePreviewControl.BackColor = SystemColors.Control;
            resources.ApplyResources(this._imagePreviewControl, "_imagePreviewControl");
            this._imagePreviewControl.GridLineColor = Color.FromArgb(200, 255, 0, 0);
            this._imagePreviewControl.GridLineSpacing = 50;
            this._imagePreviewControl.ImageAlpha = 255;
            this._imagePreviewControl.ImageBGColor = Color.White;
            this._imagePreviewControl.ImageRotation = 0D;
            this._imagePreviewControl.Name = "_imagePreviewControl";
            this._imagePreviewControl.ShowGridLines = false;
            this._imagePreviewControl.ShowImageBorder = true;
            // 
            // _angleControl
            // 
            this._angleControl.Angle = 0D;
            this._angleControl.LineColor = Color.DarkGray;
            resources.ApplyResources(this._angleControl, "_angleControl");
            this._angleControl.Name = "_angleControl";
            this._angleControl.PointerColor = Color.Red;
            this._angleControl.PointerRadius = 5F;
            this._angleControl.UseIntegerAngleOnly = true;
            this._angleControl.ValueChanged += new EventHandler(this.OnDataChanged);
            // 
            // FormRotateImage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._pnlControls);
            this.Controls.Add(this._pnlTop);
            this.Controls.Add(this._pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRotateImage";
            this.Load += new EventHandler(this.FormRotateImage_Load);
            this.Resize += new EventHandler(this.FormRotateImage_Resize);
            this._pnlBottom.ResumeLayout(false);
            ((ISupportInitialize)(this._spinRotation)).EndInit();
            this._pnlMain.ResumeLayout(false);
            this._gboxPreview.ResumeLayout(false);
            this._pnlControls.ResumeLayout(false);
            this._gboxInput.ResumeLayout(false);
            this._gboxInput.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
