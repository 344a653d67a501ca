using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents a value in degree-minute-second format.
    /// </summary>
    public class MeasureDMS
    {
        private double _degree;
        private double _minute;
        private double _second;

        /// <summary>
        /// Gets or sets the degree component of this value.
        /// </summary>
        public double Degree
        {
            get { return _degree; }
            // The degree is not normalized; only minute and second are wrapped.
            set { _degree = value; }
        }

        /// <summary>
        /// Gets or sets the minute component of this value.
        /// </summary>
        public double Minute
        {
            get { return _minute; }
            set { _minute = NormalizeValue(value); }
        }

        /// <summary>
        /// Gets or sets the second component of this value.
        /// </summary>
        public double Second
        {
            get { return _second; }
            set { _second = NormalizeValue(value); }
        }

        public MeasureDMS() { _degree = 0; _minute = 0; _second = 0; }
        /// <summary>
        /// Goes through the setters, so the minute and second values are normalized; for example,
        /// minute 75 becomes 15.
        /// </summary>
        public MeasureDMS(double degree, double minute, double second)
        {
            Degree = degree;
            Minute = minute;
            Second = second;
        }

        /// <summary>
        /// Returns double value equivalent to this value.
        /// </summary>
        public double GetValue()
        {
            // The sign comes only from the degree. For example, (-10, 30, 0) gives -(10 + 0.5) =
            // -10.5. A negative degree of -0 is positive, so a value such as (-0, 30, 0) can't be
            // negative.
            double degree = Math.Abs(_degree) + (_minute / 60) + (_second / 3600);
            if (_degree < 0)
            {
                degree = -degree;
            }
            return degree;
        }

        private double NormalizeValue(double value)
        {
            // The C# remainder keeps the sign of the dividend, so -70 gives -10, and then it is
            // clamped to 0. 130 becomes 10.
            value = value % 60;
            if (value < 0)
            {
                value = 0;
            }
            return value;
        }
    }
}
