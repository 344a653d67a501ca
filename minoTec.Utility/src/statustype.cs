/*
 * Defines a two-value enum that is visible only inside this assembly.
 */
#region Using Directives


#endregion

namespace minoTec.Utility
{
    internal enum StatusType { On, Off }
}
