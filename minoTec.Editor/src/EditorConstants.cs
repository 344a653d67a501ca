namespace minoTec.Editor
{
    // class EditorConstants
    internal class EditorConstants
    {
        #region Constant

        /// <summary>
        /// Distance of the rotate handle; the unit is not fixed by the code in this file.
        /// </summary>
        public const int RotatePointDistance = 80;

        #endregion Constant

    }  // the end of class EditorConstants
}
