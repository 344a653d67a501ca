namespace minoTec.Interface
{
    /// <summary>
    /// Shape drawn behind a number or letter stamp; Custom uses a shape the user chose.
    /// </summary>
    public enum StampShapeType
    {
        Circle,
        Rectangle,
        RoundRectangle,
        Diamond,
        Custom,
    }
}
