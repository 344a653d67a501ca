/*
 * Edits an EmbossSettings through paired controls: a slider and spin box each for strength and
 * grey level, and an angle dial with a spin box. SetData copies values in and refreshes the
 * controls, and GetData copies the edited values out. User edits go through OnDataChanged, which
 * mirrors the value to the partner control, copies the spin-box values into the local copy and
 * raises DataChanged. The _bChangedByCode flag keeps writes made by code from re-entering that
 * handler.
 */
using System;
using minoTec.Utility;
using minoTec.Interface;
using minoTec.Controls.Properties;

namespace minoTec.Controls
{

	public partial class UCEmbossSettings
	{
		#region Members

		EmbossSettings _data = null;


		public bool IsDirty { get { return this._isDirty; } }
		bool _isDirty = false;
		/// <summary>
		/// Set while code writes to the controls, so the change events those writes raise are
		/// ignored by OnDataChanged.
		/// </summary>
		bool _bChangedByCode = false;
		/// <summary>
		/// Stays false until InitMembers has set the ranges, so change events raised during setup
		/// are ignored.
		/// </summary>
		bool _initialized = false;


		#endregion

		#region Events

		public event EventHandler DataChanged;

		#endregion

		#region Construction

		public UCEmbossSettings()
		{
			InitializeComponent();
			InitMembers();
		}

		void InitMembers()
		{
			this._data = new EmbossSettings();

			// These ranges override the designer's -100 to 100 slider bounds: strength runs from 0
			// to 100 and grey level from 0 to 255.
			this._spinStrength.Minimum = 0;
			this._spinStrength.Maximum = 100;
			this._sliderStrength.MinValue = 0;
			this._sliderStrength.MaxValue = 100;
			this._lblMinStrength.Text = UtilConverter.ToString(0);
			this._lblMaxStrength.Text = UtilConverter.ToString(100);
			UIControlHelper.InitSliderWithHorizontalLineStyle(this._sliderStrength);

			this._spinGreyLevel.Minimum = 0;
			this._spinGreyLevel.Maximum = 255;
			this._sliderGreyLevel.MinValue = 0;
			this._sliderGreyLevel.MaxValue = 255;
			this._lblMinGreyLevel.Text = UtilConverter.ToString(0);
			this._lblMaxGreyLevel.Text = UtilConverter.ToString(255);
			UIControlHelper.InitSliderWithHorizontalLineStyle(this._sliderGreyLevel);

			this._initialized = true;
		}

		#endregion

		#region Data functions

		public void SetData(EmbossSettings data)
		{
			// Values go into the control's own _data instance; the caller's reference is not kept,
			// and IsDirty is cleared.
			this._data.CopyFrom(data);
			this._isDirty = false;
			UpdateUI();
		}

		public void GetData(EmbossSettings data)
		{
			if (data != null)
			{
				data.CopyFrom(this._data);
			}
		}

		public void UpdateUI()
		{
			// The old value is restored rather than cleared, so a call made while the flag is
			// already true leaves it true for the outer code to reset.
			var bOldVal = this._bChangedByCode;
			this._bChangedByCode = true;
			try
			{
				// A spin box throws if a value falls outside its range, e.g. a grey level of 300;
				// the Load and reset handlers catch and show such errors.
				this._spinStrength.Value = this._data.Strength;
				this._sliderStrength.Value = this._data.Strength;
				this._spinGreyLevel.Value = this._data.GreyLevel;
				this._sliderGreyLevel.Value = this._data.GreyLevel;
				this._spinAngle.Value = (decimal)this._data.Angle;
				this._angleControl.Angle = this._data.Angle;
			}
			finally
			{
				this._bChangedByCode = bOldVal;
			}
		}

		#endregion

		#region Data Changed Event handling

		private void _btnResetStrength_Click(object sender, EventArgs e)
		{
			try
			{
				// Writes straight to _data and raises DataChanged without setting IsDirty;
				// UpdateUI's flag stops OnDataChanged from raising a second event.
				this._data.Strength = 10;
				UpdateUI();
				FireEvent_DataChanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnResetGreyLevel_Click(object sender, EventArgs e)
		{
			try
			{
				this._data.GreyLevel = 160;
				UpdateUI();
				FireEvent_DataChanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void _btnResetAngle_Click(object sender, EventArgs e)
		{
			try
			{
				this._data.Angle = 45.0;
				UpdateUI();
				FireEvent_DataChanged();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		private void OnDataChanged(object sender, EventArgs e)
		{
			if (!_initialized || this._bChangedByCode) return;
			this._bChangedByCode = true;
			try
			{
				this._isDirty = true;
				// Mirrors the value to its partner control. For example, moving the grey-level
				// slider to 200 sets its spin box to 200 while the flag is up, so that spin box's
				// event returns early.
				if (sender == this._sliderStrength) this._spinStrength.Value = this._sliderStrength.Value;
				else if (sender == this._spinStrength) this._sliderStrength.Value = (int)this._spinStrength.Value;
				else if (sender == this._sliderGreyLevel) this._spinGreyLevel.Value = this._sliderGreyLevel.Value;
				else if (sender == this._spinGreyLevel) this._sliderGreyLevel.Value = (int)this._spinGreyLevel.Value;
				else if (sender == this._angleControl) this._spinAngle.Value = (decimal)this._angleControl.Angle;
				else if (sender == this._spinAngle) this._angleControl.Angle = (double)this._spinAngle.Value;

				HandleDataChange();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
			// Reset after the catch, so the flag is cleared even when an exception occurs.
			this._bChangedByCode = false;
		}

		private void UCEmbossSettings_Load(object sender, EventArgs e)
		{
			try
			{
				UpdateUI();
			}
			catch (Exception ex)
			{
				LogHelper.ShowError(ex);
			}
		}

		void CollectDataFromUI()
		{
			// Only the spin boxes are read here; OnDataChanged keeps them equal to the sliders and
			// the dial.
			this._data.Strength = (int)this._spinStrength.Value;
			this._data.GreyLevel = (int)this._spinGreyLevel.Value;
			this._data.Angle = (double)this._spinAngle.Value;
		}

		void FireEvent_DataChanged()
		{
			if (this.DataChanged != null)
				this.DataChanged(this, new EventArgs());
		}

		void HandleDataChange()
		{
			CollectDataFromUI();                        // collect UI data to local _data
			FireEvent_DataChanged();                    // raise DataChanged event, let parent to deal with it
		}

		#endregion

	}

}
