/*
 * Unknown is -1, so ImageOperation is 0 and is default(ImageContextMenuType).
 */
using System.Windows.Forms;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Domain
{
    enum ImageContextMenuType
    {
        Unknown = -1,
        ImageOperation,
        DragNDrop
    }
}
