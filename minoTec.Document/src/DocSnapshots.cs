/*
 * Keeps an ordered list of document snapshots, looked up by the ID in each snapshot's Info. Adding
 * skips null. Removal drops every entry with the given ID, while the contain and get lookups stop
 * at the first match. As a result, a snapshot added twice is found once but removed in full.
 * Enumeration yields the snapshots in the order they were added.
 */
using System.Collections.Generic;
using System;
using System.Collections;

namespace minoTec.Document
{
    public class DocSnapshots : IEnumerable<DocSnapshot>
    {
        #region Member Variables
        List<DocSnapshot> _vSnapshots;
        #endregion

        #region Construction
        public DocSnapshots()
        {
            _vSnapshots = new List<DocSnapshot>();
        }
        #endregion

        #region Public Methods
        public void RemoveSnapshot(Guid id)
        {
            // Walks backward so that RemoveAt does not shift entries still to be checked, which
            // lets every duplicate ID go in a single pass.
            for (int i = _vSnapshots.Count - 1; i >= 0; --i)
            {
                if (_vSnapshots[i].Info.ID == id)
                {
                    _vSnapshots.RemoveAt(i);
                }
            }
        }

        public void AddSnapshot(DocSnapshot snapshot)
        {
            if (snapshot != null)
            {
                _vSnapshots.Add(snapshot);
            }
        }

        public void Clear()
        {
            _vSnapshots.Clear();
        }

        public bool ContainSnapshot(Guid id)
        {
            bool bRet = false;

            foreach (DocSnapshot snapshot in _vSnapshots)
            {
                if (snapshot.Info.ID.Equals(id))
                {
                    bRet = true;
                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns null when no snapshot has the ID; when IDs repeat, the earliest added snapshot
        /// wins.
        /// </summary>
        public DocSnapshot GetSnapshot(Guid id)
        {
            DocSnapshot pRet = null;

            foreach (DocSnapshot snapshot in _vSnapshots)
            {
                if (snapshot.Info.ID.Equals(id))
                {
                    pRet = snapshot;
                    break;
                }
            }

            return pRet;
        }
        #endregion

        #region IEnumerable<DocSnapshot> Members

        /// <summary>
        /// Adding or removing snapshots while a caller is still enumerating makes List throw
        /// InvalidOperationException on the next step.
        /// </summary>
        public IEnumerator<DocSnapshot> GetEnumerator()
        {
            foreach (DocSnapshot snapshot in _vSnapshots)
            {
                yield return snapshot;
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
