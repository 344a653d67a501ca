namespace minoTec.Render
{
    /// <summary>
    /// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of a byte block; the image resource
    /// managers compare it to tell whether an embedded image's bytes changed.
    /// </summary>
    internal static class CRC32
    {
        private static readonly uint[] s_table = CreateTable();

        /// <summary>
        /// 0 for null or empty data.
        /// </summary>
        public static uint CalcCrc32(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return 0;
            }

            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc = s_table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            return ~crc;
        }

        private static uint[] CreateTable()
        {
            uint[] table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                {
                    c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
                }
                table[i] = c;
            }
            return table;
        }
    }
}
