/*
 * Puts an image file into a new Outlook mail through COM interop, either shown to the user or sent
 * at once. Each mail starts from a fresh Outlook application and mail item. The header comes from
 * settings, and the attached image gets a content ID. An HTML img tag referring to that ID is put
 * in front of the body, so the image appears inline above any signature. The COM objects stay in
 * fields until the next mail, Dispose, or Outlook's Quit event releases them.
 */
using minoTec.Utility;
using System;
using minoTec.Interface;
using System.Windows.Forms;
using System.IO;
using IO = System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Drawing.Imaging;
using minoTec.Native;
using System.Xml;
using minoTec.Controls;

namespace minoTec.Domain
{
    internal partial class OutlookExporter : IOfficeExporter, IDisposable
    {
        /// <summary>
        /// MAPI property schema name for an attachment's content ID; the body's cid: reference must
        /// match the value set here.
        /// </summary>
        private const string PROPERTY_CONTENT_ID = "http://schemas.microsoft.com/mapi/proptag/0x3712001E";

        private Outlook.Application _app;
        private Outlook.Inspector _inspector;
        private Outlook.MailItem _mail;
        private Outlook.Attachment _attachment;
        private Outlook.PropertyAccessor _propertyAccessor;
        private IOfficeExportManager _manager;
        private bool _disposed = false;

        public OutlookExporter(IOfficeExportManager manager)
        {
            this._manager = manager;
        }

        /// <summary>
        /// The finalizer passes false, so it releases no COM objects; only Dispose() releases them.
        /// </summary>
        ~OutlookExporter()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this.ReleaseResources();
                }
                this._disposed = true;
            }
        }
        /// <summary>
        /// Attachment and property accessor are released before the inspector, mail and application
        /// they came from; each field is nulled after release.
        /// </summary>
        private void ReleaseResources()
        {
            UtilCOMObject.ReleaseCOMObject(this._attachment);
            this._attachment = null;
            UtilCOMObject.ReleaseCOMObject(this._propertyAccessor);
            this._propertyAccessor = null;

            UtilCOMObject.ReleaseCOMObject(this._inspector);
            this._inspector = null;
            UtilCOMObject.ReleaseCOMObject(this._mail);
            this._mail = null;
            UtilCOMObject.ReleaseCOMObject(this._app);
            this._app = null;
        }
        /// <summary>
        /// AutoSend chooses between sending with no window and opening the mail for the user to
        /// finish.
        /// </summary>
        public void SendImageToNewEmail(ImageFileInfo data, MSOutlookSettings settings, IMainForm mainForm)
        {
            if (settings.AutoSend)
            {
                this.SendOutlookEmail(data, settings, mainForm);
            }
            else
            {
                this.AddImageToNewOutlookEmail(data, settings);
            }
        }

        public void AddImageToNewOutlookEmail(ImageFileInfo data, MSOutlookSettings settings)
        {
            this.ConstructEmail(data, settings, true);

            // Display(false) shows the window without blocking, so the COM objects stay held while
            // the user edits.
            this._mail.Display(false);
            this._inspector.Display(false);
        }

        public void SendOutlookEmail(ImageFileInfo data, MSOutlookSettings settings, IMainForm mainForm)
        {
            this.ConstructEmail(data, settings, false);

            this._mail.Send();
            // A sent mail needs nothing further, so its COM objects are released right away.
            this.ReleaseResources();

            // The balloon is shown only when a main form is passed; its text includes the To
            // address.
            if (mainForm != null)
            {
                string s = string.Format(Properties.Resources.OutlookExporter_EmailNotification, settings.EmailTo);
                mainForm.ShowNotifyBalloon(s, ToolTipIcon.Info);
            }
        }


        /// <summary>
        /// Starts Outlook and builds the mail: header, the image attached and shown inline, and a
        /// signature. A mail that will be shown gets Outlook's own signature when its inspector is
        /// made, and that signature is saved; a mail sent at once has no inspector, so it gets the
        /// saved one.
        /// </summary>
        private void ConstructEmail(ImageFileInfo data, MSOutlookSettings settings, bool forDisplay)
        {
            // Objects from any previous mail are released first, so each call works on a new
            // Outlook application and mail.
            this.ReleaseResources();

            this._app = new Outlook.Application();
            ((Outlook.ApplicationEvents_11_Event)this._app).Quit += this.OnAppQuit;
            this._mail = (Outlook.MailItem)this._app.CreateItem(Outlook.OlItemType.olMailItem);

            if (forDisplay)
            {
                this._inspector = this._mail.GetInspector;
                // The signature is read before header and image are added, so the saved copy holds
                // only what Outlook put in the new mail.
                this.SaveSignature(this._mail);
            }
            else
            {
                this.TryAssignSignatureToEmail(this._mail);
            }

            this.ConstructHeaderForEmail(this._mail, data, settings);

            // A new ID per mail in "N" format, 32 hex digits with no hyphens; the same value goes
            // on the attachment and into the img src.
            string contentID = Guid.NewGuid().ToString("N");
            this.ConstructAttachment(data.FileName, contentID);
            this.ConstructHtmlBodyForEmail(this._mail, data.FileName, contentID);
        }

        private void ConstructAttachment(string imageFile, string contentID)
        {
            int oAttachType = (int)Outlook.OlAttachmentType.olByValue;
            int attachPosition = 50;
            string fileName = IO.Path.GetFileName(imageFile);
            this._attachment = _mail.Attachments.Add(imageFile, oAttachType, attachPosition, fileName);
            this._propertyAccessor = _attachment.PropertyAccessor;
            _propertyAccessor.SetProperty(PROPERTY_CONTENT_ID, contentID);
        }

        private void ConstructHtmlBodyForEmail(Outlook.MailItem mail, string imageFile, string contentID)
        {
            if (mail != null)
            {
                string s1 = mail.HTMLBody;
                string s2 = ConstructEmailHtmlBody(imageFile, contentID);
                // The image HTML goes before the existing body, so it sits above a signature that
                // is already there.
                mail.HTMLBody = s2 + s1;
            }
        }

        private void ConstructHeaderForEmail(Outlook.MailItem mail, ImageFileInfo data, MSOutlookSettings settings)
        {
            // Blank To, CC or subject settings leave those mail fields as Outlook made them; the
            // subject may hold variables replaced from the image info.
            if (!string.IsNullOrWhiteSpace(settings.EmailTo))
            {
                mail.To = settings.EmailTo;
            }
            if (!string.IsNullOrWhiteSpace(settings.EmailCC))
            {
                mail.CC = settings.EmailCC;
            }

            if (!string.IsNullOrWhiteSpace(settings.EmailSubject))
            {
                mail.Subject = VariableSubstituter.ProcessStringWithImageInfo(settings.EmailSubject, data);
            }
        }

        private string ConstructEmailHtmlBody(string imageFile, string contentID)
        {
            string s2 = ConstructEmbeddedImageHtml(imageFile, contentID);
            return "<HTML><BODY>" + s2 + "</BODY></HTML>";
        }

        private string ConstructEmbeddedImageHtml(string imageFile, string contentID)
        {
            string fileName = IO.Path.GetFileName(imageFile);
            string prefix = "";
            string suffix = "";
            // The alt text is the bare file name and src points at the attachment by cid:, so the
            // image shows inline and not only as an attachment.
            return prefix + "<IMG border=0 hspace=0 alt=\"" + fileName + "\" align=baseline src=\"cid:" + contentID + "\">" + suffix + "<BR/>";
        }

        private void SaveSignature(Outlook.MailItem mail)
        {
            // A null mail or a blank body saves nothing, so an earlier saved signature file is
            // kept.
            string signature = (mail == null) ? string.Empty : mail.HTMLBody;
            if (!String.IsNullOrWhiteSpace(signature))
            {
                string signatureFile = UtilAppFilePath.GetOutlookSignatureFile();
                XmlDocument doc = new XmlDocument();

                XmlNode rootNode = UtilXML.AppendRootNode(doc, "Signature");
                // The body goes into a CDATA section under a Signature root, so its HTML is kept
                // as text.
                UtilXML.SaveCData(rootNode, signature);
                UtilXML.SaveXml(signatureFile, doc);
            }
        }
        private void TryAssignSignatureToEmail(Outlook.MailItem mail)
        {
            if (mail != null)
            {
                string signature = this.ReadSignature();
                if (!string.IsNullOrWhiteSpace(signature))
                {
                    mail.HTMLBody = signature;
                }
            }
        }

        private string ReadSignature()
        {
            // Returns an empty string when no signature file exists yet, and the caller then
            // leaves the body as Outlook made it.
            string s = string.Empty;
            string signatureFile = UtilAppFilePath.GetOutlookSignatureFile();
            if (File.Exists(signatureFile))
            {
                XmlNode rootNode = UtilXML.LoadXml(signatureFile).DocumentElement;
                UtilXML.GetCDataValue(rootNode, ref s);
            }
            return s;
        }

        private void OnAppQuit()
        {
            // Errors while releasing are shown through LogHelper instead of leaving this Outlook
            // event handler.
            try
            {
                this.ReleaseResources();
            }
            catch (Exception ex)
            {
                LogHelper.ShowError(ex);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
