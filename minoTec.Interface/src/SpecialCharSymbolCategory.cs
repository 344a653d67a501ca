namespace minoTec.Interface
{
    /// <summary>
    /// Special character symbol category
    /// </summary>
    public class SpecialCharSymbolCategory
    {
        #region Member Data

        private UnicodeCategory _cateogry;
        /// <summary>
        /// Unicode category
        /// </summary>
        public UnicodeCategory Category
        {
            get
            {
                return _cateogry;
            }
            set
            {
                _cateogry = value;
            }
        }

        private string _name;
        /// <summary>
        /// Category name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Stored as given. Nothing checks that the low boundary is below the high one, and this
        /// class does not define whether the bounds are inclusive.
        /// </summary>
        private int _boundaryLow;
        /// <summary>
        /// Low boundary value
        /// </summary>
        public int LowBoundary 
        {
            get
            { 
                return _boundaryLow; 
            } 
            set
            {
                _boundaryLow = value;
            }
        }

        private int _boundaryHigh;
        /// <summary>
        /// High boundary value
        /// </summary>
        public int HighBoundary
        { 
            get
            {
            return _boundaryHigh; 
            }
            set
            {
                _boundaryHigh = value;
            } 
        }
        
        #endregion

        /// <summary>
        /// Construct a special character symbol with a given category
        /// </summary>
        /// <param name="cateogry">category</param>
        /// <param name="name">name</param>
        /// <param name="boundaryLow">lowest value</param>
        /// <param name="boundaryHigh">highest value</param>
        public SpecialCharSymbolCategory(UnicodeCategory cateogry, string name, int boundaryLow, int boundaryHigh)
        {
            // All four values are taken with no validation, and the name may be null.
            _cateogry = cateogry;
            _name = name;
            _boundaryLow = boundaryLow;
            _boundaryHigh = boundaryHigh;
        }
    }
}
