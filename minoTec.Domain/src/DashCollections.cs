/*
 * Wraps a List<DashDef> and exposes it by index, by enumeration and through Data. Data hands out
 * and replaces the live list itself rather than a copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain {
	/// <summary>
    /// collections of DashDef
	/// </summary>
    internal class DashCollections : IDashCollections {
        #region properties
        public int Count => _vItems.Count;

        /// <summary>
        /// An index out of range throws, as List&lt;T&gt; does; DeleteItem is the checked
        /// alternative.
        /// </summary>
        public DashDef this[int index] {
			get{ 
				return _vItems[index]; 
			}
			set{ 
				 _vItems[index] = value; 
			}
		}
        public List<DashDef> Data {
            get { return _vItems; }
            set { _vItems = value; }
        }
        #endregion

        #region fields
        List<DashDef> _vItems;
        #endregion
        #region ctor
        public DashCollections() {
            _vItems = new List<DashDef>();
		}
		#endregion
		public void Clear(){
			_vItems.Clear();
		}
        public void AddItem(DashDef item) {
           _vItems.Add(item);
		}
        /// <summary>
        /// Returns false instead of throwing for an index outside 0..Count-1.
        /// </summary>
        public bool DeleteItem(int index) {
            bool rtn = false;
            if (index >= 0 && index < this.Count) {
                _vItems.RemoveAt(index);
                rtn = true;
            }
            return rtn;
        }
        /// <summary>
        /// The contents come from vItems through UtilCollections.CopyArray, and the _vItems field
        /// keeps referring to the same list object.
        /// </summary>
        public void UpdateWithData(List<DashDef> vItems) {
            UtilCollections.CopyArray(vItems, _vItems);
        }
        #region gemeral event
        public event EventHandler DataChanged;
        /// <summary>
        /// No method here raises DataChanged; callers trigger it after their edits.
        /// </summary>
        public void TriggerEvent_DataChanged() {
            if (DataChanged != null) {
                DataChanged(this, new EventArgs());
            }
        }
        #endregion
        #region IEnumerable<DashDef> Members
        public IEnumerator<DashDef> GetEnumerator() {
            foreach (DashDef item in _vItems) {
                yield return item;
            }
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return this.GetEnumerator();
		}

		#endregion
	}
}
