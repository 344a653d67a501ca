/*
 * Holds the settings for sending an image by Outlook email: the To and CC recipients, a subject,
 * and flags for creating a new item and for sending automatically. It stands alone and does not
 * derive from MSOfficeOutputSettingsBase. The constructor and Reset assign the same defaults:
 * AlwaysCreateNew true, empty recipients, subject "<%ImageName%>" and no auto send. CopyFrom
 * copies every field, and a null source changes nothing.
 */
namespace minoTec.Interface
{
    public class MSOutlookSettings
    {
        protected bool _alwaysCreateNew;
        private string _emailTo;
        private string _emailCC;
        private string _emailSubject;
        private bool _autoSend;

        /// <summary>
        /// Gets or sets whether to always use the default template when creating a new office document.
        /// </summary>
        public bool AlwaysCreateNew
        {
            get { return _alwaysCreateNew; }
            set { _alwaysCreateNew = value; }
        }

        public string EmailTo
        {
            get { return _emailTo; }
            set { _emailTo = value; }
        }

        public string EmailCC
        {
            get { return _emailCC; }
            set { _emailCC = value; }
        }

        public string EmailSubject
        {
            get { return _emailSubject; }
            set { _emailSubject = value; }
        }

        public bool AutoSend
        {
            get { return _autoSend; }
            set { _autoSend = value; }
        }

        /// <summary>
        /// The recipients start as empty strings, not null.
        /// </summary>
        public MSOutlookSettings()
        {
            _alwaysCreateNew = true;
            _emailTo = string.Empty;
            _emailCC = string.Empty;
            _emailSubject = "<%ImageName%>";
            _autoSend = false;
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(MSOutlookSettings data)
        {
            // All five values are copied. Strings are immutable, so sharing them with the source
            // is harmless.
            if (data != null)
            {
                this.AlwaysCreateNew = data.AlwaysCreateNew;
                this.EmailTo = data.EmailTo;
                this.EmailCC = data.EmailCC;
                this.EmailSubject = data.EmailSubject;
                this.AutoSend = data.AutoSend;
            }
        }
        /// <summary>
        /// Resets this object.
        /// </summary>
        public void Reset()
        {
            // Any change to the constructor defaults must also be made here, because the two lists
            // are kept separately.
            _alwaysCreateNew = true;
            _emailTo = string.Empty;
            _emailCC = string.Empty;
            _emailSubject = "<%ImageName%>";
            _autoSend = false;
        }
    }
}
