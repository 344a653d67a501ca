namespace minoTec.Editor
{
    // class FlatArrow2Editor
    internal class FlatArrow2Editor : FlatArrowEditor
    {
        #region Constructor

        /// <summary>
        /// Uses the flat arrow editing unchanged for the second flat arrow shape.
        /// </summary>
        public FlatArrow2Editor()
            : base()
        {
        }

        #endregion Constructor

    }  // the end of class FlatArrow2Editor
}
