/*
 * Represents a fraction of two unsigned integers with a default denominator of 1. It converts to
 * double either as an unsigned value or, through SignedDoubleValue, with the numerator's bits read
 * as a signed int. Addition and multiplication build a new Fraction from cross products and never
 * reduce the result.
 */
namespace minoTec.Interface
{
    public class Fraction
    {
        private uint _numerator;
        private uint _denumerator = 1;

        public uint Numerator
        {
            get { return _numerator; }
            set { _numerator = value; }
        }

        public uint Denumerator
        {
            get { return _denumerator; }
            set { _denumerator = value; }
        }

        public double DoubleValue
        {
            get
            {
                double rtn = 0.0;
                // A denominator of 0 or 1 returns the numerator itself, so 5/0 gives 5 rather than
                // a division.
                if (_denumerator <= 1)
                {
                    rtn = _numerator;
                }
                else
                {
                    rtn = ((double)_numerator) / _denumerator;
                }
                return rtn;
            }
        }

        public double SignedDoubleValue
        {
            get
            {
                double rtn = 0.0;
                // The cast reinterprets the bits, so a numerator of 4294967295 becomes -1, and
                // 4294967295/2 yields -0.5.
                int num = (int)_numerator;
                if (_denumerator <= 1)
                {
                    rtn = (double)num;
                }
                else
                {
                    rtn = ((double)num) / _denumerator;
                }
                return rtn;
            }
        }

        public Fraction(uint num, uint den)
        {
            _numerator = num;
            _denumerator = den;
        }

        public Fraction(uint num)
        {
            _numerator = num;
        }


        public override string ToString()
        {
            string s;
            if (_denumerator == 1)
            {
                s = string.Format("{0}", _numerator);
            }
            else
            {
                s = string.Format("{0}/{1}", _numerator, _denumerator);
            }
            return s;
        }

        
        public static Fraction operator +(Fraction a, Fraction b)
        {
            // Example: 1/2 + 1/3 gives (1*3 + 1*2)/(2*3) = 5/6, while 1/2 + 1/2 gives 4/4, not
            // 1/1.
            return new Fraction((a._numerator * b._denumerator) + (b._numerator * a._denumerator),
                a._denumerator * b._denumerator);
        }

        public static Fraction operator *(Fraction a, Fraction b)
        {
            return new Fraction(a._numerator * b._numerator, a._denumerator * b._denumerator);
        }
        

        public static implicit operator double(Fraction f)
        {
            // Unlike DoubleValue, this divides even when the denominator is 0, giving positive
            // infinity, or NaN for 0/0.
            return f._numerator / (double)f._denumerator;
        }

    }
}
