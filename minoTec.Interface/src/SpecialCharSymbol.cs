namespace minoTec.Interface
{
    /// <summary>
    /// The special characters
    /// </summary>
    public class SpecialCharSymbol : IGalleryItem
    {
        #region Member Data

        private char _symbol;
        /// <summary>
        /// The symbol character
        /// </summary>
        public char Symbol
        {
            get
            {
                return _symbol;
            }
            set
            {
                _symbol = value;
            }
        }

        private string _name;
        /// <summary>
        /// The name to display. It is standard definition by unicode.(Optional)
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

        #endregion

        #region Construction

        /// <summary>
        /// Construct a special character symbol with default values
        /// </summary>
        public SpecialCharSymbol()
        {
            // '\0' marks a symbol not yet set, and the name starts empty rather than null.
            _symbol = '\0';
            _name = "";
        }

        /// <summary>
        /// Construct a special character symbol with a given character.
        /// </summary>
        /// <param name="symbol"></param>
        public SpecialCharSymbol(char symbol)
        {
            _symbol = symbol;
            _name = "";
        }

        /// <summary>
        /// Construct a special character symbol with a given character and name.
        /// </summary>
        /// <param name="symbol"></param>
        /// <param name="name"></param>
        public SpecialCharSymbol(char symbol, string name)
        {
            _symbol = symbol;
            // The name is stored as given, so unlike the other constructors it can be null here.
            _name = name;
        }

        #endregion

        #region Method Functions

        /// <summary>
        /// Copy values from source
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(SpecialCharSymbol data)
        {
            // A null source is ignored and the current values stay in place.
            if (data != null)
            {
                Symbol = data.Symbol;
                Name = data.Name;
            }
        }

        #endregion
    }
}
