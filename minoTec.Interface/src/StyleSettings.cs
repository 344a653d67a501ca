using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Groups every per-shape style part; the constructor creates each part, so none of them starts
    /// out null.
    /// </summary>
    public class StyleSettings : ICloneable
    {
        #region Fields

        private FontSettings _fontSettings;

        // Reference for the rule for naming line/outline brush!
        // http://blogs.msdn.com/b/msoffice/archive/2009/01/13/what-s-going-on-with-line-and-outline.aspx
        // In short, Microsoft decided to use Line (for Excel and PowerPoint) and Outline (for Word) to catagorize 
        // all options related to line/outline, including pen size, brush, cap, dash, line end and line join types.
        // Microsoft made an exception for Publisher and drop 'line' for Publisher as UI view in program shows line and line end separately.

        // In my program, in a table view, I use 'line' option only, as table has the line at grid 
        // lines instead of outline
        // I could have used 'Outline' instead. However, this will make column header look strange, 
        // as 'Outline' is just too big for a normal width column.
        // ex. "FOREGROUND, COLOR, OUTLINE, PEN SIZE", "BACKGROUND, COLOR"
        // Thus, the choice to use LINE in the table view
        private OutlineSettings _lineSettings;

        private FillSettings _fillSettings;

        private TextEffectSettings _textEffectSettings;
        private EffectSettings _effectSettings;

        //Additional misc shape settings for Spot type. ex. spacing value for spot
        private ShapeMiscSettings _miscSettings;
        #endregion

        #region Properties

        // Class to store all font related settings
        public FontSettings FontSettings
        {
            get { return _fontSettings; }
            set { _fontSettings = value; }
        }

        // Class to store brush + pen + dashstyle for the shape 'Line'
        // outline around the object is also commonly represented by the term 'Line'
        public OutlineSettings LineSettings
        {
            get { return _lineSettings; }
            set { _lineSettings = value; }
        }

        // Either a solid color or a gradient
        public FillSettings FillSettings
        {
            get { return _fillSettings; }
            set { _fillSettings = value; }
        }

        public TextEffectSettings TextEffect
        {
            get { return _textEffectSettings; }
            set { _textEffectSettings = value; }
        }

        // Shadow + Glow
        public EffectSettings EffectSettings
        {
            get { return _effectSettings; }
            set { _effectSettings = value; }
        }

        // Additional settings for certain type of shapes
        public ShapeMiscSettings MiscSettings
        {
            get { return _miscSettings; }
            set { _miscSettings = value; }
        }
        #endregion

        #region Constructor


        public StyleSettings()
        {
            _fontSettings = new FontSettings();
            _lineSettings = new OutlineSettings();
            _fillSettings = new FillSettings();
            _textEffectSettings = new TextEffectSettings();
            _effectSettings = new EffectSettings();

            _miscSettings = new ShapeMiscSettings();
        }
        #endregion

        #region Functions

        /// <summary>
        /// Resets each part in place, so references that callers already hold keep pointing at the
        /// reset objects.
        /// </summary>
        public void Reset()
        {
            _fontSettings.Reset();
            _lineSettings.Reset();
            _fillSettings.Reset();
            _textEffectSettings.Reset();
            _effectSettings.Reset();

            _miscSettings.Reset();
        }
        /// <summary>
        /// Font, line, fill and text effect are replaced with clones, while misc and effect
        /// settings are copied into the fresh objects that the constructor created.
        /// </summary>
        public object Clone()
        {
            StyleSettings styleSettings = new StyleSettings();

            styleSettings.FontSettings = (FontSettings) this.FontSettings.Clone();
            styleSettings.LineSettings = (OutlineSettings) this.LineSettings.Clone();
            styleSettings.FillSettings = (FillSettings) this.FillSettings.Clone();
            styleSettings.TextEffect = (TextEffectSettings)this.TextEffect.Clone();

            styleSettings.MiscSettings.CopyFrom(this.MiscSettings);

            styleSettings.EffectSettings.CopyFrom(this.EffectSettings);

            return styleSettings;
        }
        /// <summary>
        /// Copies into the existing parts rather than replacing them, so references stay shared; a
        /// null source leaves everything unchanged.
        /// </summary>
        public void CopyFrom(StyleSettings data)
        {
            if (data != null)
            {
                _fontSettings.CopyFrom(data.FontSettings);
                _lineSettings.CopyFrom(data.LineSettings);
                _fillSettings.CopyFrom(data.FillSettings);
                _textEffectSettings.CopyFrom(data.TextEffect);
                _effectSettings.CopyFrom(data.EffectSettings);

                _miscSettings.CopyFrom(data.MiscSettings);
            }
        }
        #endregion
    }
}
