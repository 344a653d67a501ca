namespace minoTec.Interface
{
    /// <summary>
    /// Block of Unicode characters the special-symbol chooser offers (this program's own grouping,
    /// not System.Globalization.UnicodeCategory). All stands for every block together. Latin1
    /// is 0: the chooser's subset list starts with it and selects item 0 by default.
    /// </summary>
    public enum UnicodeCategory
    {
        Latin1,
        LatinExtendedA,
        LatinExtendedB,
        IPAExtensions,
        Greek,
        LetterLikeSymbols,
        NumberForms,
        Arrows,
        MathematicalOperators,
        EnclosedAlphanumerics,
        BoxDrawing,
        MiscellaneousSymbols,
        Dingbats,
        All,
    }
}
