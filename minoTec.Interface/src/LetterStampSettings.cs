namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing letter stamp settings
    /// </summary>
    public class LetterStampSettings : StampSettings
    {
        // Invalid letter
        public const char InvalidLetter = '\0';
        // The default start letter
        public const char DefaultStartChar = 'A';
        // The default end letter
        public const char DefaultEndChar = 'Z';

        // The start character
        private char _startChar = DefaultStartChar;
        // The end character
        private char _endChar = DefaultEndChar;

        /// <summary>
        /// Gets/sets the start character
        /// </summary>
        public char StartChar
        {
            get { return _startChar; }
            set { _startChar = value; }
        }

        /// <summary>
        /// Gets/sets the end character
        /// </summary>
        public char EndChar
        {
            get { return _endChar; }
            set { _endChar = value; }
        }

        /// <summary>
        /// Resets the settings to default
        /// </summary>
        public override void Reset()
        {
            // StartChar and EndChar go back to their defaults.
            _startChar = DefaultStartChar;
            _endChar = DefaultEndChar;
            base.Reset();
        }
        
        /// <summary>
        /// Copies from another settings
        /// </summary>
        /// <param name="data">The settings to copy from</param>
        public void CopyFrom(LetterStampSettings data)
        {
            if (data != null)
            {
                StartChar = data.StartChar;
                EndChar = data.EndChar;
                Width = data.Width;
                Height = data.Height;
                ShapeType = data.ShapeType;
                Rotation = data.Rotation;
                this.ShapeProperties.CopyFrom(data.ShapeProperties);
                // The current shape's resources are released before the field is replaced with a
                // clone of the source shape, or with null.
                ReleaseResources();
                _shape = (data.Shape == null) ? null : (data.Shape.Clone() as IShape);
            }
        }
    }
}
