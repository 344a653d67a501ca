namespace minoTec.Interface
{
    /// <summary>
    /// Shape of the waves of a wavy line. SineWave and ZigZagLine2 put their waves on one side of the
    /// line only; the others on both sides.
    /// </summary>
    public enum WavePatternType
    {
        CosineWave,
        SineWave,
        HalfWave,
        ZigZagLine,
        ZigZagLine2,
        SquareLine,
    }
}
