/*
 * Describes one release: its version, its release date, and per-language notes about what changed.
 * SearchForUpdateInfo picks the notes for a language and falls back to the first entry.
 */
using minoTec.Utility;
using System;
using System.Collections.Generic;
using System.Threading;

namespace minoTec.Domain
{
    internal class SoftwareReleaseInfo
    {
        private System.Version _version;
        private DateTime _releaseDate;
        private List<SoftwareUpdateInfo> _updates;

        public System.Version Version
        {
            get { return _version; }
            set { _version = value; }
        }

        public DateTime ReleaseDate
        {
            get { return _releaseDate; }
            set { _releaseDate = value; }
        }

        public int Count
        {
            get
            {
                if (_updates != null)
                {
                    return _updates.Count;
                }
                return 0;
            }
        }

        public SoftwareReleaseInfo()
        {
            _updates = new List<SoftwareUpdateInfo>();
        }

        public void AddUpdates(SoftwareUpdateInfo items)
        {
            _updates.Add(items);
        }

        /// <summary>
        /// An empty languageCode means the current language: "en" when the UI language is English,
        /// otherwise the thread's UI culture name. Matching ignores case but is otherwise exact, so
        /// with culture zh-CN and entries en and zh nothing matches and the first entry, en, is
        /// returned. Returns null only when there are no entries.
        /// </summary>
        public SoftwareUpdateInfo SearchForUpdateInfo(string languageCode = "") 
        {
            SoftwareUpdateInfo found = null; 
            if (Count <= 0)
            {
                return null;
            }
            if (string.IsNullOrEmpty(languageCode))
            {
               languageCode = UtilCulture.IsCurrentLanguageEnglish ? "en" :Thread.CurrentThread.CurrentUICulture.Name;
            }

            foreach (SoftwareUpdateInfo info in _updates)
            {
                if (info.Language.Equals(languageCode, StringComparison.InvariantCultureIgnoreCase))
                {
                    found = info;
                    break;
                }
            }
            if (found == null)
            {
                //第一个作为默认
                found = _updates[0];
            } 
            return found;
        }
    }
}
