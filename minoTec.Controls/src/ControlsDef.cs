namespace minoTec.Controls
{
    /// <summary>
    /// Defines common constants or static objects that might be shared among
    /// minoTec.Controls. 
    /// </summary>
    class ControlsDef
    {
        #region ---- static object or constant ----
        /// <summary>
        /// Normal title bar color.
        /// </summary>
        public static System.Drawing.Color TitleBarNormalColor = System.Drawing.Color.FromArgb(
            180,
            207,
            84);

        /// <summary>
        /// Title bar color, when disabled.
        /// </summary>
        public static System.Drawing.Color TitleBarDisabledColor = System.Drawing.Color.LightGray;

        #endregion
    }
}
