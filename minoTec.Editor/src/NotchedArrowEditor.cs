/*
 * Edits notched arrows with the block arrow editing behavior unchanged.
 */
using System.Windows.Forms;

using minoTec.Utility;

using minoTec.Render;

using minoTec.Interface;

namespace minoTec.Editor
{
    internal class NotchedArrowEditor : BlockArrowEditor
    {
        public NotchedArrowEditor()
        {

        }
    }
}
