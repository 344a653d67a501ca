namespace minoTec.Utility
{
    /// <summary>
    /// Kind of a rotation angle (UtilValue.DetermineRotationType): none, one of the right angles,
    /// or any other angle.
    /// </summary>
    public enum RotationType
    {
        None,
        Rotate90,
        Rotate180,
        Rotate270,
        Arbitrary,
    }
}
