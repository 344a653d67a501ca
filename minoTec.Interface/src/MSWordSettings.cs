namespace minoTec.Interface
{
    public class MSWordSettings : MSOfficeOutputSettingsBase
    {
        protected PageOrientation _pageOrientation;

        /// <summary>
        /// Gets or sets the page orientation of the output image.
        /// </summary>
        public PageOrientation PageOrientation
        {
            get { return _pageOrientation; }
            set { _pageOrientation = value; }
        }

        public MSWordSettings()
        {
            _pageOrientation = PageOrientation.Auto;
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(MSWordSettings data)
        {
            if (data != null)
            {
                // Copies the base fields itself instead of calling base.CopyFrom.
                this.AlwaysCreateNew = data.AlwaysCreateNew;
                this.IncludeText = data.IncludeText;
                this.ImageText = data.ImageText;
                this.PageOrientation = data.PageOrientation;
            }
        }
        /// <summary>
        /// Resets this object.
        /// </summary>
        public override void Reset()
        {
            // The base values come first, then the Word-specific orientation is restored.
            base.Reset();
            this.PageOrientation = PageOrientation.Auto;
        }
    }
}
