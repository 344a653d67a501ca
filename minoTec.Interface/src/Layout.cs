/*
 * Holds window layout preferences: window size, ruler, viewer background colour, checkerboard,
 * property panel, culture code, and lists of button categories, recent colours and dialogs.
 * CopyFrom copies each nested settings object into this layout's existing instances. It then
 * rebuilds the three lists from newly created elements filled by their own CopyFrom. Reset returns
 * the nested objects to their defaults and empties the recent colour and dialog lists, but leaves
 * the button categories and the culture code as they are.
 */
using System.Collections.Generic;

namespace minoTec.Interface
{
    /// <summary>
    /// Layout
    /// </summary>
    public class Layout
    {
        #region Definitions
        private List<ButtonCategoryAction> _vButtonCategories;
        private WindowSize _winSize = new WindowSize();
        private RulerSettings _rulerSettings = new RulerSettings();        
        /// <summary>
        /// Starts from Constants.DefaultBGColor, the same value Reset restores through SetRGBColor.
        /// </summary>
        private SimpleColor _crViewerBGImage = SimpleColor.FromRGB(Constants.DefaultBGColor);
        private CheckerboardSettings _checkerBoard;
        private PropertyPanelSettings _propertiesPanelSettings = new PropertyPanelSettings();
        /// <summary>
        /// "auto" is also what the setter stores when it is given null or an empty string, so this
        /// field never holds either.
        /// </summary>
        private string _cultureCode = "auto";
        private List<SimpleColor> _vRecentColors;
        private List<DialogInfo> _vDialogs;
        #endregion

        #region Attributes
        public WindowSize WindowSize
        {
            get { return _winSize; }
            set { _winSize = value; }
        }

        public RulerSettings RulerSettings
        {
            get { return _rulerSettings; }
            set { _rulerSettings = value; }
        }
        
        /// <summary>
        /// The list setters store the caller's reference, which may be null; CopyFrom copes with a
        /// null list on either side.
        /// </summary>
        public List<ButtonCategoryAction> ButtonCategories
        {
            get { return _vButtonCategories; }
            set { _vButtonCategories = value; }
        }

        public SimpleColor ImageViewerBGColor
        {
            get { return _crViewerBGImage; }
            set { _crViewerBGImage = value; }
        }

        public CheckerboardSettings Checkerboard
        {
            get { return _checkerBoard; }
            set { _checkerBoard = value; }
        }

        public PropertyPanelSettings PropertyPanel
        {
            get { return _propertiesPanelSettings; }
            set { _propertiesPanelSettings = value; }
        }

        public string CurrentCultureCode
        {
            get { return _cultureCode; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    _cultureCode = "auto";
                }
                else
                {
                    _cultureCode = value;
                }
            }
        }

        public List<SimpleColor> RecentColors
        {
            get { return _vRecentColors; }
            set { _vRecentColors = value; }
        }

        public List<DialogInfo> Dialogs
        {
            get { return _vDialogs; }
            set { _vDialogs = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The checkerboard and the three lists are created here and the other nested settings at
        /// their declarations, so a new layout has no null members.
        /// </summary>
        public Layout()
        {
            _checkerBoard = new CheckerboardSettings();
            _vButtonCategories = new List<ButtonCategoryAction>();
            _vRecentColors = new List<SimpleColor>();
            _vDialogs = new List<DialogInfo>();
        }

        public void CopyFrom(Layout data)
        {
            if (data != null)
            {
                // Copies into the objects this layout already holds; if a setter has replaced one
                // of them with null, the call throws.
                _winSize.CopyFrom(data.WindowSize);
                _rulerSettings.CopyFrom(data.RulerSettings);
                _crViewerBGImage.CopyFrom(data.ImageViewerBGColor);
                _checkerBoard.CopyFrom(data.Checkerboard);
                _propertiesPanelSettings.CopyFrom(data.PropertyPanel);
                // Assigned directly rather than through the setter; the value was read through the
                // source's getter, so it is already never null or empty.
                _cultureCode = data.CurrentCultureCode;

                // A null source list counts as zero items, so the target ends up as an empty list
                // rather than null.
                int iCount = data.ButtonCategories != null ? data.ButtonCategories.Count : 0;
                if (_vButtonCategories == null)
                {
                    _vButtonCategories = new List<ButtonCategoryAction>();
                }
                // Clearing first makes the copy replace the existing entries instead of appending
                // to them.
                _vButtonCategories.Clear();
                for (int i = 0; i < iCount; i++)
                {
                    // Each entry is a new object filled by CopyFrom, so later edits to this
                    // layout's entries do not reach the source's objects.
                    ButtonCategoryAction action = new ButtonCategoryAction();
                    action.CopyFrom(data.ButtonCategories[i]);
                    _vButtonCategories.Add(action);
                }

                iCount = data.RecentColors != null ? data.RecentColors.Count : 0;
                if (_vRecentColors == null)
                {
                    _vRecentColors = new List<SimpleColor>();
                }
                _vRecentColors.Clear();
                for (int i = 0; i < iCount; i++)
                {
                    SimpleColor color = new SimpleColor();
                    color.CopyFrom(data.RecentColors[i]);
                    _vRecentColors.Add(color);
                }

                iCount = data.Dialogs != null ? data.Dialogs.Count : 0;
                if (_vDialogs == null)
                {
                    _vDialogs = new List<DialogInfo>();
                }
                _vDialogs.Clear();
                for (int i = 0; i < iCount; i++)
                {
                    DialogInfo dialog = new DialogInfo();
                    dialog.CopyFrom(data.Dialogs[i]);
                    _vDialogs.Add(dialog);
                }
            }
        }

        /// <summary>
        /// Recent colours and dialogs are cleared in place, which throws if either list was set to
        /// null; button categories and the culture code are not touched.
        /// </summary>
        public void Reset()
        {
            _winSize.Reset();
            _rulerSettings.Reset();
            _crViewerBGImage.SetRGBColor(Constants.DefaultBGColor);
            _checkerBoard.Reset();
            _propertiesPanelSettings.Reset();
            _vRecentColors.Clear();
            _vDialogs.Clear();
        }
        #endregion
    }
}
