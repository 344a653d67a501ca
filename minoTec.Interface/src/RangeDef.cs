namespace minoTec.Interface
{
    /// <summary>
    /// Define an range of number.
    /// </summary>
    public class RangeDef
    {
        private int _low;
        private int _high;

        /// <summary>
        /// Gets or sets the low value.
        /// </summary>
        public int Low
        {
            get
            {
                return _low;
            }
            set
            {
                _low = value;
            }
        }

        /// <summary>
        /// Gets or sets the high value.
        /// </summary>
        public int High
        {
            get
            {
                return _high;
            }
            set
            {
                _high = value;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public RangeDef()
        {
            _low  = 0;
            _high = 0;
        }

        /// <summary>
        /// The values are stored as given and never swapped or validated.
        /// </summary>
        public RangeDef(int low, int high)
        {
            _low  = low;
            _high = high;
        }
    }
}
