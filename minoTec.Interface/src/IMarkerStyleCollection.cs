/*
 * Contract for an indexable, enumerable list of marker style gallery items that supports editing,
 * reordering, lookup by name and copying in or out, plus a DataChanged event.
 */
using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface IMarkerStyleCollection : IEnumerable<MarkerStyleGalleryItem>
    {
        int Count { get;}
        MarkerStyleGalleryItem this[int index] { get; set; }
        List<MarkerStyleGalleryItem> Data { get; set; }
        event EventHandler DataChanged;

        void Clear();
        void AddItem(MarkerStyleGalleryItem item);
        void UpdateWithData(List<MarkerStyleGalleryItem> vItems);
        bool DeleteItem(int index);
        int FindByName(string name);
        bool SwitchItems(int index0, int index1);

        void CopyFrom(IMarkerStyleCollection data);

        void CopyTo(List<MarkerStyleGalleryItem> vItems);

        /// <summary>
        /// Makes raising DataChanged a callable method, so code outside the implementation can
        /// signal a change.
        /// </summary>
        void TriggerEvent_DataChanged();
    }
}
