using System;
using System.Linq;
namespace minoTec.Interface
{
    /// <summary>
    /// The settings of the shadow.
    /// </summary>
    public class ShadowSettings : IDataSettings, ICloneable
    {
        private bool _useShadow;
        /// <summary>
        /// Angle, BlurLevel and Size are clamped when assigned through their properties. The
        /// defaults here, and the values Reset sets, bypass those setters.
        /// </summary>
        private SimpleColor _color = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
        private double _angle     = 45;
        private double _offset    = 5;
        private int _size        = 100;
        private int _blurLevel   = 0;
        #region properties

        /// <summary>
        /// Gets or sets the color of the shadow.
        /// </summary>
        public SimpleColor Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        /// <summary>
        /// Gets or sets the angle of the shadow offset
        /// </summary>
        public double Angle
        {
            get
            {
                return _angle;
            }
            set
            {
                _angle = value;
                UtilValueRange.ClampDouble(ref _angle, 0, 360);
            }
        }


        /// <summary>
        /// Gets or sets the offset of the shadow
        /// </summary>
        public double Offset
        {
            get
            {
                return _offset;
            }
            // Negative and zero offsets are both stored as 0.
            set
            {
                _offset = value;
                if (_offset <= 0)
                    _offset = 0;
            }
        }

        /// <summary>
        /// Gets or sets the blur level
        /// </summary>
        public int BlurLevel
        {
            get
            {
                return _blurLevel;
            }
            set
            {
                _blurLevel = value;
                UtilValueRange.ClampInt(ref _blurLevel, 0, 100);
            }
        }

        /// <summary>
        /// Gets or sets whether the shadow is used
        /// </summary>
        public bool UseShadow
        {
            get
            {
                return _useShadow;
            }
            set
            {
                _useShadow = value;
            }
        }

        /// <summary>
        /// Gets or sets the size of the shadow, it is a percentage from 10% to 500%.
        /// </summary>
        public int Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                UtilValueRange.ClampInt(ref _size, 10, 500);
            }
        }

        /// <summary>
        /// Gets the zoom factor which is relative to size.
        /// </summary>
        public double ZoomFactor
        {
            get
            {
                return _size / 100.0;
            }
        }

        #endregion

        public void CopyFrom(IDataSettings data)
        {
            ShadowSettings ss = data as ShadowSettings;
            if (ss != null)
            {
                _useShadow = ss.UseShadow;
                // The color is copied into the existing SimpleColor. This throws if Color has been
                // set to null.
                _color.CopyFrom(ss.Color);
                Angle      = ss.Angle;
                Offset     = ss.Offset;
                Size       = ss.Size;
                BlurLevel  = ss.BlurLevel;
            }
        }

        public void Reset()
        {
            _useShadow   = false;
            // Reset creates a new color object, so a SimpleColor reference taken earlier from
            // Color no longer reflects this object.
            _color       = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
            _angle       = 45;
            _offset      = 5;
            _size        = 100;
            _blurLevel   = 0;
        }

        /// <summary>
        /// The clone gets its own color object, so changing its color leaves this object's color
        /// unchanged.
        /// </summary>
        public object Clone()
        {
            ShadowSettings settings = new ShadowSettings();
            settings.UseShadow = _useShadow;
            settings.Color.CopyFrom(_color);
            settings.Angle     = _angle;
            settings.Offset    = _offset;
            settings.Size      = _size;
            settings.BlurLevel = _blurLevel;

            return settings;
        }
    }
}
