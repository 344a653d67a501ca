namespace minoTec.Interface
{
    public class MSPowerPointSettings : MSOfficeOutputSettingsBase
    {
        private bool _newSlide;

        /// <summary>
        /// Gets or sets whether to add a new slide for the new image.
        /// </summary>
        public bool NewSlide
        {
            get { return _newSlide; }
            set { _newSlide = value; }
        }

        public MSPowerPointSettings()
        {
            // The PowerPoint defaults differ from the base: it always creates a new document and
            // uses an empty image text.
            _alwaysCreateNew = true;
            _newSlide = true;
            _includeText = false;
            _imageText = string.Empty;
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(MSPowerPointSettings data)
        {
            if (data != null)
            {
                this.AlwaysCreateNew = data.AlwaysCreateNew;
                this.NewSlide = data.NewSlide;
                this.IncludeText = data.IncludeText;
                this.ImageText = data.ImageText;
            }
        }

        /// <summary>
        /// Resets this object.
        /// </summary>
        public override void Reset()
        {
            // It does not call base.Reset, because that would set AlwaysCreateNew to false and
            // restore the placeholder text.
            _alwaysCreateNew = true;
            _newSlide = true;
            _imageText = string.Empty;
            _includeText = false;
        }
    }
}
