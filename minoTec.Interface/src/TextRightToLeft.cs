namespace minoTec.Interface
{
    /// <summary>
    /// Reading direction of text. Unknown means not yet decided, e.g. taken from the input
    /// language when the text is entered.
    /// </summary>
    public enum TextRightToLeft
    {
        Unknown = -1,
        No,
        Yes,
    }
}
