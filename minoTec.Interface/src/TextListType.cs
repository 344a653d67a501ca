namespace minoTec.Interface
{
    /// <summary>
    /// Kind of list a text paragraph forms.
    /// </summary>
    public enum TextListType
    {
        None,
        Bulleted,
        Numbered,
    }
}
