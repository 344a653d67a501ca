using System.Drawing;
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Items shown in a style list, drawn by DrawItem.
    /// </summary>
    public interface IStyleItemsProvider : IEnumerable<IDataSettings>
    {
        int Count { get; }
        List<IDataSettings> GetItems();

        // client code should supply correct data instance, e.g., MRUItemSettings
        IDataSettings CreateNewItem();
        /// <summary>
        /// Draws one item inside rectangle r, for example as a list entry.
        /// </summary>
        void DrawItem(Graphics g, Rectangle r, IDataSettings item);
    }
}
