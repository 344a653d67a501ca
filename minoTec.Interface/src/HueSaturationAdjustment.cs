/*
 * Holds hue, saturation and lightness adjustments as integers. Hue is clamped to -180 through 180,
 * and the other two to -100 through 100. All three at zero means no adjustment, which HasValue
 * reports.
 */
namespace minoTec.Interface
{
    public class HueSaturationAdjustment
    {
        private int _hue;
        private int _saturation;
        private int _lightness;

        public int Hue
        {
            get { return _hue; }
            set { 
                this._hue = value;

                //adjust value
                if (this._hue < -180)
                {
                    this._hue = -180;
                }

                if (this._hue > 180)
                {
                    this._hue = 180;
                }
            }
        }

        public int Saturation
        {
            get { return _saturation; }
            set
            {
                this._saturation = value;
                this.ValidateValue(ref this._saturation);
            }
        }

        public int Lightness
        {
            get { return _lightness; }
            set
            {
                this._lightness = value;
                this.ValidateValue(ref this._lightness);
            }
        }

        //wether it has value
        public bool HasValue
        {
            get
            {
                // False only when all three are zero; any single nonzero component, such as a hue
                // of 5, makes it true.
                if(_hue == 0 && _saturation == 0 && _lightness == 0)
                {
                    return false;
                }

                return true;
            }
        }

        //init
        public void Init()
        {
            // Zero lies inside every range, so the fields are written directly.
            _hue = 0;
            _saturation = 0;
            _lightness = 0;
        }

        //copy from
        public void CopyFrom(HueSaturationAdjustment data)
        {
            if (data != null)
            {
                // Goes through the setters, so the copied values are clamped again.
                this.Hue = data.Hue;
                this.Saturation = data.Saturation;
                this.Lightness = data.Lightness;
            }
        }

        //validate the value
        private void ValidateValue(ref int value)
        {
            // Clamps in place to -100 through 100, e.g. 150 becomes 100.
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
