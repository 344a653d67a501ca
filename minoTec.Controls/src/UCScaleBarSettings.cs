/*
 * Edits scale-bar settings: style, length unit, text position, bar thickness, scale-line style and
 * scale-line ending. _data holds the edited values. _dataTransient is a copy that is refreshed
 * after SetData and after each user edit, and GetTransientData hands it out as ShapeDataSettings.
 * SetData copies values in and pushes them to the controls through UpdateUI. Control events run
 * OnDataChanged, which reads every control back into _data, refreshes the copy and the enabled
 * state, then raises DataChanged. The _changedByCode flag stops events that the code itself raises
 * from being handled as user edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using minoTec.Editor;
using minoTec.Interface;
using minoTec.Render;
using minoTec.Utility;

namespace minoTec.Controls
{
	public class UCScaleBarSettings : SettingsControl
	{
		#region Constructor
		public UCScaleBarSettings()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			try
			{
				// The flag is set while the lists are filled, so selection events raised during
				// setup are ignored by OnDataChanged. The finally block clears it even if setup
				// throws.
				_changedByCode = true;

				InitMembers();
			}
			finally
			{
				_changedByCode = false;
			}
		}

		private void InitMembers()
		{
			// Both objects must exist before _ucTextPosition.SetData reads _data.TextPosition
			// below. Later methods assume they are non-null.
			_data = new ScaleBarSettings();
			_dataTransient = new ScaleBarSettings();

			_clistScaleBarStyle = new ComboDropList();
			_clistScaleBarStyle.Init(_cboxScaleBarStyle);
			// Each item is keyed by its enum value cast to int, so CurrentItemInt can be cast
			// straight back in CollectDataFromUI. A new ScaleBarStyle value needs its own AddItem.
			_clistScaleBarStyle.AddItem((int)ScaleBarStyle.ScaleLine, Properties.Resources.UCScaleBarSettings_StyleScaleLine);
			_clistScaleBarStyle.AddItem((int)ScaleBarStyle.Bar, Properties.Resources.UCScaleBarSettings_StyleBar);

			_ucTextPosition.SetChoices(new TextPositionType[] { TextPositionType.Top, TextPositionType.Bottom, 
								TextPositionType.Left, TextPositionType.Right });
			_ucTextPosition.SetData(_data.TextPosition);

			_rbGroupScaleLineStyle = new RadioButtonGroup();
			// Button IDs are the ScaleLineStyle values, which UpdateUI and CollectDataFromUI use
			// in both directions.
			_rbGroupScaleLineStyle.AddButton(_rbScaleLineStyleMid, (int)ScaleLineStyle.Mid);
			_rbGroupScaleLineStyle.AddButton(_rbScaleLineStyleUp, (int)ScaleLineStyle.Up);
			_rbGroupScaleLineStyle.AddButton(_rbScaleLineStyleDown, (int)ScaleLineStyle.Down);

			_clistScaleLineEnding = new ComboDropList();
			_clistScaleLineEnding.Init(_cboxScaleLineEnding);
			_clistScaleLineEnding.AddItem((int)ScaleLineEnding.Both, Properties.Resources.UCScaleBarSettings_ScaleLineEndingBoth);
			_clistScaleLineEnding.AddItem((int)ScaleLineEnding.Left, Properties.Resources.UCScaleBarSettings_ScaleLineEndingLeft);
			_clistScaleLineEnding.AddItem((int)ScaleLineEnding.Right, Properties.Resources.UCScaleBarSettings_ScaleLineEndingRight);
			_clistScaleLineEnding.AddItem((int)ScaleLineEnding.Open, Properties.Resources.UCScaleBarSettings_ScaleLineEndingOpen);

			UtilUI.SetMaxUnlimitedRange(_spinScaleBarHeight);

			_unitSelectController = new UnitSelectController(_cboxUnitType, _cboxUnit,
				MeasurementInfoProvider.LengthUnitSettings);
			// Unit changes reach OnDataChanged through the controller as well as through the combo
			// boxes' own SelectedIndexChanged handlers.
			_unitSelectController.DataChanged += new EventHandler(OnDataChanged);
		}
		#endregion

		#region Public methods
		public void SetData(ScaleBarSettings data)
		{
			// Values are copied into this control's own _data instance, so the caller's object is
			// not kept or edited.
			_data.CopyFrom(data);
			// UpdateUI does not touch the text position, so this call is what refreshes it.
			_ucTextPosition.SetData(_data.TextPosition);

			// The transient copy is refreshed here and in OnDataChanged after edits are collected
			// into _data.
			SynchronizeTransientData();
			UpdateUI();
			SetControlStatus();
		}

		public void GetData(ScaleBarSettings data)
		{
			// Controls are read first, so the caller gets what is currently on screen.
			CollectDataFromUI();

			data.CopyFrom(_data);
		}

		public override void CollectData()
		{
			CollectDataFromUI();
		}

		protected override void CollectTransientData()
		{
		}
		#endregion

		protected override void UpdateUI()
		{
			// The previous flag value is saved and restored rather than cleared. A caller that is
			// already suppressing events, such as the picture-box click, keeps its suppression.
			bool bChanged = _changedByCode;
			_changedByCode = true;
			try
			{
				_clistScaleBarStyle.CurrentItemInt = (int)_data.Style;
				_unitSelectController.CurrentUnitID = _data.UnitID;
				// NumericUpDown throws if this value lies outside its Minimum..Maximum.
				_spinScaleBarHeight.Value = (decimal)_data.BarThickness;
				
				_rbGroupScaleLineStyle.SelectButtonByID((int)_data.ScaleLineStyle);

				_clistScaleLineEnding.CurrentItemInt = (int)_data.ScaleLineEnding;
			}
			finally
			{
				_changedByCode = bChanged;
			}
		}

		protected override void SetControlStatus()
		{
			// The scale-line options apply only to the ScaleLine style. Choosing Bar, for example,
			// disables the whole group.
			_gboxScaleLine.Enabled = (_data.Style == ScaleBarStyle.ScaleLine);
		}
		
		#region IDataWithSettings Members

		protected override void OnDataChanged(object sender, EventArgs e)
		{
			// Events raised while UpdateUI or the constructor set controls arrive here with the
			// flag set and are skipped.
			if (!_changedByCode)
			{
				_changedByCode = true;

				try
				{
					this._isDirty = true;
					this.CollectData();
					this.SynchronizeTransientData();
					this.SetControlStatus();

					this.FireEvent_DataChanged();
				}
				catch (Exception ex)
				{
					LogHelper.ShowError(ex);
				}

				// This is reached even after an error, because the catch handles every exception.
				_changedByCode = false;
			}
		}

		protected override void OnTransientDataChanged(object sender, EventArgs e)
		{
		}

		protected override void OnDataUnchanged(object sender, EventArgs e)
		{
		}

		public override void GetSettingsData(IDataSettings data)
		{
			// Copies _data without reading the controls, so it reflects the last SetData or
			// handled edit.
			data.CopyFrom(_data);
		}

		public override void GetSettingsDataCopy(out IDataSettings data)
		{
			// We need get a copy, so that new settings data can be set back
			data = _data.Clone() as IDataSettings;
		}

		public override void GetTransientData(out ShapeDataSettings data)
		{
			// Built from _dataTransient, not from the controls.
			ScaleBarSettings oData = new ScaleBarSettings();
			GetTransientData(oData);

			data = ShapeDataSettingsHelper.CreateShapeDataSettings(oData);
		}

		
		private void CollectDataFromUI()
		{
			_data.Style = (ScaleBarStyle)_clistScaleBarStyle.CurrentItemInt; 
			_data.UnitID = _unitSelectController.CurrentUnitID;
			_ucTextPosition.GetData(_data.TextPosition);
			_data.BarThickness = (double)_spinScaleBarHeight.Value;
			_data.ScaleLineStyle = (ScaleLineStyle)_rbGroupScaleLineStyle.GetSelectedButtonID();
			_data.ScaleLineEnding = (ScaleLineEnding)_clistScaleLineEnding.CurrentItemInt;
		}

		private void GetTransientData(ScaleBarSettings data)
		{
			// A null target is ignored.
			if (data != null)
				data.CopyFrom(_dataTransient);
		}

		private void SynchronizeTransientData()
		{
			_dataTransient.CopyFrom(_data);
		}

		#endregion

		private void UCScaleBarSettings_Load(object sender, System.EventArgs e)
		{
			try
			{
				SetControlStatus();
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _picBoxScaleLineStyle_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A click writes the style directly into _data. UpdateUI then selects the matching
				// radio button, and the resulting CheckedChanged event is skipped because UpdateUI
				// holds the flag. That is why DataChanged is raised here explicitly.
				if(sender == _picBoxScaleLineMid)
					_data.ScaleLineStyle = ScaleLineStyle.Mid;
				else if(sender == _picBoxScaleLineUp)
					_data.ScaleLineStyle = ScaleLineStyle.Up;
				else if(sender == _picBoxScaleLineDown)
					_data.ScaleLineStyle = ScaleLineStyle.Down;

				_isDirty = true;

				UpdateUI();

				FireEvent_DataChanged();
			}
			catch(Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCScaleBarSettings));
			this._lblScaleBarStyle = new System.Windows.Forms.Label();
			this._cboxScaleBarStyle = new System.Windows.Forms.ComboBox();
			this._gboxTextPosition = new System.Windows.Forms.GroupBox();
			this._ucTextPosition = new UCTextPosition();
			this._lblScaleBarHeight = new System.Windows.Forms.Label();
			this._spinScaleBarHeight = new System.Windows.Forms.NumericUpDown();
			this._lblScaleBarHeightPx = new System.Windows.Forms.Label();
			this._gboxScaleLine = new System.Windows.Forms.GroupBox();
			this._cboxScaleLineEnding = new System.Windows.Forms.ComboBox();
			this.lblScaleLineStyle = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._picBoxScaleLineDown = new System.Windows.Forms.PictureBox();
			this._picBoxScaleLineUp = new System.Windows.Forms.PictureBox();
			this._picBoxScaleLineMid = new System.Windows.Forms.PictureBox();
			this._rbScaleLineStyleDown = new System.Windows.Forms.RadioButton();
			this._rbScaleLineStyleUp = new System.Windows.Forms.RadioButton();
			this._rbScaleLineStyleMid = new System.Windows.Forms.RadioButton();
			this._gboxUnit = new System.Windows.Forms.GroupBox();
			this._cboxUnitType = new System.Windows.Forms.ComboBox();
			this._lblUnitType = new System.Windows.Forms.Label();
			this._cboxUnit = new System.Windows.Forms.ComboBox();
			this._lblUnit = new System.Windows.Forms.Label();
			this._gboxTextPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._spinScaleBarHeight)).BeginInit();
			this._gboxScaleLine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._picBoxScaleLineDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._picBoxScaleLineUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._picBoxScaleLineMid)).BeginInit();
			this._gboxUnit.SuspendLayout();
			this.SuspendLayout();
			// 
			// _lblScaleBarStyle
			// 
			resources.ApplyResources(this._lblScaleBarStyle, "_lblScaleBarStyle");
			this._lblScaleBarStyle.Name = "_lblScaleBarStyle";
			// 
			// _cboxScaleBarStyle
			// 
			this._cboxScaleBarStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cboxScaleBarStyle.FormattingEnabled = true;
			resources.ApplyResources(this._cboxScaleBarStyle, "_cboxScaleBarStyle");
			this._cboxScaleBarStyle.Name = "_cboxScaleBarStyle";
			this._cboxScaleBarStyle.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _gboxTextPosition
			// 
			this._gboxTextPosition.Controls.Add(this._ucTextPosition);
			resources.ApplyResources(this._gboxTextPosition, "_gboxTextPosition");
			this._gboxTextPosition.Name = "_gboxTextPosition";
			this._gboxTextPosition.TabStop = false;
			// 
			// _ucTextPosition
			// 
			this._ucTextPosition.IsDirty = false;
			resources.ApplyResources(this._ucTextPosition, "_ucTextPosition");
			this._ucTextPosition.Name = "_ucTextPosition";
			this._ucTextPosition.DataChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _lblScaleBarHeight
			// 
			resources.ApplyResources(this._lblScaleBarHeight, "_lblScaleBarHeight");
			this._lblScaleBarHeight.Name = "_lblScaleBarHeight";
			// 
			// _spinScaleBarHeight
			// 
			this._spinScaleBarHeight.DecimalPlaces = 2;
			resources.ApplyResources(this._spinScaleBarHeight, "_spinScaleBarHeight");
			this._spinScaleBarHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this._spinScaleBarHeight.Name = "_spinScaleBarHeight";
			this._spinScaleBarHeight.ValueChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _lblScaleBarHeightPx
			// 
			resources.ApplyResources(this._lblScaleBarHeightPx, "_lblScaleBarHeightPx");
			this._lblScaleBarHeightPx.Name = "_lblScaleBarHeightPx";
			// 
			// _gboxScaleLine
			// 
			this._gboxScaleLine.Controls.Add(this._cboxScaleLineEnding);
			this._gboxScaleLine.Controls.Add(this.lblScaleLineStyle);
			this._gboxScaleLine.Controls.Add(this.label1);
			this._gboxScaleLine.Controls.Add(this._picBoxScaleLineDown);
			this._gboxScaleLine.Controls.Add(this._picBoxScaleLineUp);
			this._gboxScaleLine.Controls.Add(this._picBoxScaleLineMid);
			this._gboxScaleLine.Controls.Add(this._rbScaleLineStyleDown);
			this._gboxScaleLine.Controls.Add(this._rbScaleLineStyleUp);
			this._gboxScaleLine.Controls.Add(this._rbScaleLineStyleMid);
			resources.ApplyResources(this._gboxScaleLine, "_gboxScaleLine");
			this._gboxScaleLine.Name = "_gboxScaleLine";
			this._gboxScaleLine.TabStop = false;
			// 
			// _cboxScaleLineEnding
			// 
			this._cboxScaleLineEnding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cboxScaleLineEnding.FormattingEnabled = true;
			resources.ApplyResources(this._cboxScaleLineEnding, "_cboxScaleLineEnding");
			this._cboxScaleLineEnding.Name = "_cboxScaleLineEnding";
			this._cboxScaleLineEnding.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// lblScaleLineStyle
			// 
			resources.ApplyResources(this.lblScaleLineStyle, "lblScaleLineStyle");
			this.lblScaleLineStyle.Name = "lblScaleLineStyle";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _picBoxScaleLineDown
			// 
			this._picBoxScaleLineDown.Cursor = System.Windows.Forms.Cursors.Hand;
			this._picBoxScaleLineDown.Image = global::minoTec.Controls.Properties.Resources.ScaleLineDown;
			resources.ApplyResources(this._picBoxScaleLineDown, "_picBoxScaleLineDown");
			this._picBoxScaleLineDown.Name = "_picBoxScaleLineDown";
			this._picBoxScaleLineDown.TabStop = false;
			this._picBoxScaleLineDown.Click += new System.EventHandler(this._picBoxScaleLineStyle_Click);
			// 
			// _picBoxScaleLineUp
			// 
			this._picBoxScaleLineUp.Cursor = System.Windows.Forms.Cursors.Hand;
			this._picBoxScaleLineUp.Image = global::minoTec.Controls.Properties.Resources.ScaleLineUp;
			resources.ApplyResources(this._picBoxScaleLineUp, "_picBoxScaleLineUp");
			this._picBoxScaleLineUp.Name = "_picBoxScaleLineUp";
			this._picBoxScaleLineUp.TabStop = false;
			this._picBoxScaleLineUp.Click += new System.EventHandler(this._picBoxScaleLineStyle_Click);
			// 
			// _picBoxScaleLineMid
			// 
			this._picBoxScaleLineMid.Cursor = System.Windows.Forms.Cursors.Hand;
			this._picBoxScaleLineMid.Image = global::minoTec.Controls.Properties.Resources.ScaleLineMid;
			resources.ApplyResources(this._picBoxScaleLineMid, "_picBoxScaleLineMid");
			this._picBoxScaleLineMid.Name = "_picBoxScaleLineMid";
			this._picBoxScaleLineMid.TabStop = false;
			this._picBoxScaleLineMid.Click += new System.EventHandler(this._picBoxScaleLineStyle_Click);
			// 
			// _rbScaleLineStyleDown
			// 
			resources.ApplyResources(this._rbScaleLineStyleDown, "_rbScaleLineStyleDown");
			this._rbScaleLineStyleDown.Name = "_rbScaleLineStyleDown";
			this._rbScaleLineStyleDown.TabStop = true;
			this._rbScaleLineStyleDown.UseVisualStyleBackColor = true;
			this._rbScaleLineStyleDown.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbScaleLineStyleUp
			// 
			resources.ApplyResources(this._rbScaleLineStyleUp, "_rbScaleLineStyleUp");
			this._rbScaleLineStyleUp.Name = "_rbScaleLineStyleUp";
			this._rbScaleLineStyleUp.TabStop = true;
			this._rbScaleLineStyleUp.UseVisualStyleBackColor = true;
			this._rbScaleLineStyleUp.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _rbScaleLineStyleMid
			// 
			resources.ApplyResources(this._rbScaleLineStyleMid, "_rbScaleLineStyleMid");
			this._rbScaleLineStyleMid.Name = "_rbScaleLineStyleMid";
			this._rbScaleLineStyleMid.TabStop = true;
			this._rbScaleLineStyleMid.UseVisualStyleBackColor = true;
			this._rbScaleLineStyleMid.CheckedChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _gboxUnit
			// 
			this._gboxUnit.Controls.Add(this._cboxUnitType);
			this._gboxUnit.Controls.Add(this._lblUnitType);
			this._gboxUnit.Controls.Add(this._cboxUnit);
			this._gboxUnit.Controls.Add(this._lblUnit);
			resources.ApplyResources(this._gboxUnit, "_gboxUnit");
			this._gboxUnit.Name = "_gboxUnit";
			this._gboxUnit.TabStop = false;
			// 
			// _cboxUnitType
			// 
			this._cboxUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cboxUnitType.FormattingEnabled = true;
			resources.ApplyResources(this._cboxUnitType, "_cboxUnitType");
			this._cboxUnitType.Name = "_cboxUnitType";
			this._cboxUnitType.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _lblUnitType
			// 
			resources.ApplyResources(this._lblUnitType, "_lblUnitType");
			this._lblUnitType.Name = "_lblUnitType";
			// 
			// _cboxUnit
			// 
			this._cboxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cboxUnit.FormattingEnabled = true;
			resources.ApplyResources(this._cboxUnit, "_cboxUnit");
			this._cboxUnit.Name = "_cboxUnit";
			this._cboxUnit.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
			// 
			// _lblUnit
			// 
			resources.ApplyResources(this._lblUnit, "_lblUnit");
			this._lblUnit.Name = "_lblUnit";
			// 
			// UCScaleBarSettings
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gboxUnit);
			this.Controls.Add(this._gboxScaleLine);
			this.Controls.Add(this._spinScaleBarHeight);
			this.Controls.Add(this._lblScaleBarHeightPx);
			this.Controls.Add(this._lblScaleBarHeight);
			this.Controls.Add(this._gboxTextPosition);
			this.Controls.Add(this._cboxScaleBarStyle);
			this.Controls.Add(this._lblScaleBarStyle);
			this.Name = "UCScaleBarSettings";
			this.Load += new System.EventHandler(this.UCScaleBarSettings_Load);
			this._gboxTextPosition.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._spinScaleBarHeight)).EndInit();
			this._gboxScaleLine.ResumeLayout(false);
			this._gboxScaleLine.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._picBoxScaleLineDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._picBoxScaleLineUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._picBoxScaleLineMid)).EndInit();
			this._gboxUnit.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The edited settings, replaced field by field through CopyFrom and never reassigned after
		/// InitMembers.
		/// </summary>
		private ScaleBarSettings _data = null;
		// WARNING: It needs to be synchronized with the valid data
		private ScaleBarSettings _dataTransient = null;

		/// <summary>
		/// Maps style enum values to _cboxScaleBarStyle items.
		/// </summary>
		private ComboDropList _clistScaleBarStyle = null;

		private ComboDropList _clistScaleLineEnding = null;
		private RadioButtonGroup _rbGroupScaleLineStyle = null;
		private UnitSelectController _unitSelectController;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label _lblScaleBarStyle;
		private System.Windows.Forms.ComboBox _cboxScaleBarStyle;
		private System.Windows.Forms.GroupBox _gboxTextPosition;
		private System.Windows.Forms.Label _lblScaleBarHeight;
		private System.Windows.Forms.NumericUpDown _spinScaleBarHeight;
		private System.Windows.Forms.Label _lblScaleBarHeightPx;
		private System.Windows.Forms.GroupBox _gboxScaleLine;
		private System.Windows.Forms.PictureBox _picBoxScaleLineMid;
		private System.Windows.Forms.RadioButton _rbScaleLineStyleDown;
		private System.Windows.Forms.RadioButton _rbScaleLineStyleUp;
		private System.Windows.Forms.RadioButton _rbScaleLineStyleMid;
		private System.Windows.Forms.PictureBox _picBoxScaleLineDown;
		private System.Windows.Forms.PictureBox _picBoxScaleLineUp;
		private System.Windows.Forms.GroupBox _gboxUnit;
		private System.Windows.Forms.ComboBox _cboxUnitType;
		private System.Windows.Forms.Label _lblUnitType;
		private System.Windows.Forms.ComboBox _cboxUnit;
		private System.Windows.Forms.Label _lblUnit;
		private System.Windows.Forms.ComboBox _cboxScaleLineEnding;
		private System.Windows.Forms.Label lblScaleLineStyle;
		private System.Windows.Forms.Label label1;
		private UCTextPosition _ucTextPosition;
	}
}
