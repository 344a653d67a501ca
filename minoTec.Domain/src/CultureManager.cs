using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Globalization;

using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    /// <summary>
    /// A class for managing all supported UI culture
    /// </summary>
    public class CultureManager : IEnumerable<CultureItem>
    {
        /// <summary>
        /// Items keep the order in which they were added; lookups take the first match by code.
        /// </summary>
        List<CultureItem> _vItems;
        CultureItem _autoCulture;

        private static CultureManager _instance;

        /// <summary>
        /// Gets the item by given index
        /// </summary>
        public CultureItem this[int index]
        {
            get { return _vItems[index]; }
        }

        /// <summary>
        /// gets the number of culture items
        /// </summary>
        public int Count
        {
            get { return _vItems.Count; }
        }

        public CultureItem AutoCulture
        {
            get { return _autoCulture; }
        }

        /// <summary>
        /// Defaults to an empty string, so ApplyInitialCultureToThread changes nothing unless a
        /// code matching an item was set.
        /// </summary>
        private string _startupCultureCode = "";

        /// <summary>
        /// gets or sets startup culture code
        /// </summary>
        public string StartupCultureCode
        {
            get { return _startupCultureCode; }
            set { _startupCultureCode = value; }
        }

        /// <summary>
        /// Gets the only instance
        /// </summary>
        public static CultureManager GetInstance()
        {
            //
            // thread-safe lazy creation
            //
            lock (s_syncObject)
            {
                if (_instance == null)
                {
                    _instance = new CultureManager();
                }
            }

            return _instance;
        }

        /// <summary>
        /// The list starts empty; cultures are registered later through Add.
        /// </summary>
        private CultureManager()
        {
            bool isEnglish = UtilCulture.IsCurrentLanguageEnglish;
            _vItems = new List<CultureItem>();
        }

        /// <summary>
        /// Add a culture item 
        /// </summary>
        /// <param name="code">The culture code</param>
        /// <param name="name">The culture name in current thread culture</param>
        public void Add(string code, string name)
        {
            _vItems.Add(new CultureItem(code, name));
        }

        /// <summary>
        /// Applys the given culture to current thread
        /// </summary>
        /// <param name="strCode"></param>
        public void ApplyCulture(string strCode)
        {
            int index = SearchItem(strCode);
            if (index >= 0)
            {
                if (!IsAutoDetectCulture(_vItems[index]))
                {
                    // apply the given culture
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(strCode);

                    // update item name
                    UpdateCultureItemNames();
                }
            }
        }

        /// <summary>
        /// Same rules as ApplyCulture, but for another thread and without touching item names. A
        /// null thread is ignored.
        /// </summary>
        public void ApplyCultureToThread(string strCode, Thread thread)
        {
            if (thread != null)
            {
                int index = SearchItem(strCode);
                if (index >= 0)
                {
                    if (!IsAutoDetectCulture(_vItems[index]))
                    {
                        // apply the given culture
                        thread.CurrentUICulture = new CultureInfo(strCode);
                    }
                }
            }
        }

        public void ApplyInitialCultureToThread(Thread thread)
        {
            ApplyCultureToThread(_startupCultureCode, thread);
        }

        /// <summary>
        /// Gets whether contains a culutre given its code
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool ContainCulture(string code)
        {
            return SearchItem(code) >= 0;
        }

        public IEnumerator<CultureItem> GetEnumerator()
        {
            foreach (var item in _vItems)
            {
                yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Searches the collection of UI culutures
        /// </summary>
        /// <param name="strCultureCode"></param>
        /// <returns></returns>
        private int SearchItem(string strCultureCode)
        {
            int count = _vItems.Count;

            for (int i = 0; i < count; i++)
            {
                // Case-insensitive, so "EN-us" finds "en-US".
                if (_vItems[i].Code.Equals(strCultureCode, StringComparison.InvariantCultureIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }

        private void SetCultureItemName(string strCode, string strName)
        {
            int index = SearchItem(strCode);
            if (index >= 0)
            {
                _vItems[index].Name = strName;
            }
        }

        private void UpdateCultureItemNames()
        {
            bool isEnglish = UtilCulture.IsCurrentLanguageEnglish;
        }

        /// <summary>
        /// In non-English cultures this shows both names, e.g. "Deutsch" and "German" become
        /// "Deutsch/German".
        /// </summary>
        private string ConstructLanguageName(string languageNameInCurrentCulture, string englishName, bool isEnglish)
        {
            if (isEnglish)
            {
                return languageNameInCurrentCulture;
            }

            return languageNameInCurrentCulture + "/" + englishName;
        }

        /// <summary>
        /// Gets whether the given culture items represents the auto-detect culture
        /// </summary>
        /// <returns></returns>
        public static bool IsAutoDetectCulture(CultureItem item)
        {
            // Unlike SearchItem, this compare is case-sensitive, so "AUTO" is not the auto-detect
            // code.
            if (item != null && !string.IsNullOrEmpty(item.Code))
            {
                return item.Code.Equals("auto");
            }

            return false;
        }

        public static bool IsAutoDetectCulture(string strCode)
        {
            if (!string.IsNullOrEmpty(strCode))
            {
                return strCode.Equals("auto");
            }

            return false;
        }

        /// <summary>
        /// Helper object.
        /// </summary>
        private static object s_syncObject = new object();
    }
}
