/*
 * Pairs a number of bytes with the unit symbol that names it, as public fields.
 */
namespace minoTec.Utility
{
    internal class ByteUnitDefinition
    {
        public ByteUnitDefinition(long numBytes, string unitSymbol)
        {
            _base = numBytes;
            _unitSymbol = unitSymbol;
        }

        public long _base;
        public string _unitSymbol;
    }
}
