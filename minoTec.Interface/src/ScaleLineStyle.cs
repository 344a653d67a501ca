namespace minoTec.Interface
{
    /// <summary>
    /// Where the main line of a scale line lies in its bar: centred (tics cross it), on the top
    /// edge (tics drop down) or on the bottom edge (tics rise).
    /// </summary>
    public enum ScaleLineStyle
    {
        Mid,
        Up,
        Down,
    }
}
