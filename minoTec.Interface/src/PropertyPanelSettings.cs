/*
 * Holds the layout state of the property panel and its overview box: two visibility flags, the
 * panel width and the overview box height. CopyFrom, Reset and Equals all cover the same four
 * values. CheckPanelVisibility keeps the rule that a visible overview needs a visible panel. The
 * toggle methods do not apply that rule on their own.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Defines the settings of the property panel.
    /// </summary>
    public class PropertyPanelSettings
    {
        /// <summary>
        /// Default panel width and overview box height. Both the field initializers and Reset use
        /// them.
        /// </summary>
        public const int DefaultWidth          = 245;
        public const int DefaultOverViewHeight = 120;
        #region attributes

        private bool _visible              = true;
        private int  _width                = DefaultWidth;
        private int  _heightOverviewBox    = DefaultOverViewHeight;
        private bool _overviewVisible      = true;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the visible of the property panel
        /// </summary>
        public bool Visible
        {
            get
            {
                return _visible;
            }
            set
            {
                _visible = value;
            }
        }

        /// <summary>
        /// Gets or sets the visible of the overview panel
        /// </summary>
        public bool OverviewVisible
        {
            get
            {
                return _overviewVisible;
            }
            set
            {
                _overviewVisible = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the property panel.
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }


        /// <summary>
        /// Gets or sets the height of the overview box;
        /// </summary>
        public int OverviewBoxHeight
        {
            get
            {
                return _heightOverviewBox;
            }
            set
            {
                _heightOverviewBox = value;
            }
        }
        #endregion

        /// <summary>
        /// A null source leaves this instance unchanged. The values are copied straight into the
        /// fields with no checks.
        /// </summary>
        public void CopyFrom(PropertyPanelSettings data)
        {
            if (data != null)
            {
                _visible           = data.Visible;
                _overviewVisible   = data.OverviewVisible;
                _width             = data.Width;
                _heightOverviewBox = data.OverviewBoxHeight;
            }
        }

        /// <summary>
        /// Goes through the property setters, which store the values unchanged, and restores the
        /// same state the field initializers give a new instance.
        /// </summary>
        public void Reset()
        {
            Visible = true;
            OverviewVisible = true;
            Width = DefaultWidth;
            OverviewBoxHeight = DefaultOverViewHeight;
        }

        /// <summary>
        /// Makes the panel visible whenever the overview is visible. It never hides the panel. For
        /// example, with overview visible and panel hidden, the panel becomes visible; with
        /// overview hidden, nothing changes.
        /// </summary>
        public void CheckPanelVisibility()
        {
            if (_overviewVisible)
                _visible = true;
        }

        /// <summary>
        /// Flips only the panel flag, with no regard to the overview state, so this can hide the
        /// panel while the overview is still marked visible.
        /// </summary>
        public void ToggleVisibility()
        {
            _visible = !_visible;
        }

        public void ToggleOverviewVisibility()
        {
            _overviewVisible = !_overviewVisible;
        }

        /// <summary>
        /// Two instances are equal when all four values match. Any object that is not a
        /// PropertyPanelSettings, including null, compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            PropertyPanelSettings data = obj as PropertyPanelSettings;
            if (data == null)
                return false;

            if (data.Visible            == this.Visible            &&
                data.OverviewVisible    == this.OverviewVisible    &&
                data.Width              == this.Width              &&
                data.OverviewBoxHeight  == this.OverviewBoxHeight)
                return true;

            return false;
        }
    }
}
