/*
 * Holds a font's face name, size, color and style, defaulting to Arial at size 12, regular, in the
 * default foreground color. CopyFrom and Reset write into the existing color object rather than
 * assigning a new one. Clone builds a new instance and fills it through CopyFrom.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Design;

namespace minoTec.Interface
{
    /// <summary>
    /// Stores the font settings (including font face name, font size, font color and font style).
    /// </summary>
    public class FontSettings : IDataSettings
    {
        private string _name = "Arial";
        private float _size = 12.0f;
        private SimpleColor _cr = SimpleColor.FromRGB(Constants.DefaultForegroundColor);
        private FontStyle _style = FontStyle.Regular;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public float Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public SimpleColor Color
        {
            get { return _cr; }
            set { _cr = value; }
        }

        public FontStyle FontStyle
        {
            get { return _style; }
            set { _style = value; }
        }

        #region IDataSettings Members

        public object Clone()
        {
            FontSettings newItem = new FontSettings();
            newItem.CopyFrom(this);
            return newItem;
        }

        public void CopyFrom(IDataSettings data)
        {
            FontSettings fontSettings = data as FontSettings;
            // A source that is not a FontSettings, null included, leaves every field unchanged.
            // Name and size are copied without any check.
            if (fontSettings != null)
            {
                _name = fontSettings.Name;
                _size = fontSettings.Size;
                _cr.CopyFrom(fontSettings.Color);
                _style = fontSettings.FontStyle;
            }
        }

        public void Reset()
        {
            _name = "Arial";
            _size = 12.0f;
            // Reset updates the current color object through SetColor instead of creating a new
            // one, as FillSettings does.
            _cr.SetColor(Constants.DefaultForegroundColor);
            _style = FontStyle.Regular;
        }

        #endregion
    }
}
