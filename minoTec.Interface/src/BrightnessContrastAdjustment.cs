namespace minoTec.Interface
{
    /// <summary>
    /// Represents the Brightness/Contrast adjustment.
    /// </summary>
    public class BrightnessContrastAdjustment
    {
        private int _brightness;
        private int _contrast;

        /// <summary>
        /// Gets or sets the brightness, from -100 to 100.
        /// The default value is zero.
        /// </summary>
        public int Brightness
        {
            get { return _brightness; }
            set
            {
                _brightness = value;
                ValidateValue(ref _brightness);
            }
        }

        /// <summary>
        /// Gets or sets the contrast, from -100 to 100.
        /// The default value is zero.
        /// </summary>
        public int Contrast
        {
            get { return _contrast; }
            set
            {
                _contrast = value;
                ValidateValue(ref _contrast);
            }
        }

        /// <summary>
        /// Indicates whether has an adjustment value.
        /// </summary>
        public bool HasValue
        {
            get
            {
                if (_brightness != 0)
                {
                    return true;
                }
                else if (_contrast != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Initialize values.
        /// </summary>
        public void Init()
        {
            _brightness = 0;
            _contrast = 0;
        }

        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(BrightnessContrastAdjustment data)
        {
            if (data != null)
            {
                this.Brightness = data.Brightness;
                this.Contrast = data.Contrast;
            }
        }


        private void ValidateValue(ref int value)
        {
            if (value < -100)
            {
                value = -100;
            }
            if (value > 100)
            {
                value = 100;
            }
        }
    }
}
