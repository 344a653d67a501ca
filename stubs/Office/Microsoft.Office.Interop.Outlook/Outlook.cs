// Stand-in for Microsoft.Office.Interop.Outlook (the Outlook primary interop assembly): only the
// types and members OutlookExporter calls. Nothing talks to Outlook and nothing is mailed; the
// objects hold in memory what the code puts into them (the mail's fields, body, attachments and
// their properties, whether it was shown or sent). Office is a host program that cannot be had
// here; see the README.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    public delegate void ApplicationEvents_11_QuitEventHandler();

    public interface ApplicationEvents_11_Event
    {
        event ApplicationEvents_11_QuitEventHandler Quit;
    }

    /// <summary>
    /// The program: it makes new items.
    /// </summary>
    public class Application : ApplicationEvents_11_Event
    {
        public event ApplicationEvents_11_QuitEventHandler Quit;

        /// <summary>
        /// A new, empty item of the type (a MailItem for olMailItem).
        /// </summary>
        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    /// <summary>
    /// An e-mail: its header, HTML body and attachments.
    /// </summary>
    public class MailItem
    {
        private readonly Attachments _attachments = new Attachments();
        private Inspector _inspector;

        public string To { get; set; }

        public string CC { get; set; }

        public string Subject { get; set; }

        public string HTMLBody { get; set; } = string.Empty;

        public Attachments Attachments
        {
            get { return _attachments; }
        }

        /// <summary>
        /// The window the mail is edited in.
        /// </summary>
        public Inspector GetInspector
        {
            get { return _inspector ?? (_inspector = new Inspector()); }
        }

        internal bool Displayed { get; private set; }

        internal bool Sent { get; private set; }

        public void Display(object Modal)
        {
            Displayed = true;
        }

        public void Send()
        {
            Sent = true;
        }
    }

    public class Inspector
    {
        internal bool Displayed { get; private set; }

        public void Display(object Modal)
        {
            Displayed = true;
        }
    }

    public class Attachments
    {
        private readonly List<Attachment> _items = new List<Attachment>();

        public int Count
        {
            get { return _items.Count; }
        }

        public Attachment Add(object Source, object Type, object Position, object DisplayName)
        {
            Attachment attachment = new Attachment((string)Source, (string)DisplayName);
            _items.Add(attachment);
            return attachment;
        }
    }

    /// <summary>
    /// A file attached to a mail, and its MAPI properties.
    /// </summary>
    public class Attachment
    {
        private readonly PropertyAccessor _propertyAccessor = new PropertyAccessor();

        internal Attachment(string source, string displayName)
        {
            Source = source;
            DisplayName = displayName;
        }

        internal string Source { get; private set; }

        internal string DisplayName { get; private set; }

        public PropertyAccessor PropertyAccessor
        {
            get { return _propertyAccessor; }
        }
    }

    public class PropertyAccessor
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void SetProperty(string SchemaName, object Value)
        {
            _values[SchemaName] = Value;
        }
    }
}
