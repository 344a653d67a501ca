/*
 * Shows a dialog for editing emboss settings, with a live preview of the effect on the picture
 * box's original image. Init copies the caller's settings into a private ImageDisplaySettings,
 * creates an ImageProcessThread loaded with the original pixels, and allocates a preview bitmap at
 * the processor's output size. Init must run before the form loads, because Load uses the
 * processor for one synchronous preview and then starts its thread. After that, each control
 * change is written into the settings and queued for asynchronous processing. AskToPreviewImage
 * copies the finished pixels into the bitmap, and GetData hands the edited emboss settings back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Change image emboss effect
    /// </summary>
    public class FormImageEmbossEffect : Form, ISupportLayoutPersist, IAsyncImagePreviewer
    {
        #region Member

        private ImageDisplaySettings _data;
        /// <summary>
        /// Taken from _data.EmbossSettings in InitMembers, so writes made through it by
        /// CollectDataFromUI are part of the _data passed to the processor.
        /// </summary>
        private EmbossSettings _dataEmboss;

        private Bitmap _bmp;
        /// <summary>
        /// True while UpdateUI pushes values into the controls, so that OnDataChanged ignores the
        /// change events this raises.
        /// </summary>
        private bool _bChangedByCode;
        private IPicBox _picBox;

        private ImageProcessThread _imageProcessor;

        /// <summary>
        /// Used to re-post AskToPreviewImage onto the UI thread.
        /// </summary>
        private delegate void DelegateVoid();

        #endregion Member

        public FormImageEmbossEffect( IPicBox picBox )
        {
            this._picBox = picBox;

            InitializeComponent();

            InitMembers();
        }

        /// <summary>
        /// Init Data
        /// </summary>
        /// <param name="data"></param>
        public void Init( IImageDisplaySettings data )
        {
            // Values are copied into the form's own settings object, which the controls then edit.
            this._data.CopyFrom( data );

            // The processor must exist first, because InitImageData sizes the preview bitmap from
            // its NewImageWidth and NewImageHeight.
            InitImageProcessor();
            InitImageData();
        }

        private void InitMembers()
        { 
            _data = new ImageDisplaySettings();
            _dataEmboss = _data.EmbossSettings;
        }

        private void InitImageProcessor()
        {
            _imageProcessor = new ImageProcessThread( this );
            _imageProcessor.UpdateWithData( _data );

            Bitmap bmpImage = _picBox.GetOriginalImage();
            _imageProcessor.SetBitmapPixels( bmpImage );
        }

        private void InitImageData()
        {
            // Disposes any earlier bitmap, so calling Init again does not leave the old one
            // undisposed.
            ReleaseImage();

            _bmp = new Bitmap( _imageProcessor.NewImageWidth, _imageProcessor.NewImageHeight );
            _imagePreviewControl.SetImage( _bmp, true );
            _imagePreviewControl.SetImageSize( _bmp.Size, true );
        }

        /// <summary>
        /// Fill Data For return
        /// </summary>
        /// <param name="data"></param>
        public void GetData( EmbossSettings data )
        {
            // A null target is ignored.
            data?.CopyFrom( _dataEmboss );
        }

        #region For IImagePreviewer

        /// <summary>
        /// Retrieve the processed pixels into the preview image and refresh the preview
        /// </summary>
        public void AskToPreviewImage()
        {
            // Calls from a worker thread are queued with BeginInvoke, so the caller does not wait
            // for the UI thread.
            if( InvokeRequired )
            {
                BeginInvoke( new DelegateVoid( AskToPreviewImage ) );
                return;
            }

            // Both fields are set to null once the form closes or is disposed, so a late callback
            // does nothing.
            if( _imageProcessor == null || _bmp == null )
            {
                return;
            }

            _imageProcessor.UpdateBitmapWithProcessedPixels( _bmp );

            // Invalidate is skipped while the control has no window handle.
            if( _imagePreviewControl.IsHandleCreated )
            {
                _imagePreviewControl.Invalidate();
            }
        }
        #endregion For IImagePreviewer

        private void CollectDataFromUI()
        {
            _ucEmbossSettings.GetData( _dataEmboss );
            _dataEmboss.UseEmboss = this._chboxEmbossEffect.Checked;
        }

        private void UpdateUI()
        {
            // The previous flag value is saved and restored in finally, so nested calls and
            // exceptions thrown by SetData leave it correct.
            bool bSaveChangedByCode = _bChangedByCode;
            _bChangedByCode = true;

            try
            {
                _ucEmbossSettings.SetData( _dataEmboss );

                _chboxEmbossEffect.Checked = _dataEmboss.UseEmboss;
            }
            finally
            {
                _bChangedByCode = bSaveChangedByCode;
            }
        }

        private void SetControlStatus()
        {
            // The detailed settings can be edited only while the emboss checkbox is checked.
            _ucEmbossSettings.Enabled = _dataEmboss.UseEmboss;
        }

        private void ReleaseImage()
        {
            if( _bmp != null )
            {
                _bmp.Dispose();
                _bmp = null;
            }
        }

        private void DisposeImageProcessor()
        {
            if( _imageProcessor != null )
            {
                _imageProcessor.Dispose();
                _imageProcessor = null;
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread and is used once at load, before the processor
        /// thread starts.
        /// </summary>
        private void PreviewImage()
        {
            _imageProcessor.ProcessImage( _data );

            _imageProcessor.UpdateBitmapWithProcessedPixels( _bmp );

            _imagePreviewControl.Invalidate();
        }

        #region Event Handle

        private void FormImageEmbossEffect_Load( object sender, EventArgs e )
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                UtilUI.HCenterControls( this._pnlControls,
                    new Control[] { _btnOK, _btnCancel } );

                UpdateUI();

                PreviewImage();

                SetControlStatus();

                // The thread starts only after the first preview is drawn, and later changes go
                // through AsyncProcessImage.
                _imageProcessor.StartThread();
            }
            catch( Exception ex )
            {
                LogHelper.ShowError( ex );
            }
            // Runs after the catch as well, so the wait cursor is cleared even when loading fails.
            Cursor = Cursors.Default;
        }

        private void FormImageEmbossEffect_FormClosed( object sender, FormClosedEventArgs e )
        {
            try
            {
                // Dispose repeats this cleanup, and both helpers null their field, so the second
                // call does nothing.
                ReleaseImage();

                DisposeImageProcessor();
            }
            catch( Exception ex )
            {
                LogHelper.ShowError( ex );
            }
        }

        private void FormImageEmbossEffect_Resize( object sender, EventArgs e )
        {
            try
            {
                UtilUI.HCenterControls( this._pnlControls,
                    new Control[] { _btnOK, _btnCancel } );
            }
            catch( Exception ex )
            {
                LogHelper.ShowError( ex );
            }
        }

        private void OnDataChanged( object sender, EventArgs e )
        {
            // Ignores events raised while UpdateUI is filling the controls.
            if( _bChangedByCode )
            {
                return;
            }

            try
            {
                CollectDataFromUI();

                SetControlStatus();

                // The result is not drawn here; it reaches the preview through AskToPreviewImage.
                _imageProcessor.AsyncProcessImage( _data );
            }
            catch( Exception ex )
            {
                LogHelper.ShowError( ex );
            }
        }
        #endregion Event Handle
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }

                ReleaseImage();

                DisposeImageProcessor();
            }

            base.Dispose( disposing );
        }

        #region Windows From Designer generated code

        private IContainer components = null;

        private Panel _pnlControls;
        private Button _btnCancel;
        private Button _btnOK;
        private Panel _pnlPreview;
        private GroupBox _gboxPreview;
        private Controls.ImagePreviewControl _imagePreviewControl;
        private CheckBox _chboxEmbossEffect;
        private Controls.UCEmbossSettings _ucEmbossSettings;
        private GroupBox _gboxSettings;

        /// <summary>
        /// Both the emboss checkbox and the settings control are wired to OnDataChanged, and the
        /// Cancel button doubles as the form's CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormImageEmbossEffect ) );
            this._pnlControls = new System.Windows.Forms.Panel();
            this._gboxSettings = new System.Windows.Forms.GroupBox();
            this._ucEmbossSettings = new minoTec.Controls.UCEmbossSettings();
            this._chboxEmbossEffect = new System.Windows.Forms.CheckBox();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOK = new System.Windows.Forms.Button();
            this._pnlPreview = new System.Windows.Forms.Panel();
            this._gboxPreview = new System.Windows.Forms.GroupBox();
            this._imagePreviewControl = new minoTec.Controls.ImagePreviewControl();
            this._pnlControls.SuspendLayout();
            this._gboxSettings.SuspendLayout();
            this._pnlPreview.SuspendLayout();
            this._gboxPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlControls
            // 
            this._pnlControls.Controls.Add( this._gboxSettings );
            this._pnlControls.Controls.Add( this._chboxEmbossEffect );
            this._pnlControls.Controls.Add( this._btnCancel );
            this._pnlControls.Controls.Add( this._btnOK );
            resources.ApplyResources( this._pnlControls, "_pnlControls" );
            this._pnlControls.Name = "_pnlControls";
            // 
            // _gboxSettings
            // 
            resources.ApplyResources( this._gboxSettings, "_gboxSettings" );
            this._gboxSettings.Controls.Add( this._ucEmbossSettings );
            this._gboxSettings.Name = "_gboxSettings";
            this._gboxSettings.TabStop = false;
            // 
            // _ucEmbossSettings
            // 
            resources.ApplyResources( this._ucEmbossSettings, "_ucEmbossSettings" );
            this._ucEmbossSettings.Name = "_ucEmbossSettings";
            this._ucEmbossSettings.DataChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // _chboxEmbossEffect
            // 
            resources.ApplyResources( this._chboxEmbossEffect, "_chboxEmbossEffect" );
            this._chboxEmbossEffect.Name = "_chboxEmbossEffect";
            this._chboxEmbossEffect.UseVisualStyleBackColor = true;
            this._chboxEmbossEffect.CheckedChanged += new System.EventHandler( this.OnDataChanged );
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this._btnCancel, "_btnCancel" );
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOK
            // 
            this._btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources( this._btnOK, "_btnOK" );
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _pnlPreview
            // 
            this._pnlPreview.Controls.Add( this._gboxPreview );
            resources.ApplyResources( this._pnlPreview, "_pnlPreview" );
            this._pnlPreview.Name = "_pnlPreview";
            // 
            // _gboxPreview
            // 
            this._gboxPreview.Controls.Add( this._imagePreviewControl );
            resources.ApplyResources( this._gboxPreview, "_gboxPreview" );
            this._gboxPreview.Name = "_gboxPreview";
            this._gboxPreview.TabStop = false;
            // 
            // _imagePreviewControl
            // 
            this._imagePreviewControl.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources( this._imagePreviewControl, "_imagePreviewControl" );
            this._imagePreviewControl.ImageAlpha = 255;
            this._imagePreviewControl.ImageBGColor = System.Drawing.Color.White;
            this._imagePreviewControl.ImageRotation = 0;
            this._imagePreviewControl.Name = "_imagePreviewControl";
            this._imagePreviewControl.ShowImageBorder = true;
            // 
            // FormImageEmbossEffect
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add( this._pnlPreview );
            this.Controls.Add( this._pnlControls );
            this.Name = "FormImageEmbossEffect";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.FormImageEmbossEffect_FormClosed );
            this.Load += new System.EventHandler( this.FormImageEmbossEffect_Load );
            this.Resize += new System.EventHandler( this.FormImageEmbossEffect_Resize );
            this._pnlControls.ResumeLayout( false );
            this._pnlControls.PerformLayout();
            this._gboxSettings.ResumeLayout( false );
            this._pnlPreview.ResumeLayout( false );
            this._gboxPreview.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        #endregion Windows From Designer generated code
    }
}
