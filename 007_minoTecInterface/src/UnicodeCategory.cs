namespace minoTec.Interface
{
    /// <summary>
    /// Block of Unicode characters the special-symbol chooser offers (this program's own grouping,
    /// not System.Globalization.UnicodeCategory). All stands for every block together.
    /// </summary>
    public enum UnicodeCategory
    {
        All,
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
    }
}
