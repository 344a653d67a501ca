using minoTec.Interface;

namespace minoTec.Utility
{
    /// <remarks>
    /// Creation Time : 2011/07/09
    /// Update Time : 2011/07/28 (add attribute ActualRotation, ImageOrientaion)
    ///               2011/09/28 (add support for get rotation)
    ///               2011/10/04 (add color replcement settings)
    /// </remarks>
    public class ImageDisplaySettings : IImageDisplaySettings
    {
        /// <summary>
        /// Every property except ImageOrientation reads and writes straight through to this object,
        /// so two settings built on the same ImageOptions share all edits.
        /// </summary>
        private ImageOptions _data;
        /// <summary>
        /// Kept outside ImageOptions, so replacing or sharing the data object leaves the
        /// orientation with this instance.
        /// </summary>
        private ExifImageOrientation _orientation;


        #region properties

        public CanvasSettings CanvasSettings
        {
            get { return _data.CanvasSettings; }
            set { _data.CanvasSettings = value; }
        }

        public FlipSettings ImageFlip
        {
            get { return _data.ImageFlip; }
            set { _data.ImageFlip = value; }
        }

        public BrightnessContrastAdjustment BrightnessContrastAdjustment
        {
            get { return _data.BrightnessContrastAdjustment; }
            set { _data.BrightnessContrastAdjustment = value; }
        }

        public HueSaturationAdjustment HueSaturationAdjustment
        {
            get { return _data.HueSaturationAdjustment; }
            set { _data.HueSaturationAdjustment = value; }
        }

        public EmbossSettings EmbossSettings
        {
            get { return _data.EmbossSettings; }
            set { _data.EmbossSettings = value; }
        }

        public bool IsNegative
        {
            get { return _data.IsNegative; }
            set { _data.IsNegative = value; }
        }

        public bool IsGrayscale
        {
            get { return _data.IsGrayscale; }
            set { _data.IsGrayscale = value; }
        }

        public bool IsSepia
        {
            get { return _data.IsSepia; }
            set { _data.IsSepia = value; }
        }

        public double Rotation
        {
            get { return _data.Rotation; }
            set { _data.Rotation= value; }
        }

        /// <summary>
        /// Rotation as displayed: stored Rotation plus the turn implied by the metadata
        /// orientation, normalized. With RightTop, a stored 0 reads back as 90, and setting 90
        /// stores 0.
        /// </summary>
        public double ActualRotation
        {
            get { return this.CalcActualImageRotation(_orientation, _data.Rotation); }
            // The setter removes the metadata turn before storing, so Rotation never includes it;
            // setting ActualRotation and then changing ImageOrientation changes what
            // ActualRotation returns.
            set { _data.Rotation = this.CalcOriginalImageRotation(_orientation, value); }
        }

        public ExifImageOrientation ImageOrientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }

        /// <summary>
        /// No setter, so the instance lives as long as _data; CopyFrom fills it in place.
        /// </summary>
        public ColorReplacementSettings ColorReplacementSettings
        {
            get { return _data.ColorReplacementSettings; }
        }

        #endregion

        #region constructors
        public ImageDisplaySettings()
        {
            _orientation = ExifImageOrientation.Horizontal;
            _data = new ImageOptions();
        }

        /// <summary>
        /// The orientation defaults to Horizontal (EXIF top-left), which adds no metadata turn, so ActualRotation
        /// equals Rotation until ImageOrientation is set.
        /// </summary>
        public ImageDisplaySettings(ImageOptions data)
        {
            _orientation = ExifImageOrientation.Horizontal;
            _data = data;
        }

        public ImageDisplaySettings(ImageOptions data, ExifImageOrientation orientation)
        {
            _orientation = orientation;
            _data = data;
        }
        #endregion

        #region public interfaces

        /// <summary>
        /// Resets the orientation together with the data so ActualRotation starts from zero
        /// metadata turn again.
        /// </summary>
        public void Init()
        {
            _orientation = ExifImageOrientation.Horizontal;
            _data.Init();
        }

        /// <remarks>
        /// Creation Time : 2011/7/9
        /// Update Time : 2011/09/29 (add support for image orientation)
        /// </remarks>
        public void CopyFrom(IImageDisplaySettings data)
        {
            // A null source is ignored and leaves every setting as it was.
            if (data != null)
            {
                // update image orientation
                _orientation = data.ImageOrientation;

                // Rotation is copied raw, not ActualRotation; the orientation is copied with it so
                // the derived value matches the source.
                _data.IsNegative = data.IsNegative;
                _data.Rotation = data.Rotation;
                _data.IsGrayscale = data.IsGrayscale;
                _data.IsSepia = data.IsSepia;

                // copy hirem data
                _data.ImageFlip.CopyFrom(data.ImageFlip);
                // Nested settings are copied into the existing objects rather than by reference,
                // so later edits to the source do not reach this copy.
                _data.CanvasSettings.CopyFrom(data.CanvasSettings);
                _data.BrightnessContrastAdjustment.CopyFrom(data.BrightnessContrastAdjustment);
                _data.HueSaturationAdjustment.CopyFrom(data.HueSaturationAdjustment);
                _data.EmbossSettings.CopyFrom(data.EmbossSettings);
                _data.ColorReplacementSettings.CopyFrom(data.ColorReplacementSettings);

            }
        }

        #endregion

        #region utility methods

        /// <summary>
        /// calc the actual image rotation, this value include original image exif orientation
        /// and _data.Rotation
        /// </summary>
        /// <remarks>
        /// Creation Time : 2011/09/28
        /// </remarks>
        private double CalcActualImageRotation(ExifImageOrientation orientation, double originalRotation)
        {
            // Example: stored Rotation 30 with LeftBottom (-90) gives 30 + (-90) = -60 before
            // NormalizeRotation.
            double rotationFromMetaData = this.GetRotationFromMetaData(orientation);
            return UtilValue.NormalizeRotation(originalRotation + rotationFromMetaData);
        }

        /// <summary>
        /// calc the original image rotation, this image roataion dose not include the rotation value
        /// in image
        /// </summary>
        /// <remarks>
        /// Creation Time : 2011/09/28
        /// </remarks>
        private double CalcOriginalImageRotation(ExifImageOrientation orientation, double actualRotation)
        {
            // Exact inverse of CalcActualImageRotation, so a value read from ActualRotation and
            // written back leaves Rotation unchanged.
            double rotationFromMetaData = this.GetRotationFromMetaData(orientation);
            return UtilValue.NormalizeRotation(actualRotation - rotationFromMetaData);
        }

        private double GetRotationFromMetaData(ExifImageOrientation orientation)
        {
            double rotationFromMetaData = 0f;
            switch (orientation)
            {
                case ExifImageOrientation.RotateLeft90:    //	The 0th row is the visual left side of the image, and the 0th column is the visual bottom.
                    rotationFromMetaData = -90;   
                    break;
                case ExifImageOrientation.RotateRight90:      //	The 0th row is the visual right side of the image, and the 0th column is the visual top.
                    rotationFromMetaData= 90;
                    break;
                case ExifImageOrientation.RotateLeft180:  //	The 0th row is the bottom visual edge of the image, and the 0th column is the visual right-hand side.
                    rotationFromMetaData = 180;
                    break;
                // Every other orientation, including the mirrored ones and Horizontal, adds no turn;
                // mirroring is not applied here.
                default:
                    break;
            }

            return rotationFromMetaData;
        }
        #endregion

    }
}
