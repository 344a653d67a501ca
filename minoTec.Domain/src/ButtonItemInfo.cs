/*
 * Plain record that pairs a toolstrip button with its category type and its number of sub-buttons,
 * exposed as public fields.
 */
using System.Windows.Forms;
using minoTec.Interface;

namespace minoTec.Domain
{
    internal class ButtonItemInfo
    {
        public ButtonCategoryType _type;

        public ToolStripButton _btn;

        public int _numSubButtons;

        public ButtonItemInfo(ButtonCategoryType type, ToolStripButton btn, int numSubButtons)
        {
            _type = type;
            _btn = btn;
            _numSubButtons = numSubButtons;
        }
    }
}
