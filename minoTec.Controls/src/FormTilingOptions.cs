/*
 * A dialog that picks a tiling WrapMode: each radio button maps to one
 * System.Drawing.Drawing2D.WrapMode value, and the choice is kept in a private TileSettings copy.
 * Edits copy the selection back and raise AskToPreviewSettings for a live preview; OK collects it
 * and returns DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using minoTec.Editor;
using minoTec.Utility;
using minoTec.Interface;

namespace minoTec.Controls {
	public partial class FormTilingOptions : Form {
		private TileSettings _data;
		private RadioButtonGroup _rgWrapMode;
		/// <summary>
		/// Suppresses OnDataChanged while code selects a button.
		/// </summary>
		private bool _changedByCode;

		public event AskToPreviewSettingsEventHandler AskToPreviewSettings;

		public FormTilingOptions() {
			InitializeComponent();

			InitMembers();
		}

		private void InitMembers() {
			_rgWrapMode = new RadioButtonGroup();
			_rgWrapMode.AddButton(_rbMirrorNone, (int)WrapMode.Tile);
			_rgWrapMode.AddButton(_rbMirrorHorizontal, (int)WrapMode.TileFlipX);
			_rgWrapMode.AddButton(_rbMirrorVertical, (int)WrapMode.TileFlipY);
			_rgWrapMode.AddButton(_rbMirrorBoth, (int)WrapMode.TileFlipXY);

			 _data = new TileSettings();
		}

		public void Init(TileSettings settings) {
			_data.CopyFrom(settings);
		}

		public void GetCurrentSettings(TileSettings settings) {
			if (settings != null) {
				settings.CopyFrom(_data);
			}
		}

		private void UpdateUI() {
			// The previous flag is restored, not reset to false, so a caller that already set it,
			// such as Load, keeps it set until it clears it itself.
			bool changeByCode0 = _changedByCode;
			try {
				_changedByCode = true;

				_rgWrapMode.SelectButtonByID((int)_data.WrapMode);
			} finally {
				_changedByCode = changeByCode0;
			}
		}

		private void CollectDataFromUI() {
			_data.WrapMode = (WrapMode)_rgWrapMode.GetSelectedButtonID();
		}

		private void FormTilingOptions_Load(object sender, EventArgs e) {
			try {
				_changedByCode = true;

				UpdateUI();
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
			// Reset outside the try so later user clicks are handled even after an error.
			_changedByCode = false;
		}

		private void btnOK_Click(object sender, EventArgs e) {
			try {
				CollectDataFromUI();
				this.DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
		}

		private void OnDataChanged(object sender, EventArgs e) {
			if (_changedByCode) {
				return;
			}

			try {
				CollectDataFromUI();

				if (AskToPreviewSettings != null) {
					AskToPreviewSettings(this, new EventArgs());
				}
			} catch (Exception ex) {
				LogHelper.ShowError(ex);
			}
		}
	}
}
