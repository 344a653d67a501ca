/*
 * A WinForms panel that edits a FillSettings value: a radio group picks the fill type, and a group
 * box for colour, picture, gradient or current image is shown in one shared spot. It keeps two
 * copies of the data: _data holds committed values gathered by CollectData, and _dataTransient
 * holds preview values gathered by CollectTransientData. Child editors raise DataChanged,
 * TransientDataChanged and DataUnchanged into the matching handlers, which collect from the
 * controls, refresh the UI and raise the event again. The _changedByCode flag stops the events
 * raised while the UI is written back from re-entering those handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using minoTec.Utility;
using minoTec.Interface;
using minoTec.Render;


namespace minoTec.Controls
{
	public partial class UCFillSettings : SettingsControl
	{
		public UCFillSettings ()
		{
			InitializeComponent ();
			InitMembers ();
		}

		private void InitMembers ()
		{
			_data = new FillSettings ();
			_dataTransient = new FillSettings ();

			// Each button ID is a FillType value, so the selected ID can be cast straight back to
			// FillType. The colour button stands for Color.
			_rbGroupFillType     = new RadioButtonGroup ();
			_rbGroupFillType.AddButton (_rbNoFill, (int) FillType.None);
			_rbGroupFillType.AddButton (_rbColor, (int) FillType.Color);
			_rbGroupFillType.AddButton (_rbPicture, (int) FillType.Image	);
			_rbGroupFillType.AddButton (_rbGradient, (int) FillType.Gradient);
			_rbGroupFillType.AddButton (_rbCurrentImage, (int) FillType.CurrentImage);

			HookupEventForColorButton (_btnColor);
			HookupEventForAlphaButton (_btnAlphaColor);

			// The picture, current-image and gradient boxes are moved onto the colour box so they
			// overlap; for each fill type SetUIStatus lists, at most one of them is visible.
			_gbImage.Location = _gbColor.Location;
			_ucConfigPicFill.DataChanged += OnDataChanged;
			_ucConfigPicFill.TransientDataChanged += OnTransientDataChanged;
			_ucConfigPicFill.DataUnchanged += OnDataUnchanged;

			_gbCurrentImage.Location = _gbColor.Location;
			// The current-image editor is hooked only for committed changes, and
			// CollectTransientData does not read it, so during previews _dataTransient keeps the
			// current-image settings from the last sync.
			_ucConfigFillCurImage.DataChanged += OnDataChanged;

			_gbGradient.Location = _gbColor.Location;
			_ucGradient.DataChanged += OnDataChanged;
			_ucGradient.TransientDataChanged += OnTransientDataChanged;
			_ucGradient.DataUnchanged += OnDataUnchanged;
		}

		public void Init (IFileService service, IGradientCollections gradients)
		{
			_service = service;
			_ucConfigPicFill.Init (_service);

			_ucGradient.Init (gradients);
		}

		private void HookupEventForColorButton (SelectColorButton btn)
		{
			btn.DataChanged += OnDataChanged;
			btn.TransientDataChanged += OnTransientDataChanged;
			btn.DataUnchanged += OnDataUnchanged;
		}

		private void HookupEventForAlphaButton (SelectAlphaButton btn)
		{
			btn.DataChanged += OnDataChanged;
			btn.TransientDataChanged += OnTransientDataChanged;
			btn.DataUnchanged += OnDataUnchanged;
		}

		public void SetData (FillSettings data) 
		{
			_data.CopyFrom (data);
			// _dataTransient is reset to match before the editors are loaded; UpdateUI runs last
			// with _changedByCode set, so the radio CheckedChanged events it causes return early
			// in OnDataChanged.
			SynchronizeTransientData ();

			_ucConfigPicFill.SetData (_data.EmbeddedImage);
            _ucConfigFillCurImage.SetData (_data.FillWithCurrentImageSettings);

			_ucGradient.InitUI ();
			_ucGradient.SetData (_data.GradientSettings);

			UpdateUI ();
		}

		public void GetData (FillSettings data)
		{
			// Collection happens before the null check, so _data is refreshed and the transient
			// copy resynced even when data is null; null only skips the copy out.
			CollectData ();
			if (data == null) return;
			data.CopyFrom (_data);
		}

		public void GetTransientData (FillSettings data)
		{
			// Nothing is collected here; this returns whatever _dataTransient last held.
			if (data == null) return;
			data.CopyFrom (_dataTransient);
		}

		private void SetUIStatus ()
		{
			// The colour box is enabled only for Color. A fill type not listed in the
			// switch leaves every box's visibility as it was.
			_gbColor.Enabled = _data.FillType == FillType.Color;

			switch (_data.FillType)
			{
				case FillType.None:
					_gbColor.Visible = false;
					_gbImage.Visible = false;
					_gbGradient.Visible = false;
					_gbCurrentImage.Visible = false;
					break;

				case FillType.Color:
					_gbImage.Visible = false;
					_gbColor.Visible = true;
					_gbGradient.Visible = false;
					_gbCurrentImage.Visible = false;
					break;

				case FillType.Image:
					_gbColor.Visible = false;
					_gbImage.Visible = true;
					_gbGradient.Visible = false;
					_gbCurrentImage.Visible = false;
					break;

				case FillType.CurrentImage:
					_gbColor.Visible = false;
					_gbImage.Visible = false;
					_gbGradient.Visible = false;
					_gbCurrentImage.Visible = true;
					break;

				case FillType.Gradient:
					_gbColor.Visible = false;
					_gbImage.Visible = false;
					_gbGradient.Visible = true;
					_gbCurrentImage.Visible = false;
					break;
			}
		}

		private void SynchronizeTransientData () 
		{
			_dataTransient.CopyFrom (_data);
		}

		#region SettingsControl implementação
		
		/// <summary>
		/// Obtém os valores atuais dos controles e grava no objeto de dados mantido internamente.
		/// Este método é diferente de GetData() a ponto de esse retornar os dados em si.
		/// </summary>
		public override void CollectData () 
		{
			UIControlHelper.CollectColorData (_data.Color, _btnColor, _btnAlphaColor);
			// The cast works because InitMembers registered each radio button with its FillType as
			// the ID: selecting _rbGradient gives back (int) FillType.Gradient, which casts to
			// Gradient.
			_data.FillType = (FillType) _rbGroupFillType.GetSelectedButtonID ();

			_ucConfigPicFill.GetData (_data.EmbeddedImage);
            _ucConfigFillCurImage.GetData (_data.FillWithCurrentImageSettings);

			_ucGradient.GetData (_data.GradientSettings);

			// Resyncing means the next preview starts from the committed values.
			SynchronizeTransientData ();
		}

		/// <summary>
		/// Obtém os valores atuais dos controles e grava no objeto de dados transitórios mantido internamente.
		/// </summary>
		protected override void CollectTransientData () 
		{
			UIControlHelper.CollectTransientColorData (_dataTransient.Color, _btnColor, _btnAlphaColor);
			_dataTransient.FillType = (FillType) _rbGroupFillType.GetSelectedButtonID ();

			_ucConfigPicFill.GetTransientData (_dataTransient.EmbeddedImage);
            
			_ucGradient.GetTransientData (_dataTransient.GradientSettings);
		}

		/// <summary>
		/// Atualiza os controles para refletir os valores do objeto de dados mantido internamente.
		/// </summary>
		protected override void UpdateUI () 
		{
			// The old flag is restored rather than cleared, because OnDataChanged and
			// OnDataUnchanged call this while the flag is already true; clearing it would let
			// later CheckedChanged events re-enter those handlers before they finish.
			bool changedByCodeOld = _changedByCode;

			_changedByCode = true;
			try
			{
				_rbGroupFillType.SelectButtonByID ((int) _data.FillType);
				UIControlHelper.UpdateColorAndAlphaButtons (_data.Color, _btnColor, _btnAlphaColor);

				SetUIStatus ();
			}
			finally
			{
				_changedByCode = changedByCodeOld;
			}
		}

		/// <summary>
		/// Este método é um EventHandler para o evento DataChanged.
		/// </summary>
		protected override void OnDataChanged (object sender, EventArgs e) 
		{
			// While code is writing to the controls, the event is dropped, including the ones
			// UpdateUI causes inside this handler.
			if (_changedByCode)
				return;

			_changedByCode = true;
			try
			{
				// Only committed changes set _isDirty; OnDataUnchanged collects the same way but
				// leaves it alone.
				_isDirty = true;

				CollectData ();
				SynchronizeTransientData ();
				UpdateUI ();

				FireEvent_DataChanged ();

			}
			catch (Exception ex)
			{
				// The exception is shown, not rethrown, and the flag is cleared after the catch.
				LogHelper.ShowError (ex);
			}
			_changedByCode = false;
		}

		/// <summary>
		/// Este método é um EventHandler para o evento TransientDataChanged.
		/// </summary>
		protected override void OnTransientDataChanged (object sender, EventArgs e) 
		{
			if (_changedByCode)
				return;

			_changedByCode = true;
			try
			{
				// The UI is not refreshed here, and SetUIStatus reads _data, so a fill type that
				// exists only in a preview does not change which box is shown.
				CollectTransientData ();

				FireEvent_TransientDataChanged ();

			}
			catch (Exception ex)
			{
				LogHelper.ShowError (ex);
			}
			_changedByCode = false;
		}

		/// <summary>
		/// Este método é um EventHandler para o evento DataUnchanged.
		/// </summary>
		protected override void OnDataUnchanged (object sender, EventArgs e) 
		{
			if (_changedByCode)
				return;

			_changedByCode = true;
			try
			{
				// Same sequence as OnDataChanged, without marking the control dirty.
				CollectData ();
				SynchronizeTransientData ();
				UpdateUI ();

				FireEvent_DataUnchanged ();

			}
			catch (Exception ex)
			{
				LogHelper.ShowError (ex);
			}
			_changedByCode = false;
		}

		/// <summary>
		/// Obtém os dados atualmente mantidos pelo control.
		/// </summary>
		public override void GetSettingsData (IDataSettings data)
		{
			// If the fill type is not Image, the embedded image is cleared in _data itself before
			// copying. For example, after picking a picture and then switching to Color, this call
			// empties EmbeddedImage.
			if (_data.FillType != FillType.Image)
			{
				_data.EmbeddedImage.Clear ();
			}

			data.CopyFrom (_data);
		}

		public override void GetSettingsDataCopy (out IDataSettings data)
		{
			// The clone is cast with as, so data is null if Clone returns something that is not an
			// IDataSettings.
			data = _data.Clone () as IDataSettings;
		}

		public override void GetTransientData (out ShapeDataSettings data)
		{
			FillSettings temp;

			// A fresh FillSettings receives the transient values, which ShapeDataSettingsHelper
			// then turns into the shape settings.
			temp = new FillSettings ();
			GetTransientData (temp);

			data = ShapeDataSettingsHelper.CreateShapeDataSettings (temp);
		}

		#endregion

		#region Member Vars

		/// <summary>
		/// _data holds committed values and _dataTransient holds preview values; both are created
		/// once in InitMembers and only written through CopyFrom or field updates.
		/// </summary>
		private FillSettings	_data;
		private FillSettings	_dataTransient;

		/// <summary>
		/// Holds the ID mapping between the fill-type radio buttons and FillType values.
		/// </summary>
		private RadioButtonGroup	_rbGroupFillType;

		IFileService				_service;

		#endregion


		#region Dispose
		
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base class handles the rest.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Form Designer generated code
		
		/// <summary>
		/// Designer-built layout that creates the group boxes and editors and applies resources;
		/// CheckedChanged of _rbColor, _rbNoFill, _rbPicture and _rbCurrentImage is routed to
		/// OnDataChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFillSettings));
			this._rbColor = new System.Windows.Forms.RadioButton();
			this._rbNoFill = new System.Windows.Forms.RadioButton();
			this._rbPicture = new System.Windows.Forms.RadioButton();
			this._gbColor = new System.Windows.Forms.GroupBox();
			this._btnColor = new minoTec.Utility.SelectColorButton();
			this._lblFillOpacity = new System.Windows.Forms.Label();
			this.lblColor = new System.Windows.Forms.Label();
			this._btnAlphaColor = new minoTec.Utility.SelectAlphaButton();
			this._gboxFillType = new System.Windows.Forms.GroupBox();
			this._rbCurrentImage = new System.Windows.Forms.RadioButton();
			this._rbGradient = new System.Windows.Forms.RadioButton();
			this._gbImage = new System.Windows.Forms.GroupBox();
			this._ucConfigPicFill = new UCConfigPicFill();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._ucGradient = new UCGradientColor();
			this._gbGradient = new System.Windows.Forms.GroupBox();
			this._gbCurrentImage = new System.Windows.Forms.GroupBox();
			this._ucConfigFillCurImage = new UCConfigFillCurImage();
			this._gbColor.SuspendLayout();
			this._gboxFillType.SuspendLayout();
			this._gbImage.SuspendLayout();
			this._gbGradient.SuspendLayout();
			this._gbCurrentImage.SuspendLayout();
			this.SuspendLayout();
			// 
			// _rbColor
			// 
			resources.ApplyResources(this._rbColor, "_rbColor");
			this._rbColor.Name = "_rbColor";
			this._rbColor.TabStop = true;
			this._toolTip.SetToolTip(this._rbColor, resources.GetString("_rbColor.ToolTip"));
			this._rbColor.UseVisualStyleBackColor = true;
			this._rbColor.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbNoFill
			// 
			resources.ApplyResources(this._rbNoFill, "_rbNoFill");
			this._rbNoFill.Name = "_rbNoFill";
			this._rbNoFill.TabStop = true;
			this._toolTip.SetToolTip(this._rbNoFill, resources.GetString("_rbNoFill.ToolTip"));
			this._rbNoFill.UseVisualStyleBackColor = true;
			this._rbNoFill.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbPicture
			// 
			resources.ApplyResources(this._rbPicture, "_rbPicture");
			this._rbPicture.Name = "_rbPicture";
			this._rbPicture.TabStop = true;
			this._toolTip.SetToolTip(this._rbPicture, resources.GetString("_rbPicture.ToolTip"));
			this._rbPicture.UseVisualStyleBackColor = true;
			this._rbPicture.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _gbColor
			// 
			resources.ApplyResources(this._gbColor, "_gbColor");
			this._gbColor.Controls.Add(this._btnColor);
			this._gbColor.Controls.Add(this._lblFillOpacity);
			this._gbColor.Controls.Add(this.lblColor);
			this._gbColor.Controls.Add(this._btnAlphaColor);
			this._gbColor.Name = "_gbColor";
			this._gbColor.TabStop = false;
			this._toolTip.SetToolTip(this._gbColor, resources.GetString("_gbColor.ToolTip"));
			// 
			// _btnColor
			// 
			resources.ApplyResources(this._btnColor, "_btnColor");
			this._btnColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
			this._btnColor.BackColor = System.Drawing.Color.Transparent;
			this._btnColor.ColorBarHeight = 3;
			this._btnColor.ColorBarLeft = 4;
			this._btnColor.ColorBarTop = 15;
			this._btnColor.ColorBarWidth = 14;
			this._btnColor.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
			this._btnColor.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
			this._btnColor.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
			this._btnColor.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
			this._btnColor.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this._btnColor.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this._btnColor.CurrentColor = System.Drawing.Color.Black;
			this._btnColor.FadingSpeed = 35;
			this._btnColor.FlatAppearance.BorderSize = 0;
			this._btnColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
			this._btnColor.HasColor = true;
			this._btnColor.HasNoColorOption = false;
			this._btnColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
			this._btnColor.ImageOffsetX = 4;
			this._btnColor.ImageOffsetY = -2;
			this._btnColor.IsPressed = false;
			this._btnColor.KeepPress = false;
			this._btnColor.MaxImageSize = new System.Drawing.Point(0, 0);
			this._btnColor.MenuPos = new System.Drawing.Point(0, 0);
			this._btnColor.Name = "_btnColor";
			this._btnColor.NoColorOptionCaption = "No Color";
			this._btnColor.Radius = 6;
			this._btnColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
			this._btnColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
			this._btnColor.SplitDistance = 13;
			this._btnColor.Title = "";
			this._toolTip.SetToolTip(this._btnColor, resources.GetString("_btnColor.ToolTip"));
			this._btnColor.UseVisualStyleBackColor = true;
			// 
			// _lblFillOpacity
			// 
			resources.ApplyResources(this._lblFillOpacity, "_lblFillOpacity");
			this._lblFillOpacity.Name = "_lblFillOpacity";
			this._toolTip.SetToolTip(this._lblFillOpacity, resources.GetString("_lblFillOpacity.ToolTip"));
			// 
			// lblColor
			// 
			resources.ApplyResources(this.lblColor, "lblColor");
			this.lblColor.Name = "lblColor";
			this._toolTip.SetToolTip(this.lblColor, resources.GetString("lblColor.ToolTip"));
			// 
			// _btnAlphaColor
			// 
			resources.ApplyResources(this._btnAlphaColor, "_btnAlphaColor");
			this._btnAlphaColor.AlphaValue = 255;
			this._btnAlphaColor.Arrow = minoTec.Utility.RibbonMenuButton.EArrow.Down;
			this._btnAlphaColor.BackColor = System.Drawing.Color.Transparent;
			this._btnAlphaColor.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
			this._btnAlphaColor.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
			this._btnAlphaColor.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
			this._btnAlphaColor.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
			this._btnAlphaColor.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this._btnAlphaColor.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this._btnAlphaColor.FadingSpeed = 35;
			this._btnAlphaColor.FlatAppearance.BorderSize = 0;
			this._btnAlphaColor.GroupPos = minoTec.Utility.RibbonMenuButton.EGroupPos.None;
			this._btnAlphaColor.Image = global::minoTec.Controls.Properties.Resources.table_cell;
			this._btnAlphaColor.ImageLocation = minoTec.Utility.RibbonMenuButton.EImageLocation.Top;
			this._btnAlphaColor.ImageOffsetX = 3;
			this._btnAlphaColor.ImageOffsetY = 0;
			this._btnAlphaColor.IsPressed = false;
			this._btnAlphaColor.KeepPress = false;
			this._btnAlphaColor.MaxImageSize = new System.Drawing.Point(0, 0);
			this._btnAlphaColor.MenuPos = new System.Drawing.Point(0, 0);
			this._btnAlphaColor.Name = "_btnAlphaColor";
			this._btnAlphaColor.Radius = 6;
			this._btnAlphaColor.ShowBase = minoTec.Utility.RibbonMenuButton.EShowbase.Yes;
			this._btnAlphaColor.SplitButton = minoTec.Utility.RibbonMenuButton.ESplitbutton.Yes;
			this._btnAlphaColor.SplitDistance = 13;
			this._btnAlphaColor.Title = "";
			this._toolTip.SetToolTip(this._btnAlphaColor, resources.GetString("_btnAlphaColor.ToolTip"));
			this._btnAlphaColor.UseVisualStyleBackColor = true;
			// 
			// _gboxFillType
			// 
			resources.ApplyResources(this._gboxFillType, "_gboxFillType");
			this._gboxFillType.Controls.Add(this._rbCurrentImage);
			this._gboxFillType.Controls.Add(this._rbGradient);
			this._gboxFillType.Controls.Add(this._rbNoFill);
			this._gboxFillType.Controls.Add(this._rbColor);
			this._gboxFillType.Controls.Add(this._rbPicture);
			this._gboxFillType.Name = "_gboxFillType";
			this._gboxFillType.TabStop = false;
			this._toolTip.SetToolTip(this._gboxFillType, resources.GetString("_gboxFillType.ToolTip"));
			// 
			// _rbCurrentImage
			// 
			resources.ApplyResources(this._rbCurrentImage, "_rbCurrentImage");
			this._rbCurrentImage.Name = "_rbCurrentImage";
			this._rbCurrentImage.TabStop = true;
			this._toolTip.SetToolTip(this._rbCurrentImage, resources.GetString("_rbCurrentImage.ToolTip"));
			this._rbCurrentImage.UseVisualStyleBackColor = true;
			this._rbCurrentImage.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbGradient
			// 
			resources.ApplyResources(this._rbGradient, "_rbGradient");
			this._rbGradient.Name = "_rbGradient";
			this._rbGradient.TabStop = true;
			this._toolTip.SetToolTip(this._rbGradient, resources.GetString("_rbGradient.ToolTip"));
			this._rbGradient.UseVisualStyleBackColor = true;
			// 
			// _gbImage
			// 
			resources.ApplyResources(this._gbImage, "_gbImage");
			this._gbImage.Controls.Add(this._ucConfigPicFill);
			this._gbImage.Name = "_gbImage";
			this._gbImage.TabStop = false;
			this._toolTip.SetToolTip(this._gbImage, resources.GetString("_gbImage.ToolTip"));
			// 
			// _ucConfigPicFill
			// 
			resources.ApplyResources(this._ucConfigPicFill, "_ucConfigPicFill");
			this._ucConfigPicFill.Name = "_ucConfigPicFill";
			this._toolTip.SetToolTip(this._ucConfigPicFill, resources.GetString("_ucConfigPicFill.ToolTip"));
			// 
			// _ucGradient
			// 
			resources.ApplyResources(this._ucGradient, "_ucGradient");
			this._ucGradient.AllowChooseGradients = true;
			this._ucGradient.Name = "_ucGradient";
			this._toolTip.SetToolTip(this._ucGradient, resources.GetString("_ucGradient.ToolTip"));
			// 
			// _gbGradient
			// 
			resources.ApplyResources(this._gbGradient, "_gbGradient");
			this._gbGradient.Controls.Add(this._ucGradient);
			this._gbGradient.Name = "_gbGradient";
			this._gbGradient.TabStop = false;
			this._toolTip.SetToolTip(this._gbGradient, resources.GetString("_gbGradient.ToolTip"));
			// 
			// _gbCurrentImage
			// 
			resources.ApplyResources(this._gbCurrentImage, "_gbCurrentImage");
			this._gbCurrentImage.Controls.Add(this._ucConfigFillCurImage);
			this._gbCurrentImage.Name = "_gbCurrentImage";
			this._gbCurrentImage.TabStop = false;
			this._toolTip.SetToolTip(this._gbCurrentImage, resources.GetString("_gbCurrentImage.ToolTip"));
			// 
			// _ucConfigFillCurImage
			// 
			resources.ApplyResources(this._ucConfigFillCurImage, "_ucConfigFillCurImage");
			this._ucConfigFillCurImage.Name = "_ucConfigFillCurImage";
			this._toolTip.SetToolTip(this._ucConfigFillCurImage, resources.GetString("_ucConfigFillCurImage.ToolTip"));
			// 
			// UCFillSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbCurrentImage);
			this.Controls.Add(this._gbGradient);
			this.Controls.Add(this._gbImage);
			this.Controls.Add(this._gbColor);
			this.Controls.Add(this._gboxFillType);
			this.Name = "UCFillSettings";
			this._toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this._gbColor.ResumeLayout(false);
			this._gboxFillType.ResumeLayout(false);
			this._gboxFillType.PerformLayout();
			this._gbImage.ResumeLayout(false);
			this._gbGradient.ResumeLayout(false);
			this._gbCurrentImage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		// Referências para controles criados usando IDE.
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Designer-created controls; InitMembers registers the five radio buttons in
		/// _rbGroupFillType and subscribes to the editors' events.
		/// </summary>
		private System.Windows.Forms.RadioButton _rbColor;
		private System.Windows.Forms.RadioButton _rbNoFill;
		private System.Windows.Forms.RadioButton _rbPicture;
		private System.Windows.Forms.GroupBox _gbColor;
		private System.Windows.Forms.Label _lblFillOpacity;
		private System.Windows.Forms.Label lblColor;
		private SelectAlphaButton _btnAlphaColor;
		private SelectColorButton _btnColor;
		private System.Windows.Forms.GroupBox _gboxFillType;
		private System.Windows.Forms.GroupBox _gbImage;
		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.RadioButton _rbGradient;
		private UCGradientColor _ucGradient;
		private System.Windows.Forms.GroupBox _gbGradient;
		private UCConfigPicFill _ucConfigPicFill;
		private System.Windows.Forms.RadioButton _rbCurrentImage;
		private System.Windows.Forms.GroupBox _gbCurrentImage;
		private UCConfigFillCurImage _ucConfigFillCurImage;
		#endregion
	}
}
