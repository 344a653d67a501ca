/*
 * Holds hue, saturation and lightness as floats, each clamped by its setter to 0 through 1, and
 * formats them as a parenthesized triple.
 */
namespace minoTec.Interface
{
    public class HSLColor
    {

        public HSLColor(float hue, float saturation, float lightness)
        {
            // Assigns through the properties, so out-of-range arguments are clamped, e.g. a hue of
            // 1.2 is stored as 1.0.
            Hue = hue;
            Saturation = saturation;
            Lightness = lightness;
        }

        private float _hue;
        private float _saturation;
        private float _lightness;

        public float Hue
        {
            get
            {
                return _hue;
            }
            set
            {
                _hue = value;
                ValidateValue(ref _hue);
            }
        }

        public float Saturation
        {
            get
            {
                return _saturation;
            }
            set
            {
                _saturation = value;
                ValidateValue(ref _saturation);
            }
        }

        public float Lightness
        {
            get
            {
                return _lightness;
            }
            set
            {
                _lightness = value;
                ValidateValue(ref _lightness);
            }
        }

        public override string ToString()
        {
            // Produces text such as (0.5, 1, 0.25), using the current culture's number format.
            return string.Format("({0}, {1}, {2})", Hue, Saturation, Lightness);
        }

        /// <summary>
        /// Clamps in place: negatives become 0 and anything above 1 becomes 1; values in between
        /// are unchanged.
        /// </summary>
        private void ValidateValue(ref float value)
        {
            if (value < 0f)
            {
                value = 0f;
            }
            else if (value > 1.0f)
            {
                value = 1.0f;
            }
        }
    }
}
