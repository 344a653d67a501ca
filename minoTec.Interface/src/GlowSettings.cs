using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Stores glow settings for an open or closed line.
    /// </summary>
    public class GlowSettings : IDataSettings
    {
        /// <summary>
        /// Defaults are glow off, the default glow color, blur 20 and thickness 8; Reset restores
        /// the same values.
        /// </summary>
        private bool _useGlow = false;
        private SimpleColor _color = SimpleColor.FromRGB(Constants.DefaultGlowColor);
        private int _blur = 20;
        private int _thickness = 8;

        #region Properties

        /// <summary>
        /// If true, a glow effect is applied to the line.
        /// </summary>
        public bool UseGlow
        {
            get { return _useGlow; }
            set { _useGlow = value; }
        }

        /// <summary>
        /// Color of the glow effect around a path.
        /// </summary>
        public SimpleColor Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Level of blur to apply to the glow effect.
        /// </summary>
        public int BlurLevel
        {
            get { return _blur; }
            set
            {
                _blur = value;
                // Blur is kept within [0, 100].
                UtilValueRange.ClampInt(ref _blur, 0, 100);
            }
        }

        /// <summary>
        /// Distance of the glow around the path.
        /// </summary>
        public int Thickness
        {
            get { return _thickness; }
            set
            {
                _thickness = value;
                // Thickness is kept within [0, 100]; 0 gives no visible glow distance.
                UtilValueRange.ClampInt(ref _thickness, 0, 100);
            }
        }

        #endregion

        #region IDataSettings Members

        public void CopyFrom(IDataSettings data)
        {
            GlowSettings settings = data as GlowSettings;
            if (settings != null)
            {
                this.UseGlow = settings.UseGlow;
                this.BlurLevel = settings.BlurLevel;
                this.Thickness = settings.Thickness;
                // The color is copied into this object's existing color, keeping its reference.
                this.Color.CopyFrom(settings.Color);
            }
        }

        public void Reset()
        {
            _useGlow = false;
            // Reset builds a new color object, unlike CopyFrom, which copies into the existing
            // one.
            _color = SimpleColor.FromRGB(Constants.DefaultGlowColor);
            _blur = 20;
            _thickness = 8;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            GlowSettings newItem = new GlowSettings();
            newItem.UseGlow = this.UseGlow;
            newItem.BlurLevel = this.BlurLevel;
            newItem.Thickness = this.Thickness;
            newItem.Color.CopyFrom(this.Color);
            return newItem;
        }

        #endregion

    }
}
