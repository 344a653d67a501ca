// Stand-in for Microsoft.Office.Core (office.dll), the Office shared type library: only the
// enumerations the exporters pass to Excel and PowerPoint, with the values Office gives them.
// Office is a host program that cannot be had here; see the README.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// Office's three-state boolean.
    /// </summary>
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1
    }

    /// <summary>
    /// The point of a shape that stays put when it is scaled.
    /// </summary>
    public enum MsoScaleFrom
    {
        msoScaleFromTopLeft = 0
    }
}
