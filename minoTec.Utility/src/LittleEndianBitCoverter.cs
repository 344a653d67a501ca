/*
 * Converts primitive values to and from byte arrays in little-endian order on any machine. Each
 * GetBytes call takes BitConverter's output and reverses it only when the platform is big-endian.
 * Each To method reads the buffer directly on a little-endian platform; otherwise it reverses a
 * copy first and then reads it with BitConverter from index 0.
 */
using System;

namespace minoTec.Utility
{
    public class LittleEndianBitCoverter
    {
        #region char

        public static byte[] GetBytes(char value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            // For example, on either platform the char 'A' becomes { 0x41, 0x00 }.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static char ToChar(byte[] buf)
        {
            // On little-endian machines the bytes are read as they are from index 0, so bytes
            // beyond the type's size are ignored.
            if (BitConverter.IsLittleEndian)
            {
                return BitConverter.ToChar(buf , 0);
            }
            // On big-endian machines the whole buffer is reversed, so it must be exactly the
            // type's size; with a longer buffer, bytes from its far end would land at index 0.
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            // Copying keeps the caller's array unchanged. A null buffer throws
            // ArgumentNullException here, as it does in BitConverter.
            Array.Copy(buf, buf1, count);
            Array.Reverse(buf1);

            return BitConverter.ToChar(buf1, 0);
        }
        #endregion

        #region short
        public static byte[] GetBytes(short value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            // Least significant byte first, so 0x0102 becomes { 0x02, 0x01 }.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static short ToInt16(byte[] buf)
        {
            if (BitConverter.IsLittleEndian)
            {
                return BitConverter.ToInt16(buf , 0);
            }
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            Array.Copy(buf, buf1, count);
            Array.Reverse(buf1);

            return BitConverter.ToInt16(buf1, 0);
        }
        #endregion

        #region ushort
        public static byte[] GetBytes(ushort value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static ushort ToUInt16(byte[] buf)
        {
            if (BitConverter.IsLittleEndian)
            {
                return BitConverter.ToUInt16(buf, 0);
            }
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            Array.Copy(buf, buf1, count);
            Array.Reverse(buf1);

            return BitConverter.ToUInt16(buf1, 0);
        }
        #endregion

        #region int
        public static byte[] GetBytes(int value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            // For example, 1 becomes { 0x01, 0x00, 0x00, 0x00 } and -1 becomes four 0xFF bytes.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static int ToInt32(byte[] buf)
        {
            if (BitConverter.IsLittleEndian)
            {
                return BitConverter.ToInt32(buf, 0);
            }
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            Array.Copy(buf, buf1, count);
            // Reversing a copy of { 0x01, 0, 0, 0 } gives { 0, 0, 0, 0x01 }, which a big-endian
            // BitConverter reads back as 1.
            Array.Reverse(buf1);

            return BitConverter.ToInt32(buf1, 0);
        }
        #endregion

        #region uint
        public static byte[] GetBytes(uint value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static uint ToUInt32(byte[] buf)
        {
            if (BitConverter.IsLittleEndian)
            {
                return BitConverter.ToUInt32(buf, 0);
            }
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            Array.Copy(buf, buf1, count);
            Array.Reverse(buf1);

            return BitConverter.ToUInt32(buf1, 0);
        }
        #endregion

        #region long
        public static byte[] GetBytes(long value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            // Eight bytes, least significant first, so 256 becomes { 0x00, 0x01, 0, 0, 0, 0, 0, 0
            // }.
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static long ToInt64(byte[] buf)
        {
            if (BitConverter.IsLittleEndian)
            {
                return BitConverter.ToInt64(buf, 0);
            }
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            Array.Copy(buf, buf1, count);
            Array.Reverse(buf1);

            return BitConverter.ToInt64(buf1, 0);
        }
        #endregion

        #region ulong
        public static byte[] GetBytes(ulong value)
        {
            byte[] buf = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(buf);
            }
            return buf;
        }

        public static ulong ToUInt64(byte[] buf)
        {
            if (BitConverter.IsLittleEndian)
            {
                // The same rule holds for the unsigned readers: on little-endian machines only the
                // first eight bytes are read.
                return BitConverter.ToUInt64(buf, 0);
            }
            int count = (buf != null) ? buf.Length : 0;
            byte[] buf1 = new byte[count];
            Array.Copy(buf, buf1, count);
            Array.Reverse(buf1);

            return BitConverter.ToUInt64(buf1, 0);
        }
        #endregion
    }
}
