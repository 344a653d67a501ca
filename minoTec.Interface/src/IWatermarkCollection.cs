/*
 * Contract for a disposable, editable list of watermarks backed by a BindingList, with reordering,
 * lookup by name, copying, a DataChanged event and a query for available watermarks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace minoTec.Interface
{
    public interface IWatermarkCollection : IEnumerable<WatermarkInfo>, IDisposable
    {
        int Count { get; }
        WatermarkInfo this[int index] { get; set; }
        BindingList<WatermarkInfo> Data { get; set; }
        event EventHandler DataChanged;

        void Clear();
        void AddItem(WatermarkInfo item);
        bool MoveUp(int index);
        bool MoveDown(int index);
        void UpdateWithData(BindingList<WatermarkInfo> items);
        void UpdateWithDataReference(List<WatermarkInfo> items);
        bool DeleteItem(int index);
        int FindByName(string name);
        bool SwitchItems(int index0, int index1);
        List<WatermarkInfo> GetAvailableWatermarks();

        void CopyFrom(IWatermarkCollection data);

        void CopyTo(List<WatermarkInfo> vItems);

        /// <summary>
        /// Makes raising DataChanged a callable method, so code outside the implementation can
        /// signal a change.
        /// </summary>
        void TriggerEvent_DataChanged();
    }
}
