using System;
namespace minoTec.Interface
{
    /// <summary>
    /// Data structure for simple image options
    /// </summary>
    public class ImageSimpleOptions
    {
        private FlipSettings _flip;
        private double _rotation;
        private bool _isNegative;
        private ColorReplacementSettings _colorReplacement;

        /// <summary>
        /// Gets/sets the flip settings for the image
        /// </summary>
        public FlipSettings ImageFlip
        {
            get { return _flip; }
            set { _flip = value; }
        }

        /// <summary>
        /// Gets/sets the rotation angle for the image
        /// </summary>
        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        
        /// <summary>
        /// Gets/sets the flag which indicates if it is a negative image
        /// </summary>
        public bool IsNegative
        {
            get { return _isNegative; }
            set { _isNegative = value; }
        }

        /// <summary>
        /// Gets the color replacement data
        /// </summary>
        public ColorReplacementSettings ColorReplacementSettings
        {
            get { return _colorReplacement; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageSimpleOptions()
        {
            _flip = new FlipSettings();
            _colorReplacement = new ColorReplacementSettings();
            _rotation = 0;
            _isNegative = false;
        }

        /// <summary>
        /// Intializes the data
        /// </summary>
        public void Init()
        {
            _rotation = 0;
            _isNegative = false;
            _flip.Init();
            _colorReplacement.Reset();
        }

        /// <summary>
        /// Performs the reset operation
        /// </summary>
        public void Reset()
        {
            _rotation = 0;
            _isNegative = false;
            _flip.Reset();
            _colorReplacement.Reset();
        }

        /// <summary>
        /// Invert colors
        /// </summary>
        public void InvertColors()
        {
            // Each call flips the flag, so two calls bring the image back to its starting state.
            IsNegative = !IsNegative;
        }

        /// <summary>
        /// Copies from another object
        /// </summary>
        /// <param name="data">The object to copy from</param>
        public void CopyFrom(ImageSimpleOptions data)
        {
            // A null source leaves this object unchanged.
            if (data != null)
            {
                _rotation = data.Rotation;
                _isNegative = data.IsNegative;
                // The flip and colour replacement objects keep their own instances; their contents
                // are copied into them rather than the references being shared.
                _flip.CopyFrom(data.ImageFlip);
                _colorReplacement.CopyFrom(data.ColorReplacementSettings);
            }
        }

        /// <summary>
        /// Compares if the object equals to another one
        /// </summary>
        /// <param name="obj">The object to compare with</param>
        public override bool Equals(object obj)
        {
            ImageSimpleOptions other = obj as ImageSimpleOptions;
            if (other == null) return false;
            // The same instance is always equal to itself, so the field checks can be skipped.
            if (other == this) return true;
            
            if (other.IsNegative != this.IsNegative) return false;
            // Rotation is compared with a tolerance of 1e-15 instead of exact equality, so values
            // that differ only by floating point rounding still count as equal.
            if (Math.Abs(this.Rotation - other.Rotation) > Constants.VerySmallValue) return false;
            if (!this.ImageFlip.Equals(other.ImageFlip)) return false;
            // This uses the static object.Equals, so two null colour settings count as equal.
            if (!ColorReplacementSettings.Equals(other.ColorReplacementSettings, this.ColorReplacementSettings)) return false;
            
            return true;
        }
    }
}
