/*
 * Split progress states: Inactive is -1, then 0 to 2 in step order.
 */
namespace minoTec.Editor
{
    enum SplitStatus : int
    {
        Inactive = -1,
        WillSetStartingPosition = 0,
        WillSetEndingPosition = 1,
        Done = 2
    }
}
