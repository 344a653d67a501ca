/*
 * Groups text-effect options: an on/off flag plus outline, fill, shadow and glow objects, all
 * created in the constructor. CopyFrom copies into those existing sub-objects, while Reset swaps
 * in new ones, so code that holds a reference to an old sub-object keeps it unchanged after Reset.
 * Clone builds a fresh instance and fills it through CopyFrom.
 */
using System;

namespace minoTec.Interface
{
    public class TextEffectSettings : IDataSettings, ICloneable
    {
        #region Fields

        private bool _useTextEffect;

        private OutlineSettings _textOutline;
        private FillSettings _textFill;

        private ShadowSettings _shadow;
        private GlowSettings _glow;
        
        #endregion

        #region Properties
        public bool UseTextEffect
        {
            get { return _useTextEffect; }
            set { _useTextEffect = value; }
        }
        public OutlineSettings TextOutline
        {
            get { return _textOutline; }
            set { _textOutline = value; }
        }

        public FillSettings TextFill
        {
            get { return _textFill; }
            set { _textFill = value; }
        }

        public ShadowSettings ShadowSettings
        {
            get { return _shadow; }
            set { _shadow = value; }
        }
        public GlowSettings GlowSettings
        {
            get { return _glow; }
            set { _glow = value; }
        }
        #endregion

        #region Constructor

        public TextEffectSettings()
        {
            _useTextEffect = false;
            _textOutline = new OutlineSettings();
            _textFill = new FillSettings();
            _shadow = new ShadowSettings();
            _glow = new GlowSettings();

        }

        #endregion
        #region Functions

        /// <summary>
        /// Accepts any IDataSettings but acts only on a TextEffectSettings; null or any other type
        /// leaves this object unchanged.
        /// </summary>
        public void CopyFrom(IDataSettings data)
        {
            TextEffectSettings dataSettings = (data as TextEffectSettings);
            if (dataSettings != null )
            {
                _useTextEffect = dataSettings.UseTextEffect;

                _textOutline.CopyFrom(dataSettings.TextOutline);
                _textFill.CopyFrom(dataSettings.TextFill);
                _shadow.CopyFrom(dataSettings.ShadowSettings);
                _glow.CopyFrom(dataSettings.GlowSettings);

            }
         
        }

        /// <summary>
        /// Restores the defaults by replacement, matching the constructor, rather than by resetting
        /// each part in place.
        /// </summary>
        public void Reset()
        {
            _useTextEffect = false;

            _textOutline = new OutlineSettings();
            _textFill = new FillSettings();
            _shadow = new ShadowSettings();
            _glow = new GlowSettings();
        }

        /// <summary>
        /// The clone gets its own sub-objects from its constructor, filled through their CopyFrom,
        /// so it shares no sub-object reference with this instance.
        /// </summary>
        public object Clone()
        {
            TextEffectSettings settings = new TextEffectSettings();
            
            settings.CopyFrom(this);

            return settings;
            
        }
        #endregion 
    }

}
