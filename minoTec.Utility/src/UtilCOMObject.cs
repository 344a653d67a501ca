/*
 * Decrements a COM object's runtime-callable wrapper count, ignoring null so callers needn't
 * check.
 */
using System.Runtime.InteropServices;

namespace minoTec.Utility
{
    public class UtilCOMObject
    {
        public static void ReleaseCOMObject(object obj)
        {
            if (obj != null)
            {
                Marshal.ReleaseComObject(obj);
            }
        }
    }
}
