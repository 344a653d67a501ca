/*
 * Holds the change notes for one language of a release: a language code and the list of update
 * lines.
 */
using System.Collections.Generic;

namespace minoTec.Domain
{
    internal class SoftwareUpdateInfo
    {
        private string _language;
        private List<string> _updateItems;

        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// The setter replaces the list that AddItem appends to.
        /// </summary>
        public List<string> UpdateItems
        {
            get { return _updateItems; }
            set { _updateItems = value; }
        }

        public SoftwareUpdateInfo()
        {
            _updateItems = new List<string>();
        }

        public void AddItem(string item)
        {
            _updateItems.Add(item);
        }

    }
}
