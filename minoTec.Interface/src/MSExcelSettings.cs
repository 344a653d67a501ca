namespace minoTec.Interface
{
    public class MSExcelSettings : MSOfficeOutputSettingsBase
    {
        private bool _newSheet;

        /// <summary>
        /// Gets or sets whether to add a new sheet for the new image.
        /// </summary>
        public bool NewSheet
        {
            get { return _newSheet; }
            set { _newSheet = value; }
        }

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        public MSExcelSettings()
        {
            // Duplicates the base defaults; Reset follows the same order.
            _alwaysCreateNew = false;
            _newSheet = false;
        }
        /// <summary>
        /// Copies the specified data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(MSExcelSettings data)
        {
            // Copies the base fields directly instead of calling base.CopyFrom, so any new base
            // field must also be added here.
            if (data != null)
            {
                this.AlwaysCreateNew = data.AlwaysCreateNew;
                this.IncludeText = data.IncludeText;
                this.ImageText = data.ImageText;
                this.NewSheet = data.NewSheet;
            }
        }

        /// <summary>
        /// Resets this object.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            _alwaysCreateNew = false;
            _newSheet = false;
        }
    }
}
