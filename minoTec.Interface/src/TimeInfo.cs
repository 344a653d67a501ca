/*
 * Stores a time of day as hours, minutes, seconds and milliseconds, clamping each setter to its
 * valid range instead of carrying the overflow into the next unit. It formats the time with the
 * current culture's decimal separator before the milliseconds.
 */
using System.Globalization;

namespace minoTec.Interface
{
    public class TimeInfo
    {
        private int _hours;
        private int _minutes;
        private int _seconds;
        private int _milliseconds;

        /// <summary>
        /// Out-of-range input is pinned, not wrapped: 25 stores 23 and -1 stores 0. Minutes and
        /// seconds work the same way up to 59.
        /// </summary>
        public int Hour
        {
            get { return _hours; }
            set
            {
                _hours = value;
                if (_hours < 0)
                {
                    _hours = 0;

                }
                else if (_hours > 23)
                {
                    _hours = 23;
                }
            }
        }
        public int Minute
        {
            get { return _minutes; }
            set
            {
                _minutes = value;
                if (_minutes < 0)
                {
                    _minutes = 0;

                }
                else if (_minutes > 59)
                {
                    _minutes = 59;
                }
            }
        }
        public int Second
        {
            get { return _seconds; }
            set
            {
                _seconds = value;
                if (_seconds < 0)
                {
                    _seconds = 0;
                }
                else if (_seconds > 59)
                {
                    _seconds = 59;
                }
            }
        }

        /// <summary>
        /// The range is 0..999, so 1500 stores 999 rather than adding a second.
        /// </summary>
        public int Millisecond
        {
            get { return _milliseconds; }
            set
            {
                _milliseconds = value;
                if (_milliseconds < 0)
                {
                    _milliseconds = 0;
                }
                else if (_milliseconds > 999)
                {
                    _milliseconds = 999;
                }
            }

        }
        public TimeInfo()
        {
            _hours = 0;
            _minutes = 0;
            _seconds = 0;
            _milliseconds = 0;
        }

        /// <summary>
        /// Each field is zero-padded. A time of 9 h, 5 min, 3 s and 7 ms gives 09:05:03.007 when
        /// the current culture's separator is a period, and 09:05:03,007 when it is a comma.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0,2:D2}:{1,2:D2}:{2,2:D2}{3}{4,3:D3}", _hours, _minutes, _seconds, NumberFormatInfo.CurrentInfo.NumberDecimalSeparator, _milliseconds);
        }
    }
}
