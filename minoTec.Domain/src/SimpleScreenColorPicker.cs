using System.Collections.Generic;
using System.Drawing;

using minoTec.Interface;

namespace minoTec.Domain
{
    /// <summary>
    /// Picks colours on the screen like ScreenColorPicker, for a caller that takes them itself:
    /// nothing goes to the clipboard or to the recent colours.
    /// </summary>
    internal class SimpleScreenColorPicker : ScreenColorPicker
    {
        public SimpleScreenColorPicker(KnowAboutMsgBoxController knowAboutMsgBoxController, ScreenOperationSettings operationSettings)
            : base(knowAboutMsgBoxController, operationSettings)
        {
        }

        /// <summary>
        /// The colours picked, in the order picked.
        /// </summary>
        public List<Color> SelectedColors
        {
            get { return _selectedColors; }
        }

        public override void ProcessAllDataInput()
        {
        }
    }
}
