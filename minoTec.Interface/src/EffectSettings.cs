/*
 * Groups the shadow, glow, wavy line and round corner settings. The constructor creates all four,
 * and Reset and CopyFrom pass the call on to each nested object in turn, keeping the same
 * instances. Only the setters can swap one out, and values given to them must not be null for
 * Reset and CopyFrom to work.
 */
namespace minoTec.Interface
{
    public class EffectSettings 
    {
        ShadowSettings _shadowSettings;
        public ShadowSettings ShadowSettings
        {
            get { return _shadowSettings; }
            set { _shadowSettings = value; }
        }

        GlowSettings _glowSettings;
        public GlowSettings GlowSettings
        {
            get { return _glowSettings; }
            set { _glowSettings = value; }
        }

        WavyLineSettings _wavyLineSettings;
        public WavyLineSettings WavyLineSettings
        {
            get { return _wavyLineSettings; }
            set { _wavyLineSettings = value; }
        }

        RoundCornersSettings _roundCorners;
        public RoundCornersSettings RoundCorners
        {
            get { return _roundCorners; }
            set { _roundCorners = value; }
        }

        public EffectSettings()
        {
            _shadowSettings = new ShadowSettings();
            _glowSettings = new GlowSettings();
            _wavyLineSettings = new WavyLineSettings();
            _roundCorners = new RoundCornersSettings();
        }

        public void Reset()
        {
            _shadowSettings.Reset();
            _glowSettings.Reset();
            _wavyLineSettings.Reset();
            _roundCorners.Reset();
        }

        /// <summary>
        /// Null data leaves all four nested settings unchanged.
        /// </summary>
        public void CopyFrom(EffectSettings data)
        {
            if (data != null)
            {
                _shadowSettings.CopyFrom(data.ShadowSettings);
                _glowSettings.CopyFrom(data.GlowSettings);
                _wavyLineSettings.CopyFrom(data.WavyLineSettings);
                _roundCorners.CopyFrom(data.RoundCorners);
            }
        }
    }
}
