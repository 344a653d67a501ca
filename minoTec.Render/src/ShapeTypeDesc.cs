/*
 * Holds the capability flags and settings description of one shape type as plain read/write
 * properties, with defaults set in the constructor and no other logic or validation.
 */
using minoTec.Interface;

namespace minoTec.Render
{
    /// <summary>
    /// Every property passes straight through to its field, so a value set later simply replaces
    /// the constructor default, and nothing checks that flags agree with each other.
    /// </summary>
    internal class ShapeTypeDesc
    {
        private bool _supportText;
        private bool _supportRotation;
        private bool _supportEditVertex;
        private bool _supportFlip;
        /// <summary>
        /// Exposed as CanBeMarker; this stored flag is separate from
        /// ShapeTraverseHelper.CanBeMarker, which decides from a shape's line style instead.
        /// </summary>
        private bool _canBeMarker;
        private bool _supportShadow;
        private bool _supportGlow;
        private bool _supportLengthMeasurement;
        private bool _supportAreaMeasurement;
        private bool _supportRoundCorners;
        private bool _supportFormatting;
        /// <summary>
        /// Starts as ShapeSettingsType.None and is changed only through the SupportedSettings
        /// property.
        /// </summary>
        private ShapeSettingsType _supportedSettings;
        /// <summary>
        /// Exposed as MinRequiredVertexNumber rather than under the field's own name; it starts at
        /// -1.
        /// </summary>
        private int _minVertexNumber;
        private bool _isLine;

        public bool SupportText
        {
            get { return _supportText; }
            set { _supportText = value; }
        }
        public bool SupportRotation
        {
            get { return _supportRotation; }
            set { _supportRotation = value; }
        }
        public bool SupportFlip
        {
            get { return _supportFlip; }
            set { _supportFlip = value; }
        }
        public bool SupportShadow
        {
            get { return _supportShadow; }
            set { _supportShadow = value; }
        }
        public bool SupportGlow
        {
            get { return _supportGlow; }
            set { _supportGlow = value; }
        }
        public bool SupportEditVertex
        {
            get { return _supportEditVertex; }
            set { _supportEditVertex = value; }
        }
        public ShapeSettingsType SupportedSettings
        {
            get { return _supportedSettings; }
            set { _supportedSettings = value; }
        }
        
        public bool SupportLengthMeasurement
        {
            get { return _supportLengthMeasurement; }
            set { _supportLengthMeasurement = value; }
        }

       
        public bool SupportAreaMeasurement
        {
            get { return _supportAreaMeasurement; }
            set { _supportAreaMeasurement = value; }
        }

        
        public bool SupportRoundCorners
        {
            get { return _supportRoundCorners; }
            set { _supportRoundCorners = value; }
        }
        
        public bool CanBeMarker
        {
            get { return _canBeMarker; }
            set { _canBeMarker = value; }
        }
        
        public int MinRequiredVertexNumber
        {
            get { return _minVertexNumber; }
            set { _minVertexNumber = value; }
        }
        
        public bool IsLine
        {
            get { return _isLine; }
            set { _isLine = value; }
        }
        public bool SupportFormatting
        {
            get { return _supportFormatting; }
            set { _supportFormatting = value; }
        }

        /// <summary>
        /// Most features start switched off: only flip and formatting start true, settings start as
        /// None and the minimum vertex count as -1, so every other capability must be turned on
        /// through its setter.
        /// </summary>
        public ShapeTypeDesc()
        {
            _supportText = false;
            _supportRotation = false;
            _supportEditVertex = false;
            _supportFlip = true;
            _supportShadow = false;
            _supportGlow = false;
            _canBeMarker = false;
            _supportLengthMeasurement = false;
            _supportAreaMeasurement = false;
            _supportRoundCorners = false;
            _supportedSettings = ShapeSettingsType.None;
            _supportFormatting = true;
            _isLine = false;
            _minVertexNumber = -1;
        }
 
        
    }
}
