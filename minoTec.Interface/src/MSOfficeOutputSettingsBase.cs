namespace minoTec.Interface
{
    public class MSOfficeOutputSettingsBase
    {
        /// <summary>
        /// The derived classes write these fields directly in their constructors and in Reset.
        /// </summary>
        protected bool _alwaysCreateNew;
        protected bool _includeText;
        protected string _imageText;

        /// <summary>
        /// Gets or sets whether to always use the default template when creating a new office document.
        /// </summary>
        public bool AlwaysCreateNew
        {
            get { return _alwaysCreateNew; }
            set { _alwaysCreateNew = value; }
        }

        /// <summary>
        /// Gets or sets whether to add text.
        /// </summary>
        public bool IncludeText
        {
            get { return _includeText; }
            set { _includeText = value; }
        }

        /// <summary>
        /// Gets or sets the text beign added.
        /// </summary>
        public string ImageText
        {
            get { return _imageText; }
            set { _imageText = value; }
        }

        public MSOfficeOutputSettingsBase()
        {
            _alwaysCreateNew = false;
            _includeText = false;
            // The placeholder appears to be filled in elsewhere with the image name; PowerPoint
            // uses an empty text by default instead.
            _imageText = "<%ImageName%>";
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        public virtual void CopyFrom(MSOfficeOutputSettingsBase data)
        {
            // Virtual, but the derived CopyFrom methods are overloads, not overrides. A call
            // through a base reference copies the base fields only.
            if (data != null)
            {
                this.AlwaysCreateNew = data.AlwaysCreateNew;
                this.IncludeText = data.IncludeText;
                this.ImageText = data.ImageText;
            }
        }

        /// <summary>
        /// Resets this object.
        /// </summary>
        public virtual void Reset()
        {
            _alwaysCreateNew = false;
            _includeText = false;
            _imageText = "<%ImageName%>";
        }
    }
}
