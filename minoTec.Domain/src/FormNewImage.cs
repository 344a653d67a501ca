/*
 * Lets the user define a new image, either a blank canvas with a pixel size and an opaque or
 * transparent background, or an image pasted from the clipboard. Committed values live in
 * _settings, and the preview draws from _transientSettings, so a colour the user is only hovering
 * over can be shown without committing it. User edits go through CollectDataFromUI into _settings
 * and then to the preview. Code-driven writes to controls raise _changedByCode so the handlers
 * ignore them. Callers seed the form with Init and SetData, and after OK read GetData and
 * GetImageData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using minoTec.Interface;
using minoTec.Utility;
using minoTec.Controls;

namespace minoTec.Domain
{
	internal class FormNewImage : Form
	{
		private minoTec.Interface.PageSizes _systemPageSizes;
		private NewImageSettings _settings;
		/// <summary>
		/// Preview copy of _settings that differs only while the colour button reports a transient
		/// colour; CollectDataFromUI, UpdateUIAndPreview and DataUnchanged reset it from _settings.
		/// </summary>
		private NewImageSettings _transientSettings;
		private minoTec.Interface.GeneralSettings _generalSettings;

		/// <summary>
		/// Clipboard image owned by this form, disposed when replaced and in Dispose; null means
		/// GetImageData builds a blank canvas instead.
		/// </summary>
		private Image _img;
		private bool _isBlankImage;
		/// <summary>
		/// True while UpdateUI writes control values, so the ValueChanged and CheckedChanged
		/// handlers don't feed those writes back into _settings.
		/// </summary>
		private bool _changedByCode;
		private ImageSizeSelectionController _imageSizesController;

		private IContainer components;
		private Button _btnCancel;
		private Button _btnOK;
		private Button _btnGetCBImage;
		private GroupBox _gboxCanvas;
		private Label _lblHeight;
		private Label _lblWidth;
		private Label _lblHeightPx;
		private Label _lblWidthPx;
		private NumericUpDown _spinHeight;
		private NumericUpDown _spinWidth;
		private SelectColorButton _btnColorBGImage;
		private GroupBox _gbPreview;
		private ImagePreviewControl _imgPreview;
		private Panel _pnlBottom;
		private Panel _pnlPreview;
		private Panel _pnlCanvas;
		private Panel panel1;
		private Label _lblZoom;
		private UISeparator _ucSeparator;
		private RadioButton _rbCanvasColor;
		private RadioButton _rbCanvasTransparent;
		private Button _btnAdvanced;
		private RibbonMenuButton _btnImageSize;
		private ContextMenuStrip _menuImageSizes;
		private ToolTip _toolTip;

		public FormNewImage()
		{
			InitializeComponent();
			InitMembers();
		}

		private void InitMembers()
		{
			_settings = new NewImageSettings();
			// The cast truncates the screen DPI, while ResetAdvancedSettings adds 0.5 first to
			// round it.
			_settings.AdvancedSizeSettings.DPI = (int)UtilScreen.ScreenDPI;

			_transientSettings = new NewImageSettings();

			_img = null;
			_isBlankImage = true;

			_imageSizesController = new ImageSizeSelectionController(
				_btnImageSize, _menuImageSizes);
			_imageSizesController.DataChanged += _imageSizesController_DataChanged;

			// These run after InitializeComponent, so the limit of 20000 replaces the designer's
			// 10000.
			_spinWidth.Minimum = 1;
			_spinWidth.Maximum = 20000;
			_spinHeight.Minimum = 1;
			_spinHeight.Maximum = 20000;
		}

		public void Init(PageSizes systemPageSizes,
			minoTec.Interface.GeneralSettings generalSettings)
		{
			_systemPageSizes = systemPageSizes;
			_generalSettings = generalSettings;
		}

		/// <summary>
		/// Returns a new bitmap on each call. It is blank from _settings when nothing was pasted,
		/// otherwise produced by UtilImage.CloneImage from _img. In both cases it is stamped with
		/// the advanced DPI.
		/// </summary>
		public Image GetImageData()
		{
			Bitmap bmp = null;
			if (_img == null)
			{
				Color color = SimpleColor.ToDotNetColor(_settings.BackgroundColor);
				bmp = UtilImage.CreateBlankImage(_settings.ImageWidth, _settings.ImageHeight, color);
			}
			else
			{
				bmp = UtilImage.CloneImage(_img);
			}
			bmp.SetResolution(_settings.AdvancedSizeSettings.DPI, _settings.AdvancedSizeSettings.DPI);
			return bmp;
		}

		/// <summary>
		/// Only _settings changes here; the controls show it when Load runs UpdateUIAndPreview, so
		/// this belongs before the form is shown.
		/// </summary>
		public void SetData(NewImageSettings data)
		{
			_settings.CopyFrom(data);
		}

		/// <summary>
		/// data may be null when only the blank-image flag is wanted.
		/// </summary>
		public void GetData(NewImageSettings data, out bool isBlankImage)
		{
			if (data != null)
				data.CopyFrom(_settings);
			isBlankImage = _isBlankImage;
		}

		private void ReleaseCurrentImage()
		{
			if (_img != null)
				_img.Dispose();
			_img = null;
		}

		//Collect data from UI => data objects.
		private void CollectDataFromUI()
		{
			_settings.ImageWidth = (int)_spinWidth.Value;
			_settings.ImageHeight=(int)_spinHeight.Value;
			if (_rbCanvasColor.Checked)
			{
				_settings.BackgroundColor.SetColor(SimpleColor.c_alphaOpaque,
					_btnColorBGImage.CurrentColor);
			}
			else
			{
				_settings.BackgroundColor.SetColor(SimpleColor.c_alphaTransparent,
					Color.Transparent);
			}
			// Resyncing the preview copy discards any transient colour, so the preview matches
			// what was just committed.
			_transientSettings.CopyFrom(_settings);
		}

		//Data Objects => UI
		private void UpdateUI()
		{
			// The old flag is restored in finally rather than cleared, so a nested call can't drop
			// it. Without the flag, setting a spinner value would run OnSize_ValueChanged, which
			// resets the advanced size settings the user chose through the dialog or size menu.
			bool oldValue = _changedByCode;
			try
			{
				_changedByCode = true;
				_spinWidth.Value = _settings.ImageWidth;
				_spinHeight.Value = _settings.ImageHeight;

				_btnColorBGImage.CurrentColor = SimpleColor.ToDotNetColor(_settings.BackgroundColor);
				_rbCanvasColor.Checked = !_settings.IsTransparentBackground;
				_rbCanvasTransparent.Checked = _settings.IsTransparentBackground;
			}
			finally
			{
				_changedByCode = oldValue;
			}
		}

		private void UpdateUIAndPreview()
		{
			// The preview copy is refreshed first so PreviewImage draws the committed values
			// rather than a stale hover colour.
			_transientSettings.CopyFrom(_settings);
			UpdateUI();
			SetControlStatus();
			PreviewImage();
		}

		private void PreviewImage()
		{
			PreviewImage(_transientSettings);
		}

		private void PreviewImage(NewImageSettings settings)
		{
			if (settings != null)
			{
				Size size = new Size(settings.ImageWidth, settings.ImageHeight);
				_imgPreview.SetImageSize(size, true);

				_imgPreview.ImageBGColor=SimpleColor.ToDotNetColor(settings.BackgroundColor);

				// Refreshed after the size is set so the label reflects the zoom for the new image
				// size.
				ShowZoomFactor();
			}
		}

		private void ShowZoomFactor()
		{
			double zoom = _imgPreview.ZoomFactor;
			// Shown as a rounded percentage, for example a zoom of 0.456 gives 45.6 + 0.5 = 46.1,
			// displayed as 46.
			_lblZoom.Text = string.Format(minoTec.Domain.Properties.Resources.FormNewImage_ZoomFactor, 
				(int)(zoom*100.0+0.5));
		}

		/// <summary>
		/// bShowError is true for the button and false for Ctrl+V, so a paste with no image on the
		/// clipboard stays silent.
		/// </summary>
		private void CopyImageFromClipboard(bool bShowError)
		{
			Image img = null;
			if (Clipboard.ContainsImage() == true)
			{
				img = Clipboard.GetImage();
			}
			if (img== null)
			{
				if (bShowError)
					UtilMsgBox.ShowErrorMsg(minoTec.Domain.Properties.Resources.FormNewImage_NoCBImage);
			}
			else
			{
				// The previous image is disposed before the new one is stored, so each image is
				// released once. The size then comes from the pasted image, and the advanced
				// settings are reset to pixels.
				ReleaseCurrentImage();
				_imgPreview.SetImage(img, true);
				_img = img;
				_isBlankImage = false;
				_settings.ImageWidth = img.Width;
				_settings.ImageHeight = img.Height;
				ResetAdvancedSettings();

				UpdateUIAndPreview();
			}
		}

		private void SetControlStatus()
		{
			_btnColorBGImage.Enabled = !_settings.IsTransparentBackground;
		}

		/// <summary>
		/// Recomputes the pixel size from the page unit, DPI and page-unit sizes after the advanced
		/// dialog returns.
		/// </summary>
		private void SyncSizeFromAdvancedSettings()
		{
			_settings.ImageWidth = UnitConverter.DisplayUnitToIntPixel(_settings.AdvancedSizeSettings.PageUnit,
				_settings.AdvancedSizeSettings.DPI, _settings.AdvancedSizeSettings.WidthInPageUnit);
			_settings.ImageHeight = UnitConverter.DisplayUnitToIntPixel(_settings.AdvancedSizeSettings.PageUnit,
				_settings.AdvancedSizeSettings.DPI, _settings.AdvancedSizeSettings.HeightInPageUnit);
		}

		/// <summary>
		/// Describes the current pixel size as a plain pixel size with no named page at the rounded
		/// screen DPI, for example 95.6 gives 96.1 and then 96.
		/// </summary>
		private void ResetAdvancedSettings()
		{
			AdvancedImageSizeSettings data = _settings.AdvancedSizeSettings;
			data.DPI = (int)(UtilScreen.ScreenDPI + 0.5);
			data.PageSizeName = string.Empty;
			data.PageUnit = DisplayUnit.Pixel;
			data.WidthInPageUnit = _settings.ImageWidth;
			data.HeightInPageUnit = _settings.ImageHeight;
		}

		//Event handlers
		private void _btnGetCBImage_Click(object sender, EventArgs e)
		{
			try
			{
				CopyImageFromClipboard(true);
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				CollectDataFromUI();
				// The dialog closes only if collecting succeeds; on an exception the error is
				// shown and the form stays open.
				this.DialogResult = DialogResult.OK;
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void FormNewImage_Load(object sender, EventArgs e)
		{
			try
			{
				this.Icon = SystemEnv.GetInstance().ApplicationIcon;
				_ucSeparator.Title = Properties.Resources.FormNewImage_BackgroundColor;
				UpdateUIAndPreview();
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void OnSize_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
					CollectDataFromUI();
					// Typing a size by hand drops any named page size or unit that was chosen
					// earlier.
					ResetAdvancedSettings();
					PreviewImage();
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnColorBGImage_DataChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
					CollectDataFromUI();
					SetControlStatus();
					PreviewImage();
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnColorBGImage_TransientDataChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
					// The hovered colour reaches only the preview copy. _settings changes on
					// DataChanged, and DataUnchanged restores the preview.
					_transientSettings.BackgroundColor.SetColor(SimpleColor.c_alphaOpaque,
						_btnColorBGImage.TransientColor);
					PreviewImage();
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void OnCanvasColor_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
					// Both radio buttons use this handler, so a switch runs it twice, and each run
					// reads the same final state.
					CollectDataFromUI();
					SetControlStatus();
					PreviewImage();
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnColorBGImage_DataUnchanged(object sender, EventArgs e)
		{
			try
			{
				if (!_changedByCode)
				{
					_transientSettings.CopyFrom(_settings);
					PreviewImage();
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _pnlBottom_Resize(object sender, EventArgs e)
		{
			try
			{
				// Keeps OK and Cancel horizontally centred whenever the bottom panel is resized.
				UtilUI.HCenterControls(13,
					_pnlBottom, _btnOK, _btnCancel);
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _imgPreview_Resize(object sender, EventArgs e)
		{
			try
			{
				ShowZoomFactor();
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _imgPreview_ZoomChanged(object sender, EventArgs e)
		{
			try
			{
				ShowZoomFactor();
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _imgPreview_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Exact KeyData match, so only Ctrl+V with no other modifier pastes, and only
				// while the preview has focus.
				if ((e.KeyData == (Keys.V | Keys.Control)))
					CopyImageFromClipboard(false);
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnAdvance_Click(object sender, EventArgs e)
		{
			try
			{
				using (FormAdvanceImageSize dlg = new FormAdvanceImageSize())
				{
					DisplaySizes dspSizes = AppEnvironment.GetInstance().AppSettings.DisplaySizes;
					dlg.Init(_systemPageSizes, dspSizes, _generalSettings);
					dlg.SetData(_settings.AdvancedSizeSettings);

					// The advanced settings are written back only on OK; the pixel size is then
					// recomputed and the whole UI refreshed.
					if (dlg.ShowDialog() == DialogResult.OK)
					{
						dlg.GetData(_settings.AdvancedSizeSettings);
						SyncSizeFromAdvancedSettings();

						UpdateUIAndPreview();
					}
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _imageSizesController_DataChanged(object sender, EventArgs e)
		{
			try
			{
				// A fresh object, so the current advanced settings change only when
				// GetSelectedImageSize returns true.
				AdvancedImageSizeSettings advSizeSettings = new AdvancedImageSizeSettings();

				int width, height;
				if (_imageSizesController.GetSelectedImageSize(out width, out height, advSizeSettings))
				{
					_settings.ImageWidth = width;
					_settings.ImageHeight = height;
					_settings.AdvancedSizeSettings.CopyFrom(advSizeSettings);
					UpdateUIAndPreview();
				}
			}
			catch (System.Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// Also disposes any pasted image still held in _img.
				ReleaseCurrentImage();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring. The 320×240 spinner values set here are overwritten at
		/// Load from _settings.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNewImage));
			this._btnCancel = new Button();
			this._btnOK = new Button();
			this._btnGetCBImage = new Button();
			this._gboxCanvas = new GroupBox();
			this._btnImageSize = new RibbonMenuButton();
			this._menuImageSizes = new ContextMenuStrip(this.components);
			this._btnAdvanced = new Button();
			this._ucSeparator = new UISeparator();
			this._rbCanvasColor = new RadioButton();
			this._rbCanvasTransparent = new RadioButton();
			this._btnColorBGImage = new SelectColorButton();
			this._lblHeightPx = new Label();
			this._lblWidthPx = new Label();
			this._spinHeight = new NumericUpDown();
			this._spinWidth = new NumericUpDown();
			this._lblHeight = new Label();
			this._lblWidth = new Label();
			this._gbPreview = new GroupBox();
			this._imgPreview = new ImagePreviewControl();
			this._pnlBottom = new Panel();
			this._pnlPreview = new Panel();
			this._pnlCanvas = new Panel();
			this.panel1 = new Panel();
			this._lblZoom = new Label();
			this._toolTip = new ToolTip(this.components);
			this._gboxCanvas.SuspendLayout();
			((ISupportInitialize)(this._spinHeight)).BeginInit();
			((ISupportInitialize)(this._spinWidth)).BeginInit();
			this._gbPreview.SuspendLayout();
			this._pnlBottom.SuspendLayout();
			this._pnlPreview.SuspendLayout();
			this._pnlCanvas.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _btnCancel
			// 
			this._btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this._btnCancel, "_btnCancel");
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.UseVisualStyleBackColor = true;
			// 
			// _btnOK
			// 
			resources.ApplyResources(this._btnOK, "_btnOK");
			this._btnOK.Name = "_btnOK";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new EventHandler(this._btnOK_Click);
			// 
			// _btnGetCBImage
			// 
			resources.ApplyResources(this._btnGetCBImage, "_btnGetCBImage");
			this._btnGetCBImage.Name = "_btnGetCBImage";
			this._btnGetCBImage.UseVisualStyleBackColor = true;
			this._btnGetCBImage.Click += new EventHandler(this._btnGetCBImage_Click);
			// 
			// _gboxCanvas
			// 
			this._gboxCanvas.Controls.Add(this._btnImageSize);
			this._gboxCanvas.Controls.Add(this._btnAdvanced);
			this._gboxCanvas.Controls.Add(this._ucSeparator);
			this._gboxCanvas.Controls.Add(this._rbCanvasColor);
			this._gboxCanvas.Controls.Add(this._rbCanvasTransparent);
			this._gboxCanvas.Controls.Add(this._btnColorBGImage);
			this._gboxCanvas.Controls.Add(this._lblHeightPx);
			this._gboxCanvas.Controls.Add(this._lblWidthPx);
			this._gboxCanvas.Controls.Add(this._spinHeight);
			this._gboxCanvas.Controls.Add(this._spinWidth);
			this._gboxCanvas.Controls.Add(this._lblHeight);
			this._gboxCanvas.Controls.Add(this._lblWidth);
			resources.ApplyResources(this._gboxCanvas, "_gboxCanvas");
			this._gboxCanvas.Name = "_gboxCanvas";
			this._gboxCanvas.TabStop = false;
			// 
			// _btnImageSize
			// 
			this._btnImageSize.Arrow = RibbonMenuButton.EArrow.Down;
			resources.ApplyResources(this._btnImageSize, "_btnImageSize");
			this._btnImageSize.BackColor = Color.Transparent;
			this._btnImageSize.ColorBase = Color.FromArgb(186, 209, 240);
			this._btnImageSize.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this._btnImageSize.ColorOn = Color.FromArgb(255, 214, 78);
			this._btnImageSize.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this._btnImageSize.ColorPress = Color.FromArgb(255, 128, 0);
			this._btnImageSize.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this._btnImageSize.DropDownControl = this._menuImageSizes;
			this._btnImageSize.FadingSpeed = 35;
			this._btnImageSize.FlatAppearance.BorderSize = 0;
			this._btnImageSize.GroupPos = RibbonMenuButton.EGroupPos.None;
			this._btnImageSize.Image = minoTec.Domain.Properties.Resources.ImageSize;
			this._btnImageSize.ImageLocation = RibbonMenuButton.EImageLocation.Left;
			this._btnImageSize.ImageOffsetX = 4;
			this._btnImageSize.ImageOffsetY = 0;
			this._btnImageSize.IsPressed = false;
			this._btnImageSize.KeepPress = false;
			this._btnImageSize.MaxImageSize = new Point(0, 0);
			this._btnImageSize.MenuPos = new Point(0, 0);
			this._btnImageSize.Name = "_btnImageSize";
			this._btnImageSize.Radius = 6;
			this._btnImageSize.ShowBase = RibbonMenuButton.EShowbase.Yes;
			this._btnImageSize.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
			this._btnImageSize.SplitDistance = 15;
			this._btnImageSize.Title = "";
			this._toolTip.SetToolTip(this._btnImageSize, resources.GetString("_btnImageSize.ToolTip"));
			this._btnImageSize.UseVisualStyleBackColor = true;
			// 
			// _menuImageSizes
			// 
			this._menuImageSizes.Name = "_menuImageSizes";
			resources.ApplyResources(this._menuImageSizes, "_menuImageSizes");
			// 
			// _btnAdvanced
			// 
			resources.ApplyResources(this._btnAdvanced, "_btnAdvanced");
			this._btnAdvanced.Name = "_btnAdvanced";
			this._btnAdvanced.UseVisualStyleBackColor = true;
			this._btnAdvanced.Click += new EventHandler(this._btnAdvance_Click);
			// 
			// _ucSeparator
			// 
			this._ucSeparator.GapBetweenTitleAndLine = 4;
			resources.ApplyResources(this._ucSeparator, "_ucSeparator");
			this._ucSeparator.Name = "_ucSeparator";
			this._ucSeparator.Title = "";
			// 
			// _rbCanvasColor
			// 
			resources.ApplyResources(this._rbCanvasColor, "_rbCanvasColor");
			this._rbCanvasColor.Name = "_rbCanvasColor";
			this._rbCanvasColor.TabStop = true;
			this._rbCanvasColor.UseVisualStyleBackColor = true;
			this._rbCanvasColor.CheckedChanged += new EventHandler(this.OnCanvasColor_CheckedChanged);
			// 
			// _rbCanvasTransparent
			// 
			resources.ApplyResources(this._rbCanvasTransparent, "_rbCanvasTransparent");
			this._rbCanvasTransparent.Name = "_rbCanvasTransparent";
			this._rbCanvasTransparent.TabStop = true;
			this._rbCanvasTransparent.UseVisualStyleBackColor = true;
			this._rbCanvasTransparent.CheckedChanged += new EventHandler(this.OnCanvasColor_CheckedChanged);
			// 
			// _btnColorBGImage
			// 
			this._btnColorBGImage.Arrow = RibbonMenuButton.EArrow.Down;
			this._btnColorBGImage.BackColor = Color.Transparent;
			this._btnColorBGImage.ColorBarHeight = 13;
			this._btnColorBGImage.ColorBarLeft = 4;
			this._btnColorBGImage.ColorBarTop = 4;
			this._btnColorBGImage.ColorBarWidth = 15;
			this._btnColorBGImage.ColorBase = Color.FromArgb(186, 209, 240);
			this._btnColorBGImage.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this._btnColorBGImage.ColorOn = Color.FromArgb(255, 214, 78);
			this._btnColorBGImage.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this._btnColorBGImage.ColorPress = Color.FromArgb(255, 128, 0);
			this._btnColorBGImage.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this._btnColorBGImage.CurrentColor = Color.Black;
			this._btnColorBGImage.FadingSpeed = 35;
			this._btnColorBGImage.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(this._btnColorBGImage, "_btnColorBGImage");
			this._btnColorBGImage.GroupPos = RibbonMenuButton.EGroupPos.None;
			this._btnColorBGImage.HasColor = true;
			this._btnColorBGImage.HasNoColorOption = false;
			this._btnColorBGImage.ImageLocation = RibbonMenuButton.EImageLocation.Left;
			this._btnColorBGImage.ImageOffsetX = 4;
			this._btnColorBGImage.ImageOffsetY = -1;
			this._btnColorBGImage.IsPressed = false;
			this._btnColorBGImage.KeepPress = false;
			this._btnColorBGImage.MaxImageSize = new Point(0, 0);
			this._btnColorBGImage.MenuPos = new Point(0, 0);
			this._btnColorBGImage.Name = "_btnColorBGImage";
			this._btnColorBGImage.NoColorOptionCaption = "No Color";
			this._btnColorBGImage.Radius = 6;
			this._btnColorBGImage.ShowBase = RibbonMenuButton.EShowbase.Yes;
			this._btnColorBGImage.SplitButton = RibbonMenuButton.ESplitbutton.Yes;
			this._btnColorBGImage.SplitDistance = 13;
			this._btnColorBGImage.Title = "";
			this._btnColorBGImage.UseVisualStyleBackColor = true;
			this._btnColorBGImage.TransientDataChanged += new EventHandler(this._btnColorBGImage_TransientDataChanged);
			this._btnColorBGImage.DataChanged += new EventHandler(this._btnColorBGImage_DataChanged);
			this._btnColorBGImage.DataUnchanged += new EventHandler(this._btnColorBGImage_DataUnchanged);
			// 
			// _lblHeightPx
			// 
			resources.ApplyResources(this._lblHeightPx, "_lblHeightPx");
			this._lblHeightPx.Name = "_lblHeightPx";
			// 
			// _lblWidthPx
			// 
			resources.ApplyResources(this._lblWidthPx, "_lblWidthPx");
			this._lblWidthPx.Name = "_lblWidthPx";
			// 
			// _spinHeight
			// 
			resources.ApplyResources(this._spinHeight, "_spinHeight");
			this._spinHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this._spinHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this._spinHeight.Name = "_spinHeight";
			this._spinHeight.Value = new decimal(new int[] { 240, 0, 0, 0 });
			this._spinHeight.ValueChanged += new EventHandler(this.OnSize_ValueChanged);
			// 
			// _spinWidth
			// 
			resources.ApplyResources(this._spinWidth, "_spinWidth");
			this._spinWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this._spinWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this._spinWidth.Name = "_spinWidth";
			this._spinWidth.Value = new decimal(new int[] { 320, 0, 0, 0 });
			this._spinWidth.ValueChanged += new EventHandler(this.OnSize_ValueChanged);
			// 
			// _lblHeight
			// 
			resources.ApplyResources(this._lblHeight, "_lblHeight");
			this._lblHeight.Name = "_lblHeight";
			// 
			// _lblWidth
			// 
			resources.ApplyResources(this._lblWidth, "_lblWidth");
			this._lblWidth.Name = "_lblWidth";
			// 
			// _gbPreview
			// 
			this._gbPreview.Controls.Add(this._imgPreview);
			resources.ApplyResources(this._gbPreview, "_gbPreview");
			this._gbPreview.Name = "_gbPreview";
			this._gbPreview.TabStop = false;
			// 
			// _imgPreview
			// 
			this._imgPreview.BackColor = SystemColors.Control;
			resources.ApplyResources(this._imgPreview, "_imgPreview");
			this._imgPreview.GridLineColor = Color.FromArgb(200, 255, 0, 0);
			this._imgPreview.GridLineSpacing = 50;
			this._imgPreview.ImageAlpha = 255;
			this._imgPreview.ImageBGColor = Color.White;
			this._imgPreview.ImageRotation = 0D;
			this._imgPreview.Name = "_imgPreview";
			this._imgPreview.ShowGridLines = false;
			this._imgPreview.ShowImageBorder = true;
			this._imgPreview.ZoomChanged += new EventHandler(this._imgPreview_ZoomChanged);
			this._imgPreview.KeyDown += new KeyEventHandler(this._imgPreview_KeyDown);
			this._imgPreview.Resize += new EventHandler(this._imgPreview_Resize);
			// 
			// _pnlBottom
			// 
			this._pnlBottom.Controls.Add(this._btnCancel);
			this._pnlBottom.Controls.Add(this._btnOK);
			resources.ApplyResources(this._pnlBottom, "_pnlBottom");
			this._pnlBottom.Name = "_pnlBottom";
			this._pnlBottom.Resize += new EventHandler(this._pnlBottom_Resize);
			// 
			// _pnlPreview
			// 
			this._pnlPreview.Controls.Add(this._gbPreview);
			resources.ApplyResources(this._pnlPreview, "_pnlPreview");
			this._pnlPreview.Name = "_pnlPreview";
			// 
			// _pnlCanvas
			// 
			this._pnlCanvas.Controls.Add(this.panel1);
			this._pnlCanvas.Controls.Add(this._gboxCanvas);
			this._pnlCanvas.Controls.Add(this._btnGetCBImage);
			resources.ApplyResources(this._pnlCanvas, "_pnlCanvas");
			this._pnlCanvas.Name = "_pnlCanvas";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this._lblZoom);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// _lblZoom
			// 
			resources.ApplyResources(this._lblZoom, "_lblZoom");
			this._lblZoom.Name = "_lblZoom";
			// 
			// FormNewImage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.Controls.Add(this._pnlPreview);
			this.Controls.Add(this._pnlCanvas);
			this.Controls.Add(this._pnlBottom);
			this.MinimizeBox = false;
			this.Name = "FormNewImage";
			this.Load += new EventHandler(this.FormNewImage_Load);
			this._gboxCanvas.ResumeLayout(false);
			this._gboxCanvas.PerformLayout();
			((ISupportInitialize)(this._spinHeight)).EndInit();
			((ISupportInitialize)(this._spinWidth)).EndInit();
			this._gbPreview.ResumeLayout(false);
			this._pnlBottom.ResumeLayout(false);
			this._pnlPreview.ResumeLayout(false);
			this._pnlCanvas.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
