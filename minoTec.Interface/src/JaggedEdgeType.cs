namespace minoTec.Interface
{
    /// <summary>
    /// None is -1; the wavy patterns (up to CubicSineWithUpperSurge) come first, then the irregular
    /// ones (SlashLine to IrregularLine2): JaggedLineHelper tests these ranges by value.
    /// </summary>
    public enum JaggedEdgeType
    {
        None = -1,
        SinglePeakSine,
        Sine,
        SingleSurgeSine,
        CubicSine,
        CubicSineWithLowerSurge,
        CubicSineWithUpperSurge,
        SlashLine,
        IrregularLine1,
        IrregularLine2,
    }
}
