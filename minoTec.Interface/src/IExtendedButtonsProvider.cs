using System;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Categories and buttons are looked up by Guid. Only GetButtonCategory takes a position,
    /// bounded by CategoryCount.
    /// </summary>
    public interface IExtendedButtonsProvider : IEnumerable<ExtendedButtonCategoryInfo>
    {
        int CategoryCount { get; }

        bool IsDirty { get; set; }      // when item properties change, this is true
        event EventHandler DataChanged; // when category count change or category data changes, notify listener

        ExtendedButtonCategoryInfo GetButtonCategory(int index);

        Image GetImageForCategory(Guid idCat);
        string GetDisplayTextForCategory(Guid idCat);
        int GetButtonNumForCategory(Guid idCat);
        
        List<ExtendedButtonInfo> GetButtonsForCategory(Guid idCat);
        Image GetImageForButton(Guid idButton);

        // Settings userdefault button
        Guid GetDefaultButton(Guid idCat);
        /// <summary>
        /// Stores idButton as the default for category idCat; GetDefaultButton reads it back.
        /// </summary>
        void SetDefaultButton(Guid idCat, Guid idButton);

        // search button
        CustomToolItem SearchItem(Guid idItem);

        /// <summary>
        /// Manual trigger for DataChanged, following the same pattern as IDashCollections.
        /// </summary>
        void TriggerEvent_DataChanged();
        void Clear();
        void SetupButtonsResource();
    }
}
