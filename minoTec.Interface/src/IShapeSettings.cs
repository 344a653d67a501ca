using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// NoChange is -1 and the four operations are pinned to 0..3, so reordering the members does
    /// not change their values.
    /// </summary>
    public enum ChangeFontSizeOperation
    {
        NoChange = -1,
        IncreaseToNextLarger = 0,   // increase the font size to next larger supported font size
        DecreaseToNextSmaller = 1,  // decrease the font size to next smaller supported font size
        IncreaseByOne = 2,
        DecreaseByOne = 3,
    }

    public enum HorizontalDirection
    {
        Left = 0,
        Right = 1,
    }
}
