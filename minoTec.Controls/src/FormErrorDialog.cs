/*
 * Shows an error in a Windows Forms dialog with a short message and a collapsible details pane. A
 * SetError overload puts short text in the message box and fuller text in the details box. On load
 * the form takes the application icon, uses the process name as its title and lays itself out
 * collapsed. The detail button flips _bShowDetails, and UpdateLayout then swaps the arrow image,
 * shows or hides the pane and resizes the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using minoTec.Controls.Properties;
using minoTec.Utility;

namespace minoTec.Controls
{
	public class FormErrorDialog : Form
	{
		/// <summary>
		/// Starts false, so the dialog first opens collapsed.
		/// </summary>
		private bool _bShowDetails;

		private IContainer components;

		private TextBox txtBoxErrorMessage;

		private TextBox txtBoxDetails;

		private Button btnClose;

		private Panel panelDetails;

		private Panel panelMessage;

		private Panel panelButtons;

		private Button btnDetail;

		private PictureBox pictureBox;

		private Panel panelDetailBottom;

		private Button btnCopy;

		/// <summary>
		/// Pixel heights that UpdateLayout assigns directly, replacing the height set from
		/// resources.
		/// </summary>
		private int _shortHeight = 152;

		private int _fullHeight = 320;

		public FormErrorDialog()
		{
			InitializeComponent();
		}

		public void SetError(Exception ex)
		{
			txtBoxErrorMessage.Text = ex.Message;
			txtBoxDetails.Text = ex.ToString();
		}

		public void SetError(string strErrorMsg)
		{
			// The same converted text fills both boxes, so the details add nothing to the message.
			strErrorMsg = UtilString.SubstituteNewLineCharacters(strErrorMsg);
			txtBoxErrorMessage.Text = strErrorMsg;
			txtBoxDetails.Text = strErrorMsg;
		}

		public void SetError(string strErrorMsg, Exception ex)
		{
			txtBoxErrorMessage.Text = UtilString.SubstituteNewLineCharacters(strErrorMsg);
			txtBoxDetails.Text = ex.ToString();
		}

		private void UpdateLayout()
		{
			if (_bShowDetails)
			{
				btnDetail.Image = Resources.ArrowUp;
				panelDetails.Visible = true;
				base.Height = _fullHeight;
			}
			else
			{
				btnDetail.Image = Resources.ArrowDown;
				panelDetails.Visible = false;
				base.Height = _shortHeight;
			}
		}

		private void btnDetail_Click(object sender, EventArgs e)
		{
			_bShowDetails = !_bShowDetails;
			UpdateLayout();
		}

		private void FormErrorDialog_Load(object sender, EventArgs e)
		{
			try
			{
				base.Icon = SystemEnv.GetInstance().ApplicationIcon;
				Text = Process.GetCurrentProcess().ProcessName;
				UpdateLayout();
			}
			catch (Exception ex)
			{
				// A failure here is shown in a separate message box, and the dialog still opens.
				UtilMsgBox.ShowErrorMsg(ex.ToString());
			}
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			try
			{
				UtilClipBoard.CopyTextToClipboard(txtBoxDetails.Text);
			}
			catch (Exception ex)
			{
				UtilMsgBox.ShowErrorMsg(ex.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormErrorDialog));
			txtBoxErrorMessage = new TextBox();
			txtBoxDetails = new TextBox();
			btnClose = new Button();
			panelDetails = new Panel();
			panelDetailBottom = new Panel();
			btnCopy = new Button();
			panelMessage = new Panel();
			pictureBox = new PictureBox();
			panelButtons = new Panel();
			btnDetail = new Button();
			panelDetails.SuspendLayout();
			panelDetailBottom.SuspendLayout();
			panelMessage.SuspendLayout();
			((ISupportInitialize)pictureBox).BeginInit();
			panelButtons.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(txtBoxErrorMessage, "txtBoxErrorMessage");
			txtBoxErrorMessage.BorderStyle = BorderStyle.None;
			txtBoxErrorMessage.Name = "txtBoxErrorMessage";
			txtBoxErrorMessage.ReadOnly = true;
			resources.ApplyResources(txtBoxDetails, "txtBoxDetails");
			txtBoxDetails.Name = "txtBoxDetails";
			txtBoxDetails.ReadOnly = true;
			resources.ApplyResources(btnClose, "btnClose");
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Name = "btnClose";
			btnClose.UseVisualStyleBackColor = true;
			resources.ApplyResources(panelDetails, "panelDetails");
			panelDetails.Controls.Add(txtBoxDetails);
			panelDetails.Controls.Add(panelDetailBottom);
			panelDetails.Name = "panelDetails";
			resources.ApplyResources(panelDetailBottom, "panelDetailBottom");
			panelDetailBottom.Controls.Add(btnCopy);
			panelDetailBottom.Name = "panelDetailBottom";
			resources.ApplyResources(btnCopy, "btnCopy");
			btnCopy.Name = "btnCopy";
			btnCopy.UseVisualStyleBackColor = true;
			btnCopy.Click += btnCopy_Click;
			resources.ApplyResources(panelMessage, "panelMessage");
			panelMessage.Controls.Add(pictureBox);
			panelMessage.Controls.Add(panelButtons);
			panelMessage.Controls.Add(txtBoxErrorMessage);
			panelMessage.Name = "panelMessage";
			resources.ApplyResources(pictureBox, "pictureBox");
			pictureBox.Name = "pictureBox";
			pictureBox.TabStop = false;
			resources.ApplyResources(panelButtons, "panelButtons");
			panelButtons.Controls.Add(btnDetail);
			panelButtons.Controls.Add(btnClose);
			panelButtons.Name = "panelButtons";
			resources.ApplyResources(btnDetail, "btnDetail");
			btnDetail.Image = Resources.ArrowDown;
			btnDetail.Name = "btnDetail";
			btnDetail.UseVisualStyleBackColor = true;
			btnDetail.Click += btnDetail_Click;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = btnClose;
			base.Controls.Add(panelDetails);
			base.Controls.Add(panelMessage);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormErrorDialog";
			base.Load += FormErrorDialog_Load;
			panelDetails.ResumeLayout(false);
			panelDetails.PerformLayout();
			panelDetailBottom.ResumeLayout(false);
			panelMessage.ResumeLayout(false);
			panelMessage.PerformLayout();
			((ISupportInitialize)pictureBox).EndInit();
			panelButtons.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
