/*
 * Shows the About dialog. On Load it sets the icon, configures the web link, fills the read-only
 * license box and focuses OK. The version and build strings are drawn by the picture box's Paint
 * handler at the two labels' positions and in their fonts, so the labels serve only as placement
 * guides. The contributors button opens a modal information dialog filled with thank-you text from
 * resources. OK is the form's CancelButton and returns DialogResult.Cancel, so both Esc and OK
 * close the form.
 */
using System;
using System.Windows.Forms;
using minoTec.Utility;
using System.Diagnostics;
using minoTec.Domain.Properties;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace minoTec.Domain
{
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    internal class FormAbout : Form
    {
        #region Member Variables

        /// <summary>
        /// Nearly white colour used for the version and build text drawn over the image.
        /// </summary>
        private Color _crText = Color.FromArgb(252, 252, 252);

        private System.ComponentModel.IContainer components;
        private PictureBox _picBox;
        private Panel _pnlMain;
        private Button _btnOK;
        private TextBox _txtLicense;
        private Panel _panelButton;
        private Panel _panelStatement;
        private Panel _panelLogo;
        private Label _lblVersion;
        private Label _lblBuild;
        private Button _btnContributors;
        private LinkLabel _linkWeb;

        #endregion

        #region Construction

        public FormAbout()
        {
            InitializeComponent();
            InitMembers();
        }

        private void InitMembers()
        {
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Runs on every repaint of the picture box, so the text is redrawn whenever the image is.
        /// Errors are shown, not thrown.
        /// </summary>
        private void _picBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                UtilDrawing.SetHighQualityForGraphics(g);

                // version
                string strVersion = UtilApp.GetCurrentVersionString();
                // The version label's Left and Top give the text origin; its own text is not used.
                UtilDrawing.DrawText(g, strVersion, _lblVersion.Left, _lblVersion.Top, _crText, _lblVersion.Font);

                // build version
                string strBuildVersion = string.Format(
                    Resources.FormAbout_Build, UtilApp.GetCurrentBuildVersion());
                UtilDrawing.DrawText(g, strBuildVersion, _lblBuild.Left, _lblBuild.Top, _crText, _lblBuild.Font);
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = SystemEnv.GetInstance().ApplicationIcon;

                // init link
                string webSite = "http://www.vendor-site.example";
                string text = string.Format(Resources.FormAbout_WebLink, webSite);
                UtilLinkLabel.ConfigLinkLabel(_linkWeb,
                    text, webSite, webSite);

                UpdateUI();

                // With OK focused, Enter presses it and closes the dialog at once.
                _btnOK.Focus();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _btnContributors_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormDisplayInformation dlg = new FormDisplayInformation())
                {
                    dlg.Text = Resources.FormAbout_ThanksCaption;
                    dlg.TextTitle = Resources.FormAbout_ThanksTitle;
                    dlg.TextDetails = Resources.FormAbout_ThanksLetter;

                    // Passing this form as owner keeps the dialog in front of the About box until
                    // it is closed.
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        private void _linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Nothing starts when the clicked link has no data; a failure to start is shown by
                // LogHelper rather than thrown.
                if (e.Link != null && e.Link.LinkData != null)
                {
                    Process.Start(e.Link.LinkData as string);
                }
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        #endregion

        #region Update UI

        /// <summary>
        /// The license text comes from resources and goes into the read-only box.
        /// </summary>
        private void UpdateUI()
        {
            // license
            string license = Resources.FormAbout_LicenseStatement;
            _txtLicense.Text = license;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this._picBox = new PictureBox();
            this._pnlMain = new Panel();
            this._panelStatement = new Panel();
            this._txtLicense = new TextBox();
            this._panelButton = new Panel();
            this._linkWeb = new LinkLabel();
            this._btnContributors = new Button();
            this._btnOK = new Button();
            this._panelLogo = new Panel();
            this._lblBuild = new Label();
            this._lblVersion = new Label();
            ((System.ComponentModel.ISupportInitialize)(this._picBox)).BeginInit();
            this._pnlMain.SuspendLayout();
            this._panelStatement.SuspendLayout();
            this._panelButton.SuspendLayout();
            this._panelLogo.SuspendLayout();
            this.SuspendLayout();
            // 
            // _picBox
            // 
            resources.ApplyResources(this._picBox, "_picBox");
            this._picBox.BackColor = SystemColors.MenuHighlight;
            this._picBox.BorderStyle = BorderStyle.FixedSingle;
            this._picBox.Image = Resources.ProductImage1;
            this._picBox.Name = "_picBox";
            this._picBox.TabStop = false;
            this._picBox.Paint += new PaintEventHandler(this._picBox_Paint);
            // 
            // _pnlMain
            // 
            resources.ApplyResources(this._pnlMain, "_pnlMain");
            this._pnlMain.Controls.Add(this._panelStatement);
            this._pnlMain.Controls.Add(this._panelButton);
            this._pnlMain.Name = "_pnlMain";
            // 
            // _panelStatement
            // 
            resources.ApplyResources(this._panelStatement, "_panelStatement");
            this._panelStatement.Controls.Add(this._txtLicense);
            this._panelStatement.Name = "_panelStatement";
            // 
            // _txtLicense
            // 
            resources.ApplyResources(this._txtLicense, "_txtLicense");
            this._txtLicense.BackColor = Color.White;
            this._txtLicense.ForeColor = SystemColors.MenuText;
            this._txtLicense.Name = "_txtLicense";
            this._txtLicense.ReadOnly = true;
            // 
            // _panelButton
            // 
            resources.ApplyResources(this._panelButton, "_panelButton");
            this._panelButton.Controls.Add(this._linkWeb);
            this._panelButton.Controls.Add(this._btnContributors);
            this._panelButton.Controls.Add(this._btnOK);
            this._panelButton.Name = "_panelButton";
            // 
            // _linkWeb
            // 
            resources.ApplyResources(this._linkWeb, "_linkWeb");
            this._linkWeb.Name = "_linkWeb";
            this._linkWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(this._linkWeb_LinkClicked);
            // 
            // _btnContributors
            // 
            resources.ApplyResources(this._btnContributors, "_btnContributors");
            this._btnContributors.Name = "_btnContributors";
            this._btnContributors.UseVisualStyleBackColor = true;
            this._btnContributors.Click += new EventHandler(this._btnContributors_Click);
            // 
            // _btnOK
            // 
            resources.ApplyResources(this._btnOK, "_btnOK");
            this._btnOK.DialogResult = DialogResult.Cancel;
            this._btnOK.Name = "_btnOK";
            this._btnOK.UseVisualStyleBackColor = true;
            // 
            // _panelLogo
            // 
            resources.ApplyResources(this._panelLogo, "_panelLogo");
            this._panelLogo.Controls.Add(this._lblBuild);
            this._panelLogo.Controls.Add(this._lblVersion);
            this._panelLogo.Controls.Add(this._picBox);
            this._panelLogo.Name = "_panelLogo";
            // 
            // _lblBuild
            // 
            resources.ApplyResources(this._lblBuild, "_lblBuild");
            this._lblBuild.ForeColor = Color.Black;
            this._lblBuild.Name = "_lblBuild";
            // 
            // _lblVersion
            // 
            resources.ApplyResources(this._lblVersion, "_lblVersion");
            this._lblVersion.ForeColor = Color.Black;
            this._lblVersion.Name = "_lblVersion";
            // 
            // FormAbout
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btnOK;
            this.Controls.Add(this._pnlMain);
            this.Controls.Add(this._panelLogo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.Load += new EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this._picBox)).EndInit();
            this._pnlMain.ResumeLayout(false);
            this._panelStatement.ResumeLayout(false);
            this._panelStatement.PerformLayout();
            this._panelButton.ResumeLayout(false);
            this._panelButton.PerformLayout();
            this._panelLogo.ResumeLayout(false);
            this._panelLogo.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
