/*
 * Defines a three-value enum that is visible only inside this assembly.
 */
#region using


#endregion

namespace minoTec.Utility
{
    internal enum MouseMode { Entering, Out, Press }
}
