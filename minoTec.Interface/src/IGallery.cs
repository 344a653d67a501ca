/*
 * Contracts for galleries. A disposable drawer paints an IGalleryItem into a rectangle, optionally
 * highlighted. Gradient and line-style collections hold named items indexed by position and
 * searchable by name. Displayers paint items by index for galleries or list views and report
 * preferred sizes. A highlighter provider exchanges a highlight color and an invert flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace minoTec.Interface
{
    public interface IGalleryItemDrawer : IDisposable
    {
        Color ForeGroundColor { get; set; }
        void DrawItem(Graphics g, IGalleryItem item, Rectangle r);
        void DrawItem(Graphics g, IGalleryItem item, Rectangle r, bool highLighted);
    }

    public interface IGalleryItem
    {
        string Name { get; set; }
    }

    #region gallery item collections interfaces
    /// <summary>
    /// Index-based collection: FindByName returns an int index, SwitchItems takes two positions,
    /// and DeleteItem reports its outcome as a bool.
    /// </summary>
    public interface IGradientCollections : IEnumerable<GradientGalleryItem>
    {
        int Count { get; }
        GradientGalleryItem this[int index] { get; set; }
        List<GradientGalleryItem> Data { get; set; }

        void Clear();
        void AddItem(GradientGalleryItem item);
        void SetValue(List<GradientGalleryItem> vItems);
        bool DeleteItem(int index);
        int FindByName(string name);
        bool SwitchItems(int index0, int index1);
        void CopyFrom(IGradientCollections data);
    }

    /// <summary>
    /// Mirrors the gradient collection, and adds a DataChanged event, TriggerEvent_DataChanged to
    /// raise it by hand, InitWithSystemLineStyles, and CopyTo for filling a caller's list.
    /// </summary>
    public interface ILineStyleCollection : IEnumerable<LineStyleGalleryItem>
    {
        int Count { get; }
        LineStyleGalleryItem this[int index] { get; set; }
        List<LineStyleGalleryItem> Data { get; set; }

        event EventHandler DataChanged;     // notify the listener that the data changed

        void Clear();
        void InitWithSystemLineStyles();
        void AddItem(LineStyleGalleryItem item);
        void UpdateWithData(List<LineStyleGalleryItem> vItems);
        bool DeleteItem(int index);
        int FindByName(string name);
        bool SwitchItems(int index0, int index1);
        void CopyFrom(ILineStyleCollection data);
        void CopyTo(List<LineStyleGalleryItem> vItems);
        void TriggerEvent_DataChanged();
    }
    #endregion

    #region Gallery items display interfaces
    // used by gallery items
    public interface IGalleryItemsDisplayer
    {
        int Count { get; }
        Size PreferedItemSize { get; }
        int PreferedColumnCount { get; }
        int PreferedRowCountInView { get; }

        void DrawItem(Graphics g, int index, Rectangle r);
        void DrawItem(Graphics g, int index, Rectangle r, bool highLighted);

        /// <summary>
        /// Index check offered alongside the index-based DrawItem and GetItemName.
        /// </summary>
        bool IsIndexValid(int index);
        string GetItemName(int index);
    }

    // used by listview items
    public interface IListItemsDisplayer
    {
        int Count { get; }
        int PreferedItemWidth { get; }
        int PreferedItemHeight { get; }

        void DrawItem(Graphics g, int index, Rectangle r, bool highLighted);
        bool IsIndexValid(int index);
    }

    // reserved for special case; currently, for highlighter use
    public interface IHighlighterProvider
    {
        /// <summary>
        /// Takes a SimpleColor instance and returns only invertColors through out;
        /// UpdateHighlightSettings passes the same pair back in.
        /// </summary>
        void GetHighlightSettings(SimpleColor highlightColor, out bool invertColors);
        void UpdateHighlightSettings(SimpleColor highlightColor, bool invertColors);
    }
    #endregion

}
