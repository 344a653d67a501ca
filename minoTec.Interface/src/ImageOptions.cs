/*
 * Gathers the edits applied to an image: canvas settings, flip, brightness and contrast, hue and
 * saturation, emboss, color replacement, negative, rotation angle, grayscale and sepia. Init
 * returns everything to the no-edit state, and CopyFrom takes another instance's values. Both
 * change the existing sub-objects rather than replacing them, so sub-objects assigned through the
 * setters become the ones Init and CopyFrom work on.
 */
namespace minoTec.Interface
{
    public class ImageOptions
    {
        private CanvasSettings _canvasSettings;
        private FlipSettings _flip;
        private BrightnessContrastAdjustment _brightnessContrast;
        private HueSaturationAdjustment _hueSaturation;
        private EmbossSettings _embossSettings;
        private ColorReplacementSettings _colorReplacementSettings;

        private bool _isNegative;
        private double _rotation;
        private bool _isGrayscale;
        private bool _isSepia;

        //constructor
        public ImageOptions()
        {
            _canvasSettings = new CanvasSettings();
            _flip = new FlipSettings();
            _brightnessContrast = new BrightnessContrastAdjustment();
            _hueSaturation = new HueSaturationAdjustment();
            _embossSettings = new EmbossSettings();

            _colorReplacementSettings = new ColorReplacementSettings();

            _isNegative = false;
            _rotation = 0.0;
            _isGrayscale = false;
            _isSepia = false;
        }


        //canvas settings
        public CanvasSettings CanvasSettings
        {
            get { return _canvasSettings; }
            set { _canvasSettings = value; }
        }

        //flip
        public FlipSettings ImageFlip
        {
            get { return _flip; }
            set { _flip = value; }
        }

        //negative
        public bool IsNegative
        {
            get { return _isNegative; }
            set { _isNegative = value; }
        }

        //rotation angle
        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public BrightnessContrastAdjustment BrightnessContrastAdjustment
        {
            get { return _brightnessContrast; }
            set { _brightnessContrast = value; }
        }

        public HueSaturationAdjustment HueSaturationAdjustment
        {
            get { return _hueSaturation; }
            set { _hueSaturation = value; }
        }

        public EmbossSettings EmbossSettings
        {
            get { return _embossSettings; }
            set { _embossSettings = value; }
        }

        /// <summary>
        /// Has no setter, so the color replacement object created in the constructor is the only
        /// one this instance uses.
        /// </summary>
        public ColorReplacementSettings ColorReplacementSettings
        {
            get { return _colorReplacementSettings; }
        }

        public bool IsGrayscale
        {
            get { return _isGrayscale; }
            set { _isGrayscale = value; }
        }

        public bool IsSepia
        {
            get { return _isSepia; }
            set { _isSepia = value; }
        }

        public void Init()
        {
            // The simple fields are reset first, then each sub-object through its own Init, and
            // color replacement through its Reset.
            _isNegative = false;
            _rotation = 0.0;
            _isGrayscale = false;
            _isSepia = false;
            _brightnessContrast.Init();
            _hueSaturation.Init();
            _embossSettings.Init();

            _canvasSettings.Init();
            _flip.Init();

            _colorReplacementSettings.Reset();//reset
        }

        public void CopyFrom(ImageOptions data)
        {
            if (data != null)
            {
                // The simple values are copied straight into fields; rotation is not
                // range-checked.
                _isNegative = data.IsNegative;
                _rotation = data.Rotation;
                _isGrayscale = data.IsGrayscale;
                _isSepia = data.IsSepia;

                // Each sub-object copies from its counterpart in data, so this instance keeps its
                // own objects; hue and saturation values are clamped again by their setters.
                _canvasSettings.CopyFrom(data.CanvasSettings);
                _flip.CopyFrom(data.ImageFlip);
                
                _brightnessContrast.CopyFrom(data.BrightnessContrastAdjustment);

                _hueSaturation.CopyFrom(data.HueSaturationAdjustment);

                _embossSettings.CopyFrom(data.EmbossSettings);

                // Reads data's color replacement through the getter, which returns the object
                // created in that instance's constructor.
                _colorReplacementSettings.CopyFrom(data.ColorReplacementSettings);
            }
        }

    }
}
