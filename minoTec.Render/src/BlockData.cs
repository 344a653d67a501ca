namespace minoTec.Render
{
    /// <summary>
    /// Block with internal sizes that default to DefaultInternalSize.
    /// </summary>
    public class BlockData
    {
        private double _cxInternal;
        private double _cyInternal;

        /// <summary>
        /// Gets/sets the size of the rectangle
        /// </summary>
        public double CXInternal
        {
            get { return _cxInternal; }
            set { _cxInternal = value; }
        }

        /// <summary>
        /// Gets/sets the size of the rectangle
        /// </summary>
        public double CYInternal
        {
            get { return _cyInternal; }
            set { _cyInternal = value; }
        }

        public BlockData()
        {
            _cxInternal = minoTec.Interface.Constants.DefaultInternalSize;
            _cyInternal = minoTec.Interface.Constants.DefaultInternalSize;
        }
    }
}
