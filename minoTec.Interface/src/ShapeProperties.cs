namespace minoTec.Interface
{
    /// <summary>
    /// The properties of a shape.
    /// </summary>
    public class ShapeProperties
    {
        private StyleSettings _styleSettings;
        private BlockText     _blockText;

        #region properties
        /// <summary>
        /// Gets or sets the data of the style settings.
        /// </summary>
        public StyleSettings StyleSettings
        {
            get
            {
                return _styleSettings;
            }
            set
            {
                _styleSettings = value;
            }
        }

        /// <summary>
        /// Gets or sets the block text.
        /// </summary>
        public BlockText BlockText
        {
            get
            {
                return _blockText;
            }
            set
            {
                _blockText = value;
            }
        }
        #endregion

        public ShapeProperties()
        {
            _styleSettings = new StyleSettings();
            _blockText     = new BlockText();
        }

        /// <summary>
        /// The nested style and text objects are copied into the existing instances, so this object
        /// never shares them with the source.
        /// </summary>
        public void CopyFrom(ShapeProperties data)
        {
            if (data != null)
            {
                this.StyleSettings.CopyFrom(data.StyleSettings);
                this.BlockText.CopyFrom(data.BlockText);
            }
        }

        public void Reset()
        {
            this.StyleSettings.Reset();
            this.BlockText.Reset();
        }
    }
}
