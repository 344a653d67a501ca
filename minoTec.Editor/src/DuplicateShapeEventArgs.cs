namespace minoTec.Editor
{
    /// <summary>
    /// class DuplicateShapeEventArgs
    /// It records the duplication of the shapes caused by dragging.
    /// </summary>
    public class DuplicateShapeEventArgs : MoveShapeEventArgs
    {
        /// <summary>
        /// constructor
        /// </summary>
        public DuplicateShapeEventArgs() :
            base()
        {
        }
    }
}
