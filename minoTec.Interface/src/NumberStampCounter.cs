/*
 * Holds a two-part running number, a top-level and a second-level value that both start at 1, and
 * moves it forward according to a SecondLevelNumberSettings. When the settings are null or
 * UseSecondLevelNumber is off, only the top-level number advances and appears in text.
 * AdvanceNumber steps the second-level value through a start/end window and carries over into the
 * top level. FastAdvanceNumber jumps straight to the next top-level number. ConvertToString
 * renders the current pair with the separator.
 */
namespace minoTec.Interface
{
    public class NumberStampCounter
    {
        private int _topLevelNumber = 1;
        private int _secondLevelNumber = 1;

        public int TopLevelNumber { get { return _topLevelNumber; } set { _topLevelNumber = value; } }
        public int SecondLevelNumber { get { return _secondLevelNumber; } set { _secondLevelNumber = value; } }

        public NumberStampCounter()
        {
        }

        public NumberStampCounter(int topLevelNumber, int secondLevelNumber)
        {
            _topLevelNumber = topLevelNumber;
            _secondLevelNumber = secondLevelNumber;
        }

        public void SetData(int topLevelNumber, int secondLevelNumber)
        {
            _topLevelNumber = topLevelNumber;
            _secondLevelNumber = secondLevelNumber;
        }

        public void CopyFrom(NumberStampCounter data)
        {
            if (data != null)
            {
                TopLevelNumber = data.TopLevelNumber;
                SecondLevelNumber = data.SecondLevelNumber;
            }
        }

        public void Reset()
        {
            _topLevelNumber = 1;
            _secondLevelNumber = 1;
        }

        /// <summary>
        /// With StartNumber 1 and EndNumber 4, the second level goes 1→2→3; the next step reaches
        /// 4, which is not below EndNumber, so it resets to 1 and the top level goes up by one.
        /// EndNumber itself is therefore never kept.
        /// </summary>
        public void AdvanceNumber(SecondLevelNumberSettings settings)
        {
            if (settings != null && settings.UseSecondLevelNumber)
            {
                _secondLevelNumber++;
                // A counter that sits below the window, such as the default 1 when StartNumber is
                // 5, is lifted straight to StartNumber instead of counting up to it.
                if (_secondLevelNumber < settings.StartNumber)
                    _secondLevelNumber = settings.StartNumber;

                if (_secondLevelNumber >= settings.EndNumber)
                {
                    _secondLevelNumber = settings.StartNumber;
                    _topLevelNumber++;
                }
            }
            else
            {
                _topLevelNumber++;
            }
        }

        /// <summary>
        /// This ignores EndNumber and the current second-level value and always begins a new
        /// top-level group at StartNumber.
        /// </summary>
        public void FastAdvanceNumber(SecondLevelNumberSettings settings)
        {
            if (settings != null && settings.UseSecondLevelNumber)
            {
                _topLevelNumber++;
                _secondLevelNumber = settings.StartNumber;
            }
            else
            {
                _topLevelNumber++;
            }
        }

        public string ConvertToString(SecondLevelNumberSettings settings)
        {
            if (settings != null && settings.UseSecondLevelNumber)
            {
                // For example, top 3, separator "-" and second 2 give "3-2".
                return string.Format("{0}{1}{2}", _topLevelNumber, settings.SeperatorSymbol, _secondLevelNumber);
            }
            return _topLevelNumber.ToString();
        }

        /// <summary>
        /// Both numbers are compared even when the second level is not in use, so two counters that
        /// print the same text can still be unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == this)
                return true;

            if (obj is NumberStampCounter other)
            {
                return (TopLevelNumber == other.TopLevelNumber) && (SecondLevelNumber == other.SecondLevelNumber);
            }
            return false;
        }
    }
}
