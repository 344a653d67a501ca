namespace minoTec.Domain
{
    /// <summary>
    /// Looks up names already used among the custom tool items, so an input dialog can refuse a
    /// duplicate.
    /// </summary>
    internal interface ICustomToolItemSearcher
    {
        /// <summary>
        /// Whether a category of this name exists.
        /// </summary>
        bool ContainsCategory(string name);
    }
}
