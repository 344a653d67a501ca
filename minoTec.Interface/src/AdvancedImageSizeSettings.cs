/*
 * Holds a page size name, a display unit, a DPI and a width and height in that unit, starting at
 * 640 by 480 pixels at 96 DPI. The DPI, width and height setters clamp bad input, so any value
 * stored through a property stays positive. The constructor and Reset write the same defaults
 * straight into the fields. CopyFrom goes through the setters, so copied values are clamped again.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Represents the advanced image size settings.
    /// </summary>
    public class AdvancedImageSizeSettings
    {
        private string _pageSizeName;
        private DisplayUnit _pageUnit;
        private int _dpi;
        private double _widthInPageUnit;
        private double _heightInPageUnit;

        public string PageSizeName
        {
            get { return _pageSizeName; }
            set { _pageSizeName = value; }
        }

        public DisplayUnit PageUnit
        {
            get { return _pageUnit; }
            set { _pageUnit = value; }
        }

        public int DPI
        {
            get { return _dpi; }
            set
            {
                // A DPI below 1 is raised to 1, e.g. 0 or -72 both store 1.
                _dpi = value;
                if (_dpi < 1)
                {
                    _dpi = 1;
                }
            }
        }

        public double WidthInPageUnit
        {
            get { return _widthInPageUnit; }
            set
            {
                _widthInPageUnit = value;
                // A zero or negative width falls back to 1.0, not to the default 640; e.g. -5
                // stores 1.0.
                if (_widthInPageUnit <= 0)
                {
                    _widthInPageUnit = 1.0;
                }
            }
        }

        public double HeightInPageUnit
        {
            get { return _heightInPageUnit; }
            set
            {
                _heightInPageUnit = value;
                // Same rule as the width: zero or negative becomes 1.0, not the default 480.
                if (_heightInPageUnit <= 0)
                {
                    _heightInPageUnit = 1.0;
                }
            }
        }

        public AdvancedImageSizeSettings()
        {
            _pageSizeName = string.Empty;
            _pageUnit = DisplayUnit.Pixel;
            _dpi = 96;
            _widthInPageUnit = 640.0;
            _heightInPageUnit = 480.0;
        }

        /// <summary>
        /// Copy contents from another data.
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(AdvancedImageSizeSettings data)
        {
            // A null source leaves this object unchanged.
            if (data != null)
            {
                this.PageSizeName = data.PageSizeName;
                this.PageUnit = data.PageUnit;
                this.DPI = data.DPI;
                this.WidthInPageUnit = data.WidthInPageUnit;
                this.HeightInPageUnit = data.HeightInPageUnit;
            }
        }

        /// <summary>
        /// Reset the data.
        /// </summary>
        public void Reset()
        {
            // These values match the constructor defaults, so keep the two in step when a default
            // changes.
            _pageSizeName = string.Empty;
            _pageUnit = DisplayUnit.Pixel;
            _dpi = 96;
            _widthInPageUnit = 640.0;
            _heightInPageUnit = 480.0;
        }
    }
}
