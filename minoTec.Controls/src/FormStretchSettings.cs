/*
 * A dialog that edits a private StretchSettings copy: Init copies the caller's settings in, and on
 * Load UpdateUI pushes them into the radio groups and spinners while SetUIStatus enables only the
 * controls that apply. Each user edit runs OnDataChanged, which writes the controls back into the
 * copy, refreshes enabled states and raises AskToPreviewSettings so the owner can fetch a preview
 * through GetCurrentSettings. OK collects the controls once more and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Controls {
	public partial class FormStretchSettings : Form {
		private RadioButtonGroup _rbGroupStretch;
		private RadioButtonGroup _rbGroupAlign;
		private StretchSettings _settings;
		/// <summary>
		/// True while Load fills the controls, so the ValueChanged and CheckedChanged events this
		/// raises skip OnDataChanged and no preview fires.
		/// </summary>
		private bool _bChangeByCode;// set it true when we change ui data by code

		public event AskToPreviewSettingsEventHandler AskToPreviewSettings;

		public FormStretchSettings() {
			InitializeComponent();
			InitMembers();
		}

		private void InitMembers() {
			_rbGroupStretch = new RadioButtonGroup();
			_rbGroupStretch.AddButton(_rbOriginalSize, (int)ImageStretchType.OriginalSize);
			_rbGroupStretch.AddButton(_rbFitToFill, (int)ImageStretchType.FitToFill);
			_rbGroupStretch.AddButton(_rbZoom, (int)ImageStretchType.ZoomByPercent);

			_rbGroupAlign = new RadioButtonGroup();
			_rbGroupAlign.AddButton(_rbAlignLeftTop, (int)AlignType.LeftTop);
			_rbGroupAlign.AddButton(_rbAlignCenter, (int)AlignType.Center);

			_settings = new StretchSettings();
		}

		/// <summary>
		/// Call before showing the form; Load reads _settings. Without this call the dialog shows a
		/// default StretchSettings.
		/// </summary>
		public void Init(StretchSettings settings) {
			_settings.CopyFrom(settings);
		}

		public void GetCurrentSettings(StretchSettings settings) {
			if (settings != null) {
				settings.CopyFrom(_settings);
			}
		}

		private void UpdateUI() {
			_rbGroupStretch.SelectButtonByID((int)_settings.StretchType);

			// NumericUpDown throws if the value is outside 1..1000; Load catches it and shows the
			// error, so any controls after this one keep their designer values.
			_spinZoomFactor.Value = (decimal)_settings.ZoomFactor;

			_rbGroupAlign.SelectButtonByID((int)_settings.Align);

			_spinOffsetX.Value = (decimal)_settings.Offset.X;
			_spinOffsetY.Value = (decimal)_settings.Offset.Y;
		}

		private void CollectDataFromUI() {
			_settings.StretchType = (ImageStretchType)_rbGroupStretch.GetSelectedButtonID();

			_settings.ZoomFactor = (double)_spinZoomFactor.Value;

			_settings.Align = (AlignType)_rbGroupAlign.GetSelectedButtonID();
			_settings.Offset.X = (double)_spinOffsetX.Value;
			_settings.Offset.Y = (double)_spinOffsetY.Value;
		}

		private void SetUIStatus() {
			int stretchTypeValue = _rbGroupStretch.GetSelectedButtonID();
			int alignTypeValue = _rbGroupAlign.GetSelectedButtonID();

			_spinZoomFactor.Enabled = (stretchTypeValue == (int)ImageStretchType.ZoomByPercent);
			// Alignment applies only to OriginalSize and ZoomByPercent; FitToFill disables the
			// whole group. The offsets are editable only with LeftTop.
			_gbAlign.Enabled = (stretchTypeValue == (int)ImageStretchType.OriginalSize) || (stretchTypeValue == (int)ImageStretchType.ZoomByPercent);

			_spinOffsetX.Enabled = (alignTypeValue == (int)AlignType.LeftTop);
			_spinOffsetY.Enabled = _spinOffsetX.Enabled;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			try {
				CollectDataFromUI();
				this.DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
		}

		private void FormStretchSettings_Load(object sender, EventArgs e) {
			try {
				_bChangeByCode = true;

				UpdateUI();
				SetUIStatus();
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
			// Cleared outside the try so user edits are handled even if filling the controls
			// failed.
			_bChangeByCode = false;
		}

		private void OnDataChanged(object sender, EventArgs e) {
			if (_bChangeByCode) {
				return;
			}

			try {
				CollectDataFromUI();
				SetUIStatus();

				if (AskToPreviewSettings != null) {
					AskToPreviewSettings(this, new EventArgs());
				}
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
		}
	}
}
