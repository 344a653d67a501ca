/*
 * Holds emboss parameters: angle, strength, grey level and an on/off flag. Each numeric setter
 * stores the value and then passes the field by reference, with its bounds (0–360, 0–100, 0–255),
 * to UtilValueRange. Init writes the defaults 45, 10, 160 and false straight into the fields,
 * while CopyFrom uses the setters.
 */
namespace minoTec.Interface
{
    public class EmbossSettings
    {
        double _angle;

        public double Angle
        {
            get { return _angle; }
            set 
            {
                _angle = value;
                UtilValueRange.ClampDouble(ref _angle, 0.0, 360.0);
            }
        }

        int _stength;

        public int Strength
        {
            get { return _stength; }
            set 
            {
                _stength = value;
                UtilValueRange.ClampInt(ref _stength, 0, 100);
            }
        }

        int _greyLevel;

        public int GreyLevel
        {
            get { return _greyLevel; }
            set 
            {
                _greyLevel = value;
                UtilValueRange.ClampInt(ref _greyLevel, 0, 255);
            }
        }

        bool _useEmboss;

        public bool UseEmboss
        {
            get { return _useEmboss; }
            set { _useEmboss = value; }
        }

        public EmbossSettings()
        {
            Init();
        }

        /// <summary>
        /// Public, so it can also return an existing instance to its defaults.
        /// </summary>
        public void Init()
        {
            _angle = 45;
            _stength = 10;
            _greyLevel = 160;
            _useEmboss = false;
        }

        public void CopyFrom(EmbossSettings data)
        {
            if (data != null)
            {
                Angle = data.Angle;
                Strength = data.Strength;
                GreyLevel = data.GreyLevel;
                UseEmboss = data.UseEmboss;
            }
        }

    }
}
