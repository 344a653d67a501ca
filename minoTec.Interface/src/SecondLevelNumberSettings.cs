/*
 * Holds the options for second-level numbering: an on/off flag, start and end numbers that are
 * never negative, and a separator character. The setters clamp each number to 0 or above but do
 * not relate the two numbers to each other. ValidateData repairs an end that is not above the
 * start. The static check reports whether a given pair meets the same rule.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// The second level number settings.
    /// </summary>
    public class SecondLevelNumberSettings
    {
        /// <summary>
        /// MinStartNumber is 0, which is the same floor the StartNumber setter applies. The
        /// defaults give a range from 1 to 9 with "." as the separator.
        /// </summary>
        public const int MinStartNumber = 0;
        public const int DefaultStartNumber = 1;
        public const int DefaultEndNumber = 9;
        public const char DefaultSeparatorSymbol = '.';

        private bool _useSecondLevelNumber;
        private int _startNumber = DefaultStartNumber;
        private int _endNumber = DefaultEndNumber;
        private char _separatorSymbol = DefaultSeparatorSymbol;
        #region  properties 

        /// <summary>
        /// Gets or sets whether use second level number.
        /// </summary>
        public bool UseSecondLevelNumber
        {
            get
            {
                return _useSecondLevelNumber;
            }
            set
            {
                _useSecondLevelNumber = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the start number.
        /// </summary>
        public int StartNumber
        {
            get
            {
                return _startNumber;
            }
            set
            {
                _startNumber = value;

                // A negative start is stored as 0. For example, -2 becomes 0.
                if (_startNumber < 0)
                    _startNumber = 0;
            }
        }

        /// <summary>
        /// Gets or sets the end number.
        /// </summary>
        public int EndNumber
        {
            get
            {
                return _endNumber;
            }
            set
            {
                _endNumber = value;
                // A negative end is stored as 0. Nothing here requires the end to be above the
                // start.
                if (_endNumber < 0)
                    _endNumber = 0;
            }
        }

        /// <summary>
        /// Gets or sets the second level symbol
        /// </summary>
        public char SeperatorSymbol
        {
            get
            {
                return _separatorSymbol;
            }
            set
            {
                _separatorSymbol = value;
            }
        }
        #endregion

        /// <summary>
        /// A null source is ignored. The values pass through the setters, so the non-negative clamp
        /// applies again.
        /// </summary>
        public void CopyFrom(SecondLevelNumberSettings data)
        {
            if (data != null)
            {
                UseSecondLevelNumber = data.UseSecondLevelNumber;
                StartNumber = data.StartNumber;
                EndNumber = data.EndNumber;
                SeperatorSymbol = data.SeperatorSymbol;
            }
        }

        /// <summary>
        /// Restores the same defaults as a new instance, through the properties.
        /// </summary>
        public void Reset()
        {
            UseSecondLevelNumber = false;
            StartNumber = DefaultStartNumber;
            EndNumber = DefaultEndNumber;
            SeperatorSymbol = DefaultSeparatorSymbol;
        }

        /// <summary>
        /// Moves the end to one above the start when it is not already above it. For example, start
        /// 5 and end 3 become start 5 and end 6, and start 4 and end 4 become start 4 and end 5.
        /// </summary>
        public void ValidateData()
        {
            if (EndNumber <= StartNumber)
                EndNumber = StartNumber + 1;
        }

        /// <summary>
        /// Valid only when start is 0 or more and end is strictly greater than start. For example,
        /// (0, 1) is valid, while (0, 0) and (-1, 5) are not.
        /// </summary>
        public static bool AreStartAndEndNumberValid(int start, int end)
        {
            if (start < 0)
                return false;

            if (end <= start)
                return false;

            return true;
        }
    }
}
