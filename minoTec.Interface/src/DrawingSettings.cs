/*
 * Holds the default appearance for new drawing objects: flat font, line and fill values,
 * arrowheads, and nested defaults for shapes, block text, effects and three IDataSettings groups.
 * Those three IDataSettings objects come in through the constructor and are never created here, so
 * the caller decides their concrete types. CopyFrom writes into the existing nested objects
 * instead of swapping references. Reset returns the flat values to the same defaults as the field
 * initializers. UpdateDefaultShapeSettingsWith pulls a StyleSettings into both the nested shape
 * defaults and the flat fields, and turns UseDefaultShapeSettings on.
 */
namespace minoTec.Interface
{
    public class DrawingSettings
    {
        SimpleColor _crFont = SimpleColor.FromRGB(Constants.DefaultForegroundColor);

        public SimpleColor FontColor
        {
            get { return _crFont; }
            set { _crFont = value; }
        }

        SimpleColor _crLine = SimpleColor.FromRGB(Constants.DefaultForegroundColor);

        public SimpleColor LineColor
        {
            get { return _crLine; }
            set { _crLine = value; }
        }

        SimpleColor _crFill = SimpleColor.FromRGB(Constants.DefaultFillColor);

        public SimpleColor FillColor
        {
            get { return _crFill; }
            set { _crFill = value; }
        }

        FillType _typeFill = FillType.Color;
        public FillType FillType
        {
            get { return _typeFill; }
            set { _typeFill = value; }
        }

        OutlineType _typeLine = OutlineType.Color;
        public OutlineType OutlineType
        {
            get { return _typeLine; }
            set { _typeLine = value; }
        }

        string _nameFont = "Arial";
        public string FontName
        {
            get { return _nameFont; }
            set { _nameFont = value; }
        }

        float _sizeFont = 12.0f;

        /// <summary>
        /// Values below 1 are raised to 1, so 0.5 becomes 1.0. CopyFrom, Reset and
        /// UpdateDefaultShapeSettingsWith write the field directly and skip this check.
        /// </summary>
        public float FontSize
        {
            get { return _sizeFont; }
            set
            {
                _sizeFont = value;
                if (_sizeFont < 1.0f)
                    _sizeFont = 1.0f;
            }
        }

        StyleSettings _defaultShapeSettings = new StyleSettings();
        public StyleSettings DefaultShapeSettings
        {
            get { return _defaultShapeSettings; }
            set { _defaultShapeSettings = value; }
        }

        BlockText _defaultBlockTextSettings = new BlockText();
        public BlockText BlockText
        {
            get { return _defaultBlockTextSettings; }
            set { _defaultBlockTextSettings = value; }
        }

        /// <summary>
        /// These three fields have no initializer and hold whatever the constructor was given.
        /// CopyFrom and Reset call into them, and only Reset checks the leader line one for null.
        /// </summary>
        IDataSettings _defaultLeaderLineSettings;
        public IDataSettings DefaultLeaderLineSettings
        {
            get { return _defaultLeaderLineSettings; }
            set { _defaultLeaderLineSettings = value; }
        }

        IDataSettings _defaultLinearDimensionSettings;
        public IDataSettings DefaultLinearDimensionSettings
        {
            get { return _defaultLinearDimensionSettings; }
            set { _defaultLinearDimensionSettings = value; }
        }

        IDataSettings _defaultJaggedRectSettings;
        public IDataSettings DefaultJaggedRectSettings
        {
            get { return _defaultJaggedRectSettings; }
            set { _defaultJaggedRectSettings = value; }
        }

        EffectSettings _defaultEffectSettings = new EffectSettings();
        public EffectSettings EffectSettings
        {
            get { return _defaultEffectSettings; }
            set { _defaultEffectSettings = value; }
        }

        bool _useDefaultShapeSettings = false;
        public bool UseDefaultShapeSettings
        {
            get { return _useDefaultShapeSettings; }
            set { _useDefaultShapeSettings = value; }
        }

        LineArrowHead _startArrow = new LineArrowHead();
        public LineArrowHead StartArrow
        {
            get { return _startArrow; }
            set { _startArrow = value; }
        }

        LineArrowHead _endArrow = new LineArrowHead();
        public LineArrowHead EndArrow
        {
            get { return _endArrow; }
            set { _endArrow = value; }
        }

        /// <summary>
        /// Stores the three references as passed, without copying, so the caller and this object
        /// share those instances.
        /// </summary>
        public DrawingSettings(IDataSettings defaultLeaderLineSettings,
            IDataSettings defaultLinearDimensionSettings, 
            IDataSettings defaultJaggedRectSettings)
        {
            _defaultLeaderLineSettings = defaultLeaderLineSettings;
            _defaultLinearDimensionSettings = defaultLinearDimensionSettings;
            _defaultJaggedRectSettings = defaultJaggedRectSettings;
        }

        /// <summary>
        /// Null data is ignored. Otherwise the colors and nested settings keep their identity and
        /// only receive CopyFrom calls; the name, size, types and flag are assigned directly.
        /// </summary>
        public void CopyFrom(DrawingSettings data)
        {
            if (data != null)
            {
                _nameFont = data.FontName;
                _sizeFont = data.FontSize;
                _crFont.CopyFrom(data.FontColor);
                _crLine.CopyFrom(data.LineColor);
                _crFill.CopyFrom(data.FillColor);
                _typeFill = data.FillType;
                _typeLine = data.OutlineType;
                _useDefaultShapeSettings = data.UseDefaultShapeSettings;
                _defaultShapeSettings.CopyFrom(data.DefaultShapeSettings);
                _defaultBlockTextSettings.CopyFrom(data.BlockText);
                _defaultLeaderLineSettings.CopyFrom(data.DefaultLeaderLineSettings);
                _defaultLinearDimensionSettings.CopyFrom(data.DefaultLinearDimensionSettings);
                _defaultJaggedRectSettings.CopyFrom(data.DefaultJaggedRectSettings);
                _defaultEffectSettings.CopyFrom(data.EffectSettings);
                _startArrow.CopyFrom(data.StartArrow);
                _endArrow.CopyFrom(data.EndArrow);
            }
        }

        /// <summary>
        /// The three colors, the shape settings and the block text are replaced with new instances,
        /// so references taken from their getters before Reset keep the old objects. The other
        /// nested objects are reset in place.
        /// </summary>
        public void Reset()
        {
            _crFont = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
            _crLine = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
            _crFill = SimpleColor.FromRGB(Constants.DefaultFillColor);
            _typeFill = FillType.Color;
            _typeLine = OutlineType.Color;
            _nameFont = "Arial";
            _sizeFont = 12.0f;
            _defaultShapeSettings = new StyleSettings();
            _defaultBlockTextSettings = new BlockText();
            if (_defaultLeaderLineSettings != null)
            {
                _defaultLeaderLineSettings.Reset();
            }
            _defaultLinearDimensionSettings.Reset();
            _defaultJaggedRectSettings.Reset();
            _defaultEffectSettings.Reset();
            _useDefaultShapeSettings = false;
            _startArrow.Reset();
            _endArrow.Reset();
        }

        /// <summary>
        /// Does nothing when settings is null, even if blockText is given. Otherwise the copied
        /// shape defaults have their start and end arrowheads reset, and UseDefaultShapeSettings is
        /// turned on before the font, line and fill parts are mirrored into the flat fields.
        /// </summary>
        public void UpdateDefaultShapeSettingsWith(StyleSettings settings, BlockText blockText)
        {
            if (settings != null)
            {
                _defaultShapeSettings.CopyFrom(settings);
                _defaultShapeSettings.LineSettings.StartArrow.Reset();
                _defaultShapeSettings.LineSettings.EndArrow.Reset();
                _useDefaultShapeSettings = true;
                if (settings.FontSettings != null)
                {
                    // Copies the source's color values into the existing color objects.
                    _crFont.CopyFrom(settings.FontSettings.Color);
                    _nameFont = settings.FontSettings.Name;
                    // The size is taken as is, without the lower bound of 1 that the FontSize
                    // setter applies.
                    _sizeFont = settings.FontSettings.Size;
                }
                if (settings.LineSettings != null)
                {
                    _crLine.CopyFrom(settings.LineSettings.Color);
                    _typeLine = settings.LineSettings.OutlineType;
                }
                if (settings.FillSettings != null)
                {
                    _crFill.CopyFrom(settings.FillSettings.Color);
                    _typeFill = settings.FillSettings.FillType;
                }
                if (blockText != null)
                {
                    _defaultBlockTextSettings.CopyFrom(blockText);
                    // Only the block text formatting is kept as a default; its Text is set to an
                    // empty string so no content is carried over.
                    _defaultBlockTextSettings.Text = "";
                }
            }
        }
    }
}
