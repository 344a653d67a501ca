using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Domain
{
	#region class KnowAboutMsgBoxController
	/// <summary>
	/// Shows informational message boxes that the user can choose not to see again.
	/// </summary>
	internal class KnowAboutMsgBoxController
	{
		AppSettings _settings;
		IWin32Window _frmOwner;
		//--------------ctor-------------
		/// <summary>
		/// Initializes a new instance of the <see cref="KnowAboutMsgBoxController"/> class.
		/// </summary>
		/// <param name="settings">The settings.</param>
		/// <param name="frmOwner">The owner window.</param>
		public KnowAboutMsgBoxController(AppSettings settings, IWin32Window frmOwner)
		{
			_settings = settings;
			_frmOwner = frmOwner;
		}
		/// <summary>
		/// Shows the message box if the user has not asked to hide it.
		/// </summary>
		/// <param name="nameMsgBox">The name of the message box.</param>
		public void ShowMsgBoxIfNecessary(string nameMsgBox)
		{
			// Empty names and names the user already marked "do not show again" are skipped before
			// any dialog is built.
			if (string.IsNullOrEmpty(nameMsgBox) || _settings.KnowAboutDialogs.ContainsItem(nameMsgBox))
			{
				return;
			}
			bool isFound = false;
			string strMsg;
			// Only names listed in GetMsgBoxMessage have a text; any other name returns below
			// without showing anything.
			GetMsgBoxMessage(nameMsgBox, out strMsg, out isFound);
			if (!isFound)
			{
				return;
			}
			using (FormKnowAboutMessageBox frm = new FormKnowAboutMessageBox())
			{
				frm.SetText(strMsg);
				// The name is remembered only when the user closes with OK and the box is checked;
				// cancelling leaves it to show again next time.
				if (frm.ShowDialog(_frmOwner) == DialogResult.OK && frm.IsDoNotShowAgainChecked)
				{
					EnlistMsgBox(nameMsgBox);
				}
			}
		}
		//------------privates-------------
		/// <summary>
		/// Remembers that the message box should not be shown again.
		/// </summary>
		/// <param name="nameMsgBox">The name of the message box.</param>
		private void EnlistMsgBox(string nameMsgBox)
		{
			// The name goes into the shared settings object, so it persists only if those settings
			// are saved later.
			_settings.KnowAboutDialogs.AddItem(nameMsgBox);
		}
		/// <summary>
		/// Gets the message for the message box.
		/// </summary>
		/// <param name="nameMsgBox">The name of the message box.</param>
		/// <param name="strMsg">The message.</param>
		/// <param name="isFound">Whether a message was found.</param>
		private void GetMsgBoxMessage(string nameMsgBox, out string strMsg, out bool isFound)
		{
			strMsg = string.Empty;
			isFound = false;
			// Adding a new tip needs a case here; the case string must match the name callers
			// pass, and the resource name can differ (SetImageLengthScale uses SetLengthScale).
			switch (nameMsgBox)
			{
				case "MsgBox_CopyImageRegion":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_CopyImageRegion;
					isFound = true;
					break;
				case "MsgBox_ScreenColorPicker":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_ScreenColorPicker;
					isFound = true;
					break;
				case "MsgBox_ScreenDistanceMeasurer":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_ScreenDistanceMeasurer;
					isFound = true;
					break;
				case "MsgBox_ScreenProtractor":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_ScreenProtractor;
					isFound = true;
					break;
				case "MsgBox_ScreenCaptureGlobalHotkeys":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_ScreenCaptureGlobalHotkeys;
					isFound = true;
					break;
				case "MsgBox_SetImageLengthScale":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_SetLengthScale;
					isFound = true;
					break;
				case "MsgBox_MeasureDistance":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_MeasureDistance;
					isFound = true;
					break;
				case "MsgBox_MeasureArea":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_MeasureArea;
					isFound = true;
					break;
				case "MsgBox_SimpleScreenColorPicker":
					strMsg = Properties.Resources.KnowAboutMsgBoxBoxController_SimpleScreenColorPicker;
					isFound = true;
					break;
			}
		}
	}
	#endregion

}
