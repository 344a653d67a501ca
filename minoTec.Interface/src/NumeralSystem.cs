namespace minoTec.Interface
{
    /// <summary>
    /// Base a number is written in.
    /// </summary>
    public enum NumeralSystem
    {
        Decimal,
        Hex,
    }
}
