namespace minoTec.Interface
{
    /// <summary>
    /// Left2Right: the top edge ends SecondaryBaseOffset short of the right side; Right2Left: it
    /// starts SecondaryBaseOffset in from the left side.
    /// </summary>
    public enum ShearDirection
    {
        Left2Right,
        Right2Left,
    }
}
