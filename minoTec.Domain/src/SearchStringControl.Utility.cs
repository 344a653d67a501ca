/*
 * Two-value mode; Search is 0, so default(SearchDialogMode) is Search.
 */
using System.Windows.Forms;
using minoTec.Utility;

namespace minoTec.Domain
{
    internal enum SearchDialogMode
    {
        Search,
        Replace
    }
}
