/*
 * Edits the image and spacing settings of an image bullet in a WinForms user control. It keeps its
 * own BulletedListSettings copy and an ImageStorage that holds the bullet picture. SetData copies
 * the caller's settings in, and GetData copies the working copy back out. Spinner edits reach the
 * settings through OnDataChanged, and images loaded from a file or the clipboard replace both the
 * stored bytes and the preview; each user change raises DataChanged. The _changedByCode flag stops
 * OnDataChanged from reacting while code writes values into the spinners.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using minoTec.Utility;
using minoTec.Interface;
using System.IO;
using minoTec.ImageViewer;

namespace minoTec.Controls
{
    /// <summary>
    /// User control for editing image bullet style.
    /// </summary>
    internal class UCEditImageBullet : UserControl
    {
        #region ctor and member data

        /// <summary>
        /// Construction
        /// </summary>
        public UCEditImageBullet() {
            // InitializeComponent must run first, because InitMembers sets ranges on the spinners
            // it creates and it wires their ValueChanged events to OnDataChanged.
            InitializeComponent();
            InitMembers();
            // The field starts true, so OnDataChanged ignores any ValueChanged raised during
            // construction; clearing it here lets user edits through from now on.
            _changedByCode = false;
        }

        /// <summary>
        /// Initialize members
        /// </summary>
        private void InitMembers() {
            _data = new BulletedListSettings();
            _imgStorage = new ImageStorage();

            //Init the UI
            UtilUI.SetValueRange(_spinSpacing, 0, 1000);
            // These ranges bound what UpdateUI can show: NumericUpDown.Value throws
            // ArgumentOutOfRangeException outside Minimum..Maximum. A SizeFactor of 5, for
            // example, would fail the 10..1000 range.
            UtilUI.SetValueRange(_spinVerticalPosition, -1000, 1000);
            UtilUI.SetValueRange(_spinSizeFactor, 10, 1000);
        }

        /// <summary>
        /// One flag to help manage the events.
        /// </summary>
        private Boolean _changedByCode = true;

        /// <summary>
        /// Data stucture
        /// </summary>
        private BulletedListSettings _data = null;

        /// <summary>
        /// Image storage
        /// </summary>
        private ImageStorage _imgStorage = null;

        /// <summary>
        /// Event "DataChanged"
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Event "TransientDataChanged"
        /// </summary>
        public event EventHandler TransientDataChanged;

        /// <summary>
        /// Event "DataUnchanged"
        /// </summary>
        public event EventHandler DataUnchanged;

        #endregion

        #region Public api

        /// <summary>
        /// Set data
        /// </summary>
        /// <param name="data"></param>
        public void SetData(BulletedListSettings data) {
            // The values go into the control's own settings instance rather than holding on to the
            // caller's reference.
            _data.CopyFrom(data);

            // This dereferences data.BulletImage, so data must not be null here, unlike in
            // GetData.
            _imgStorage.SetImage(data.BulletImage.ImageData);

            // Before the window handle exists the refresh is skipped, and UCEditImageBullet_Load
            // later applies the stored _data and _imgStorage.
            if (this.IsHandleCreated) {
                UpdateUI();
                SetControlStatus();
                
                PreviewImage();
            }
        }

        /// <summary>
        /// Return the data.
        /// </summary>
        public void GetData(BulletedListSettings data) {
            if (data != null) {
                // CopyFrom overwrites the target's BulletType as well, so the caller's value is
                // saved and put back afterwards.
                BulletType oldBulletType = data.BulletType;

                data.CopyFrom(_data);
                
                data.BulletType = oldBulletType;
            }
        }

        #endregion

        #region Update Ui And Data

        /// <summary>
        /// Collect data from UI to data struct
        /// </summary>
        private void CollectDataFromUI() {
            // The spinners carry two decimal places, and their decimal values are widened to
            // double for the settings.
            _data.Spacing = (double)_spinSpacing.Value;
            _data.VerticalPosAdjustment = (double)_spinVerticalPosition.Value;
            _data.SizeFactor = (double)_spinSizeFactor.Value;
        }

        /// <summary>
        /// Set values to UI.
        /// </summary>
        private void UpdateUI() {
            // The previous flag is restored rather than forced to false, so a call from the
            // constructor (flag true) or from OnDataChanged (flag false) keeps its outer state;
            // the finally restores it even if a Value assignment throws.
            Boolean oldSetting = _changedByCode;
            _changedByCode = true;

            try {
                //Set data to UI.
                _spinSpacing.Value = (decimal)_data.Spacing;
                // Each assignment raises ValueChanged, and OnDataChanged returns early because the
                // flag is set.
                _spinVerticalPosition.Value = (decimal)_data.VerticalPosAdjustment;
                _spinSizeFactor.Value = (decimal)_data.SizeFactor;
            }
            finally {
                _changedByCode = oldSetting;
            }
        }

        /// <summary>
        /// Set control avaliable and so on.
        /// </summary>
        private void SetControlStatus() {
        }

        #endregion

        #region Image

        /// <summary>
        /// Update image from file
        /// </summary>
        private void UpdateImageFromFile() {
            byte[] data = null;
            String fileName;

            // When no bytes come back, nothing changes and no event fires.
            SystemEnv.GetInstance().FileService.ChooseOpenImage(out fileName, out data, false);
            if (data != null) {
                // Bytes that are not recognised as an image only produce an error naming the file,
                // and the settings and preview stay as they were.
                if (UtilImage.IsImageData(data)) {
                    // The settings bytes and the image storage are updated together, so GetData
                    // and the preview show the same picture.
                    _data.BulletImage.ImageData = data;

                    _imgStorage.SetImage(data);

                    PreviewImage();

                    FireEvent_DataChanged();
                }
                else {
                    LogHelper.ShowError(MessageResources.GetErrMsg_ImageFileNotSupported(fileName));
                }
            }
        }

        /// <summary>
        /// Update image from clipboard
        /// </summary>
        private void UpdateImageFromClipboard() {
            //New an image from clipboard.
            if (CopyImageFromClipboard()) {
                //Save data
                _data.BulletImage.ImageData = UtilImage.SaveImageToBytes(_imgStorage.Image);

                //Preview
                PreviewImage();

                // Before this point the bytes were re-encoded from the stored Image by
                // SaveImageToBytes, because a clipboard image arrives without file bytes; the
                // event fires only after the settings and preview are updated.
                FireEvent_DataChanged();
            }
        }

        /// <summary>
        /// Copy image from clipboard
        /// </summary>
        /// <returns>Return true means success, while return false means image not avaliable.</returns>
        private bool CopyImageFromClipboard() {
            Image image = null;

            // An empty clipboard and a null result from GetImage both lead to the same error
            // message and a false return.
            if (Clipboard.ContainsImage()) {
                image = Clipboard.GetImage();
            }

            if (image == null) {
                UtilMsgBox.ShowErrorMsg(MessageResources.NoImageOnClipboard);

                return false;
            }
            else { 
                // The cast decides which SetImage overload receives the null argument.
                _imgStorage.SetImage(image, (Stream)null);

                return true;
            }
        }

        /// <summary>
        /// Preview image
        /// </summary>
        private void PreviewImage() {
            // The preview reads from _imgStorage, not from the byte array in _data.
            _imagePreviewControl.SetImage(_imgStorage.Image, true);
            _imagePreviewControl.SetImageSize(_imgStorage.ImageSize, true);
        }

        #endregion

        #region Events

        /// <summary>
        /// Helper procedure to fire event.
        /// </summary>
        private void FireEvent_DataChanged() {
            // With no subscribers the call does nothing.
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Helper procedure to fire event.
        /// </summary>
        private void FireEvent_TransientDataChanged() {
            if (TransientDataChanged != null) {
                TransientDataChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Helper procedure to fire event.
        /// </summary>
        private void FireEvent_DataUnchanged() {
            if (DataUnchanged != null) {
                DataUnchanged(this, new EventArgs());
            }
        }

        #endregion

        #region Auto Generated Codes

        /// <summary>
        /// This applies whatever SetData stored before the handle existed; any exception is shown
        /// to the user rather than propagated.
        /// </summary>
        private void UCEditImageBullet_Load(object sender, EventArgs e) {
            try {
                UpdateUI();

                PreviewImage();

                SetControlStatus();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnLoadImage_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;

                UpdateImageFromFile();

                SetControlStatus();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
            // This reset sits after the catch, so the cursor returns to default after success and
            // after a handled error alike.
            this.Cursor = Cursors.Default;
        }

        private void _btnFromClipboard_Click(object sender, EventArgs e) {
            try {
                this.Cursor = Cursors.WaitCursor;

                UpdateImageFromClipboard();

                SetControlStatus();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
            this.Cursor = Cursors.Default;
        }

        private void OnDataChanged(object sender, EventArgs e) {
            // Changes made by UpdateUI arrive here with the flag set and are ignored, which
            // prevents recursion.
            if (_changedByCode) {
                return;
            }

            try {
                CollectDataFromUI();
                // The collected values are written back under the flag, so the ValueChanged events
                // this causes return early.
                UpdateUI();

                FireEvent_DataChanged();
            }
            catch (Exception ex) {
                LogHelper.ShowError(ex);
            }
        }

        private void OnDataUnchanged(object sender, EventArgs e) {
            //Nothing to do. Just skip
        } 
        #endregion

        #region Dispose and init ui

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Setting the field to null after Clear makes a repeated Dispose skip this block.
                if (_imgStorage != null) {
                    _imgStorage.Clear();
                    _imgStorage = null;
                }

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout: the three spinners sit on the advanced tab with their ValueChanged
        /// wired to OnDataChanged, the two buttons and the preview sit on the basic tab, and Load
        /// is wired to UCEditImageBullet_Load.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEditImageBullet));
            this._gboxPosition = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this._spinSizeFactor = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this._spinSpacing = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._spinVerticalPosition = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._btnFromClipboard = new minoTec.Utility.RibbonMenuButton();
            this._btnLoadImage = new minoTec.Utility.RibbonMenuButton();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._tabControl = new System.Windows.Forms.TabControl();
            this._tabPageBasic = new System.Windows.Forms.TabPage();
            this._imagePreviewControl = new minoTec.Controls.ImagePreviewControl();
            this._tabPageAdvanced = new System.Windows.Forms.TabPage();
            this._gboxPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinSizeFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalPosition)).BeginInit();
            this._tabControl.SuspendLayout();
            this._tabPageBasic.SuspendLayout();
            this._tabPageAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gboxPosition
            // 
            resources.ApplyResources(this._gboxPosition, "_gboxPosition");
            this._gboxPosition.Controls.Add(this.label2);
            this._gboxPosition.Controls.Add(this._spinSizeFactor);
            this._gboxPosition.Controls.Add(this.label1);
            this._gboxPosition.Controls.Add(this._spinSpacing);
            this._gboxPosition.Controls.Add(this.label5);
            this._gboxPosition.Controls.Add(this.label3);
            this._gboxPosition.Controls.Add(this._spinVerticalPosition);
            this._gboxPosition.Controls.Add(this.label6);
            this._gboxPosition.Controls.Add(this.label4);
            this._gboxPosition.Name = "_gboxPosition";
            this._gboxPosition.TabStop = false;
            this._toolTip.SetToolTip(this._gboxPosition, resources.GetString("_gboxPosition.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this._toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // _spinSizeFactor
            // 
            resources.ApplyResources(this._spinSizeFactor, "_spinSizeFactor");
            this._spinSizeFactor.DecimalPlaces = 2;
            this._spinSizeFactor.Name = "_spinSizeFactor";
            this._toolTip.SetToolTip(this._spinSizeFactor, resources.GetString("_spinSizeFactor.ToolTip"));
            this._spinSizeFactor.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this._toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // _spinSpacing
            // 
            resources.ApplyResources(this._spinSpacing, "_spinSpacing");
            this._spinSpacing.DecimalPlaces = 2;
            this._spinSpacing.Name = "_spinSpacing";
            this._toolTip.SetToolTip(this._spinSpacing, resources.GetString("_spinSpacing.ToolTip"));
            this._spinSpacing.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this._toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this._toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // _spinVerticalPosition
            // 
            resources.ApplyResources(this._spinVerticalPosition, "_spinVerticalPosition");
            this._spinVerticalPosition.DecimalPlaces = 2;
            this._spinVerticalPosition.Name = "_spinVerticalPosition";
            this._toolTip.SetToolTip(this._spinVerticalPosition, resources.GetString("_spinVerticalPosition.ToolTip"));
            this._spinVerticalPosition.ValueChanged += new System.EventHandler(this.OnDataChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this._toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this._toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // _btnFromClipboard
            // 
            resources.ApplyResources(this._btnFromClipboard, "_btnFromClipboard");
            this._btnFromClipboard.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnFromClipboard.BackColor = System.Drawing.Color.Transparent;
            this._btnFromClipboard.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnFromClipboard.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnFromClipboard.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnFromClipboard.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnFromClipboard.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnFromClipboard.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnFromClipboard.DropDownControl = null;
            this._btnFromClipboard.FadingSpeed = 35;
            this._btnFromClipboard.FlatAppearance.BorderSize = 0;
            this._btnFromClipboard.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnFromClipboard.Image = global::minoTec.Controls.Properties.Resources.paste;
            this._btnFromClipboard.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnFromClipboard.ImageOffsetX = 0;
            this._btnFromClipboard.ImageOffsetY = 3;
            this._btnFromClipboard.IsPressed = false;
            this._btnFromClipboard.KeepPress = false;
            this._btnFromClipboard.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnFromClipboard.MenuPos = new System.Drawing.Point(0, 0);
            this._btnFromClipboard.Name = "_btnFromClipboard";
            this._btnFromClipboard.Radius = 6;
            this._btnFromClipboard.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnFromClipboard.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnFromClipboard.SplitDistance = 0;
            this._btnFromClipboard.Title = "";
            this._toolTip.SetToolTip(this._btnFromClipboard, resources.GetString("_btnFromClipboard.ToolTip"));
            this._btnFromClipboard.UseVisualStyleBackColor = true;
            this._btnFromClipboard.Click += new System.EventHandler(this._btnFromClipboard_Click);
            // 
            // _btnLoadImage
            // 
            resources.ApplyResources(this._btnLoadImage, "_btnLoadImage");
            this._btnLoadImage.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.None;
            this._btnLoadImage.BackColor = System.Drawing.Color.Transparent;
            this._btnLoadImage.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this._btnLoadImage.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this._btnLoadImage.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this._btnLoadImage.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this._btnLoadImage.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this._btnLoadImage.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this._btnLoadImage.DropDownControl = null;
            this._btnLoadImage.FadingSpeed = 35;
            this._btnLoadImage.FlatAppearance.BorderSize = 0;
            this._btnLoadImage.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
            this._btnLoadImage.Image = global::minoTec.Controls.Properties.Resources.folder;
            this._btnLoadImage.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Center;
            this._btnLoadImage.ImageOffsetX = 0;
            this._btnLoadImage.ImageOffsetY = 3;
            this._btnLoadImage.IsPressed = false;
            this._btnLoadImage.KeepPress = false;
            this._btnLoadImage.MaxImageSize = new System.Drawing.Point(0, 0);
            this._btnLoadImage.MenuPos = new System.Drawing.Point(0, 0);
            this._btnLoadImage.Name = "_btnLoadImage";
            this._btnLoadImage.Radius = 6;
            this._btnLoadImage.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
            this._btnLoadImage.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.No;
            this._btnLoadImage.SplitDistance = 0;
            this._btnLoadImage.Title = "";
            this._toolTip.SetToolTip(this._btnLoadImage, resources.GetString("_btnLoadImage.ToolTip"));
            this._btnLoadImage.UseVisualStyleBackColor = true;
            this._btnLoadImage.Click += new System.EventHandler(this._btnLoadImage_Click);
            // 
            // _tabControl
            // 
            resources.ApplyResources(this._tabControl, "_tabControl");
            this._tabControl.Controls.Add(this._tabPageBasic);
            this._tabControl.Controls.Add(this._tabPageAdvanced);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._toolTip.SetToolTip(this._tabControl, resources.GetString("_tabControl.ToolTip"));
            // 
            // _tabPageBasic
            // 
            resources.ApplyResources(this._tabPageBasic, "_tabPageBasic");
            this._tabPageBasic.Controls.Add(this._btnFromClipboard);
            this._tabPageBasic.Controls.Add(this._btnLoadImage);
            this._tabPageBasic.Controls.Add(this._imagePreviewControl);
            this._tabPageBasic.Name = "_tabPageBasic";
            this._toolTip.SetToolTip(this._tabPageBasic, resources.GetString("_tabPageBasic.ToolTip"));
            this._tabPageBasic.UseVisualStyleBackColor = true;
            // 
            // _imagePreviewControl
            // 
            resources.ApplyResources(this._imagePreviewControl, "_imagePreviewControl");
            this._imagePreviewControl.BackColor = System.Drawing.Color.Transparent;
            this._imagePreviewControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._imagePreviewControl.ImageAlpha = ((byte)(255));
            this._imagePreviewControl.ImageBGColor = System.Drawing.Color.White;
            this._imagePreviewControl.ImageRotation = 0;
            this._imagePreviewControl.Name = "_imagePreviewControl";
            this._imagePreviewControl.ShowImageBorder = false;
            this._toolTip.SetToolTip(this._imagePreviewControl, resources.GetString("_imagePreviewControl.ToolTip"));
            // 
            // _tabPageAdvanced
            // 
            resources.ApplyResources(this._tabPageAdvanced, "_tabPageAdvanced");
            this._tabPageAdvanced.Controls.Add(this._gboxPosition);
            this._tabPageAdvanced.Name = "_tabPageAdvanced";
            this._toolTip.SetToolTip(this._tabPageAdvanced, resources.GetString("_tabPageAdvanced.ToolTip"));
            this._tabPageAdvanced.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tabControl);
            this.Name = "UCEditImageBullet";
            this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.UCEditImageBullet_Load);
            this._gboxPosition.ResumeLayout(false);
            this._gboxPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinSizeFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinVerticalPosition)).EndInit();
            this._tabControl.ResumeLayout(false);
            this._tabPageBasic.ResumeLayout(false);
            this._tabPageAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GroupBox _gboxPosition;
        private NumericUpDown _spinSpacing;
        private Label label5;
        private Label label3;
        private NumericUpDown _spinVerticalPosition;
        private Label label6;
        private Label label4;
        private ImagePreviewControl _imagePreviewControl;
        private ToolTip _toolTip;
        private RibbonMenuButton _btnFromClipboard;
        private RibbonMenuButton _btnLoadImage;
        private Label label2;
        private NumericUpDown _spinSizeFactor;
        private Label label1;
        private TabControl _tabControl;
        private TabPage _tabPageBasic;
        private TabPage _tabPageAdvanced;
        #endregion
    }
}
