/*
 * Holds the releases read from an update list and finds the highest version among them. The list
 * can be added to, cleared, replaced through Items, or enumerated. GetLatestVersion scans it once
 * and returns a copy of the largest version.
 */
using System.Collections.Generic;

namespace minoTec.Domain
{
    internal class SoftwareReleaseCollection : IEnumerable<SoftwareReleaseInfo>
    {
        private List<SoftwareReleaseInfo> _versions;

        public List<SoftwareReleaseInfo> Items
        {
            get { return _versions; }
            set { _versions = value; }
        }

        public SoftwareReleaseCollection()
        {
            _versions = new List<SoftwareReleaseInfo>();
        }

        public void AddItem(SoftwareReleaseInfo item)
        {
            _versions.Add(item);
        }

        public void Clear()
        {
            _versions.Clear();
        }

        //获取最新的软件版本
        public System.Version GetLatestVersion()
        {
            // Stays null when the list is empty, so an empty collection gives null.
            System.Version release = null;
            foreach (SoftwareReleaseInfo item in _versions)
            {
                if (release == null)
                {
                    release = item.Version.Clone() as System.Version;
                }
                else
                {
                    //小比大 ，则 -1
                    if (minoTec.Utility.VersionComparer.CompareVersions(release, item.Version) == -1)
                    {
                        release = item.Version.Clone() as System.Version;
                    }
                }
            }
            return release;
        }

        #region IEnumerable<DataItem> Members

        /// <summary>
        /// Yields from whatever list Items currently holds. Changing that list during enumeration
        /// makes List's enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<SoftwareReleaseInfo> GetEnumerator()
        {
            foreach (SoftwareReleaseInfo item in _versions)
            {
                yield return item;
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion


    }
}
