/*
 * The four Horizontal members take the values 0 to 3 and the Vertical members take 4 to 7.
 */
using minoTec.Interface;

namespace minoTec.Domain
{
    #region Enumerates
   
    internal enum SplitDirResult
    {
        HorizontalKeepBoth,
        HorizontalKeepTop,
        HorizontalKeepBottom,
        HorizontalKeepMid,

        VerticalKeepBoth,
        VerticalKeepLeft,
        VerticalKeepRight,
        VerticalKeepMid
    }
    #endregion
}
