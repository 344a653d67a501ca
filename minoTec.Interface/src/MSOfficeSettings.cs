/*
 * Groups the Word, PowerPoint, Excel and Outlook output settings into one object that creates one
 * instance of each in its constructor. CopyFrom and Reset pass the call on to each child's own
 * CopyFrom and Reset. This fills the existing child objects in place rather than replacing them.
 * The public setters can swap a child out, and CopyFrom and Reset need all four children to be
 * non-null.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents a set of configurations for the automatic integrations with MS Office apps.
    /// </summary>
    public class MSOfficeSettings
    {
        private MSWordSettings _wordSettings;
        private MSPowerPointSettings _powerpointSettings;
        private MSExcelSettings _excelSettings;
        private MSOutlookSettings _outlookSettings;

        public MSWordSettings WordSettings
        {
            get { return _wordSettings; }
            set { _wordSettings = value; }
        }

        public MSPowerPointSettings PowerPointSettings
        {
            get { return _powerpointSettings; }
            set { _powerpointSettings = value; }
        }

        public MSExcelSettings ExcelSettings
        {
            get { return _excelSettings; }
            set { _excelSettings = value; }
        }

        public MSOutlookSettings OutlookSettings
        {
            get { return _outlookSettings; }
            set { _outlookSettings = value; }
        }

        /// <summary>
        /// Each child constructor sets its own defaults. For example, PowerPoint and Outlook start
        /// with AlwaysCreateNew true, while Excel and Word start with it false.
        /// </summary>
        public MSOfficeSettings()
        {
            _wordSettings = new MSWordSettings();
            _powerpointSettings = new MSPowerPointSettings();
            _excelSettings = new MSExcelSettings();
            _outlookSettings = new MSOutlookSettings();
        }

        /// <summary>
        /// Copies the specified data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(MSOfficeSettings data)
        {
            // A null source changes nothing. Each child's CopyFrom also ignores a null child in
            // the source.
            if (data != null)
            {
                _wordSettings.CopyFrom(data.WordSettings);
                _powerpointSettings.CopyFrom(data.PowerPointSettings);
                _excelSettings.CopyFrom(data.ExcelSettings);
                _outlookSettings.CopyFrom(data.OutlookSettings);
            }
        }

        /// <summary>
        /// Resets this object.
        /// </summary>
        public void Reset()
        {
            // Each child restores the same defaults its constructor set. Resetting changes values
            // only and keeps the object references.
            _wordSettings.Reset();
            _powerpointSettings.Reset();
            _excelSettings.Reset();
            _outlookSettings.Reset();
        }
    }
}
