/*
 * Adds a signed byte offset to a native pointer using 64-bit arithmetic.
 */
using System;

namespace minoTec.Utility
{
    public class UtilPointer
    {
        public static IntPtr Add(IntPtr ptr, int offSet)
        {
            return new IntPtr( ptr.ToInt64() + offSet);
        }
    }
}
