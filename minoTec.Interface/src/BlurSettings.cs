/*
 * Holds a single blur value, kept between Constants.MinBlurValue and Constants.MaxBlurValue by its
 * setter, and starts at Constants.DefaultBlurValue.
 */
using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the synchronized blur setting.
    /// </summary>
    public class BlurSettings : IDataSettings, ICloneable
    {
        private int _blurValue;

        public int BlurValue
        {
            get { return _blurValue; }
            set
            {
                // Out-of-range input is clamped, not rejected: a value below the minimum stores
                // the minimum, and one above the maximum stores the maximum.
                _blurValue = value;
                if (_blurValue < Constants.MinBlurValue)
                {
                    _blurValue = Constants.MinBlurValue;
                }

                if (_blurValue > Constants.MaxBlurValue)
                {
                    _blurValue = Constants.MaxBlurValue;
                }
            }
        }


        public BlurSettings()
        {
            _blurValue = Constants.DefaultBlurValue;
        }


        /// <summary>
        /// Copy contents from another object.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(IDataSettings data)
        {
            BlurSettings item = data as BlurSettings;
            if (item != null)
            {
                // Writes the field directly, skipping the clamp; the source's value was itself
                // stored by the same setter or by the defaults.
                _blurValue = item.BlurValue;
            }
        }

        public void Reset()
        {
            _blurValue = Constants.DefaultBlurValue;
        }

        /// <summary>
        /// Make a copy of this object.
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            BlurSettings data = new BlurSettings();
            // Goes through the setter, so the copied value is clamped again.
            data.BlurValue = _blurValue;

            return data;
        }
    }
}
