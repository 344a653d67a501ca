/*
 * Collects the user's screen-capture options: the delay for minimizing the dialog before a
 * capture, the cursor, invert and watermark flags, the pixel magnifier, the output destination and
 * folder, and nested settings objects for the fixed region, delayed capture, file naming and
 * global hotkeys. The constructor creates each nested object once. CopyFrom and Reset then change
 * those same objects in place, so references handed out by the properties stay current unless a
 * setter replaces them. The minimize delay is clamped to a static range whenever it is set through
 * its property.
 */
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// The settings for the capture function.
    /// </summary>
    public class ScreenCaptureSettings
    {
        /// <summary>
        /// Range and default, in the same unit, for DialogMinimizedTime. These are static fields,
        /// not constants, so a change to them affects the clamp on every instance and the initial
        /// value of any instance created afterwards.
        /// </summary>
        public static int MinDialogMinimizedTime     = 200;
        public static int MaxDialogMinimizedTime     = 2000;
        public static int DefaultDialogMinimizedTime = 400;

        /// <summary>
        /// The field initializer reads DefaultDialogMinimizedTime when each instance is created.
        /// </summary>
        private int _dialogMinimizedTime               = DefaultDialogMinimizedTime;
        private bool _captureCursor;
        private bool _invertColors;
        private bool _applyWatermark;
        private FixedRegionSettings _fixedRegion;
        private DelayedCaptureSettings _delayedCapture;
        private bool _showPixelMagnifier;
        private ScreenCaptureDestination _destination;
        private string _fileFolder;
        private ImageFileNameFormat _imageFileNameFormat;
        private HotkeySettings _globalHotkeys;

        #region public properties
        /// <summary>
        /// Gets or sets the time for minimizing dialog before performing capturing.
        /// </summary>
        public int DialogMinimizedTime
        {
            get
            {
                return _dialogMinimizedTime;
            }
            set
            {
                _dialogMinimizedTime = value;
                // The value is clamped in place to the range from MinDialogMinimizedTime to
                // MaxDialogMinimizedTime. With the initial limits, 5000 is stored as 2000 and 50
                // is stored as 200.
                UtilValueRange.ClampInt(ref _dialogMinimizedTime, MinDialogMinimizedTime,
                                                                  MaxDialogMinimizedTime);
            }
        }

        /// <summary>
        /// Gets or sets the fixed region settings.
        /// </summary>
        public FixedRegionSettings FixedRegion
        {
            get
            {
                return _fixedRegion;
            }
            set
            {
                _fixedRegion = value;
            }
        }

        /// <summary>
        /// Gets or sets the delayed capture settings.
        /// </summary>
        public DelayedCaptureSettings DelayedCapture
        {
            get
            {
                return _delayedCapture;
            }
            set
            {
                _delayedCapture = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicates whether show the pixel magnifier.
        /// </summary>
        public bool ShowPixelMagnifier
        {
            get
            {
                return _showPixelMagnifier;
            }
            set
            {
                _showPixelMagnifier = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indcates whether capture the cursor.
        /// </summary>
        public bool CaptureCursor
        {
            get
            {
                return _captureCursor;
            }
            set
            {
                _captureCursor = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicates whether invert the color.
        /// </summary>
        public bool InvertColors
        {
            get
            {
                return _invertColors;
            }
            set
            {
                _invertColors = value;
            }
        }

        /// <summary>
        /// Gets or sets value indicates whether applying watermark.
        /// </summary>
        public bool ApplyWatermark
        {
            get
            {
                return _applyWatermark;
            }
            set
            {
                _applyWatermark = value;
            }
        }

        /// <summary>
        /// Gets or sets the destination of the capture.
        /// </summary>
        public ScreenCaptureDestination DestinationType
        {
            get
            {
                return _destination;
            }
            set
            {
                _destination = value;
            }
        }

        /// <summary>
        /// Gets or sets the file folder.
        /// </summary>
        public string FileFolder
        {
            get
            {
                return _fileFolder;
            }
            set
            {
                _fileFolder = value;
            }
        }

        /// <summary>
        /// Gets or sets the Image file name format.
        /// </summary>
        public ImageFileNameFormat ImageFileNameFormat
        {
            get
            {
                return _imageFileNameFormat;
            }
            set
            {
                _imageFileNameFormat = value;
            }
        }

        public HotkeySettings GlobalHotkeys
        {
            get
            {
                return _globalHotkeys;
            }
            set
            {
                _globalHotkeys = value;
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// _destination is not assigned here, so a new instance keeps the enum's default (zero)
        /// value. Reset sets it to NewImageWindow instead. The pixel magnifier is the only flag
        /// that starts as true.
        /// </summary>
        public ScreenCaptureSettings()
        {
            _captureCursor       = false;
            _invertColors        = false;
            _applyWatermark      = false;
            _showPixelMagnifier  = true;
            _fixedRegion         = new FixedRegionSettings();
            _delayedCapture      = new DelayedCaptureSettings();
            _fileFolder          = string.Empty;
            _imageFileNameFormat = new ImageFileNameFormat();
            _globalHotkeys       = new HotkeySettings();
        }

        #endregion

        /// <summary>
        /// Sets only the width and height of the existing FixedRegionSettings object and leaves its
        /// other members unchanged.
        /// </summary>
        public void SetFixedRegionSize(Size sz)
        {
            _fixedRegion.Width  = sz.Width;
            _fixedRegion.Height = sz.Height;
        }

        /// <summary>
        /// A null source is ignored. Scalar values are assigned through the properties, so the
        /// minimize delay is clamped again. Nested settings are copied into this instance's own
        /// objects, so they are never shared with the source.
        /// </summary>
        public void CopyFrom(ScreenCaptureSettings data)
        {
            if (data != null)
            {
                DialogMinimizedTime = data.DialogMinimizedTime;

                ShowPixelMagnifier  = data.ShowPixelMagnifier;

                CaptureCursor       = data.CaptureCursor;
                InvertColors        = data.InvertColors;
                ApplyWatermark      = data.ApplyWatermark;

                DelayedCapture.CopyFrom(data.DelayedCapture);
                FixedRegion.CopyFrom(data.FixedRegion);
                DestinationType       = data.DestinationType;
                FileFolder            = data.FileFolder;

                ImageFileNameFormat.CopyFrom(data.ImageFileNameFormat);

                GlobalHotkeys.CopyFrom(data.GlobalHotkeys);
            }
        }

        /// <summary>
        /// Writes the scalar fields directly and resets the fixed region, delayed capture and file
        /// name format objects in place. The minimize delay goes back to the current
        /// DefaultDialogMinimizedTime.
        /// </summary>
        public void Reset()
        {
            _dialogMinimizedTime = DefaultDialogMinimizedTime;
            _captureCursor       = false;
            _invertColors        = false;
            _applyWatermark      = false;
            _fixedRegion.Reset();
            _delayedCapture.Reset();
            _showPixelMagnifier  = true;
            _destination         = ScreenCaptureDestination.NewImageWindow;
            _fileFolder          = string.Empty;
            _imageFileNameFormat.Reset();
        }
    }
}
