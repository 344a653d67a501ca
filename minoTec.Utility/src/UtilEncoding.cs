/*
 * Decodes byte buffers as ASCII through one shared encoder, so bytes above 127 become '?'. Each
 * overload returns an empty string for a null or empty buffer, and the length overloads do the
 * same for a non-positive length.
 */
using System.Text;

namespace minoTec.Utility
{
    public class UtilEncoding
    {
        private static ASCIIEncoding _encoding = new ASCIIEncoding();

        public static string GetStringFromBuffer(byte[] buf)
        {
            if (buf == null || buf.Length == 0)
                return "";
            return _encoding.GetString(buf);
        }

        public static string GetStringFromBuffer(byte[] buf, int len)
        {
            if (buf == null || buf.Length == 0 || len <= 0)
                return "";
            return _encoding.GetString(buf, 0, len);
        }

        /// <summary>
        /// nPos is not checked here, so an offset range past the buffer end makes GetString throw.
        /// </summary>
        public static string GetStringFromBuffer(byte[] buf, int nPos, int len)
        {
            if (buf == null || buf.Length == 0 || len <= 0)
                return "";
            return _encoding.GetString(buf, nPos, len);
        }

    }
}
