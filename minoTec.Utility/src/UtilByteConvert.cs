/*
 * Formats a byte count as a short string in binary units (B, K, M, G, T, each 1024 times the
 * previous) with a chosen number of decimals. ToString uses ConvertBytes to split the count into a
 * unit index, whole units and a remainder. It then rounds the fraction, and if rounding carries to
 * a whole unit it splits again, so the carry can move the value to the next unit.
 */
namespace minoTec.Utility
{
    public class UtilByteConvert
    {
        #region ------------------ Base type byte
        
            /// <summary>
            /// The table must stay sorted by ascending _base, because DeterminUnitCategory stops at
            /// the first base larger than the value. Counts of 1024 T or more stay in T.
            /// </summary>
            private static ByteUnitDefinition[] _units = {
                                                new ByteUnitDefinition( 1L, "B" ),
                                                new ByteUnitDefinition( 1024L, "K" ),
                                                new ByteUnitDefinition( 1048576L, "M" ),
                                                new ByteUnitDefinition( 1073741824L, "G" ),
                                                new ByteUnitDefinition( 1099511627776L, "T" )
            };
        
        #endregion
        
        // Method
            
		public static string ToString( long bytes, int decimals )
		{
            if (decimals < 0)
            {
                decimals = 0;
            }
            
            int  indexUnit; 
            long nInteger;
            long nRemaining;
            
            ConvertBytes( bytes, out indexUnit, out nInteger, out nRemaining );

            if (indexUnit < 0 || indexUnit >= _units.Length)
            {
                return "";
            }

            
            double dfDecimal = (double)nRemaining / (double)(_units[indexUnit]._base);
            double dfRoundValue = CalcRoundValue( dfDecimal, decimals );
            // Example: 1,048,572 bytes with one decimal is 1023 K plus 1020 bytes. 1020/1024 =
            // 0.996, and adding 0.05 reaches 1.0, so the count becomes 1024 K, which ConvertBytes
            // turns into 1 M with no remainder.
            if (dfRoundValue >= 1.0)
            {
                dfDecimal = 0;
                nInteger++;
                ConvertBytes( nInteger * _units[indexUnit]._base, out indexUnit, out nInteger, out nRemaining );
            }
            
			return UtilConverter.ToString( (double)nInteger + dfDecimal, decimals ) + _units[indexUnit]._unitSymbol;
		}

        
    #region -------- Help functions

		private static int DeterminUnitCategory( long bytes )
		{
            int indexCat = -1;
            int nCategories = _units.Length;
            
            int i = 0;
			while (i < nCategories)
			{
				if (bytes >= _units[i]._base)
				{
					i++;
				}
				else
				{
					break;
				}
			}
            indexCat = i - 1;
            if (indexCat < 0)
            {
                indexCat = 0;
            }
            
			return  indexCat;
		}

		private static void ConvertBytes( long bytes, out int indexUnit, out long nInteger, out long nRemaining )
        {
            indexUnit = 0;
            nInteger = 0;
            nRemaining = 0;
            // Zero or negative counts stay at unit B with a value of 0.
            if (bytes > 0)
            {
                indexUnit = DeterminUnitCategory( bytes );

                nInteger = bytes / _units[indexUnit]._base;
                nRemaining = bytes % _units[indexUnit]._base;
            }
		}

        private static double CalcRoundValue( double value, int nDecimals )
        {
            double dfplus = 1;
            
            for (int i = 0; i < nDecimals; i++)
            {
                dfplus *= 10.0;
            }
            
            // Adds half of the last shown decimal place, for example 0.05 for one decimal. A
            // result of 1.0 or more means the fraction would display as a full unit.
            return value + 0.5 / dfplus;
        }

    #endregion
        
    }
}
