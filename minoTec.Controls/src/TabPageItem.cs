/*
 * Pairs a ShapeSettingsType value with the TabPage that shows it, as two public fields set by the
 * constructor.
 */
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Controls
{
    class TabPageItem
    {
        public ShapeSettingsType _properties;
        public TabPage _tabPage;
        public TabPageItem(ShapeSettingsType properties, TabPage tabPage)
        {
            _properties = properties;
            _tabPage = tabPage;
        }
    }
}
