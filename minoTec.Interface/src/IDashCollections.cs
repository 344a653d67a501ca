using System;
using System.Collections.Generic;

namespace minoTec.Interface
{
    public interface IDashCollections : IEnumerable<DashDef>
    {
        int Count { get; }

        DashDef this[int index] { get; set; }

        List<DashDef> Data { get; set; }    // this version don't need to be constructed by DashGalleryItem

        event EventHandler DataChanged;     // notify the listener that the data changed

        /// <summary>
        /// UpdateWithData replaces the contents in bulk. Pair it with TriggerEvent_DataChanged when
        /// notifications are batched.
        /// </summary>
        void UpdateWithData(List<DashDef> vItems);
        void Clear();
        void AddItem(DashDef item);
        /// <summary>
        /// DeleteItem returns a bool rather than nothing, so callers should check it.
        /// </summary>
        bool DeleteItem(int index);

        void TriggerEvent_DataChanged();    // Manually trigger the event (Introducing this method is to reduce event calls)
    }
}
