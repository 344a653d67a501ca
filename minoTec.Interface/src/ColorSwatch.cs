/*
 * Holds a named RGB color as three bytes. The bytes can be filled from separate channels, a packed
 * integer, another swatch or a System.Drawing.Color. The color is handed back as a new SimpleColor
 * or an opaque System.Drawing.Color; no alpha channel is stored.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// A identified color swatch entry
    /// </summary>
    public class ColorSwatch
    {
        #region properties
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public byte R
        {
            get { return _r; }
            set { _r = value; }
        }

        public byte G
        {
            get { return _g; }
            set { _g = value; }
        }

        public byte B
        {
            get { return _b; }
            set { _b = value; }
        }
        #endregion

        #region constructors
        public ColorSwatch()
        {

        }

        /// <summary>
        /// A null source leaves the name empty and all channels at 0.
        /// </summary>
        public ColorSwatch(ColorSwatch data)
        {
            if (data != null)
            {
                this._name = data.Name;
                this._r = data.R;
                this._g = data.G;
                this._b = data.B;
            }
        }

        public ColorSwatch(string name, byte r, byte g, byte b)
        {
            _name = name;
            _r = r;
            _g = g;
            _b = b;
        }

        public ColorSwatch(string name, uint hex)
        {
            _name = name;
            // The masks pick one byte each and the top byte is ignored; for 0x336699, R is 0x33
            // (51), G is 0x66 (102) and B is 0x99 (153).
            _r = (byte)((hex & 0x00ff0000) >> 16);
            _g = (byte)((hex & 0x0000ff00) >> 8);
            _b = (byte)(hex & 0x000000ff);
        }
        #endregion
        #region public methods
        public void CopyFrom(ColorSwatch data)
        {
            if (data != null)
            {
                this.Name = data.Name;
                this.R = data.R;
                this.G = data.G;
                this.B = data.B;
            }
        }

        public void SetColor(byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
        }

        public void SetColor(System.Drawing.Color cr)
        {
            // Only the red, green and blue channels are taken; the alpha of cr is dropped.
            _r = cr.R;
            _g = cr.G;
            _b = cr.B;
        }

        public SimpleColor GetColor()
        {
            // Builds a new SimpleColor on each call, so this swatch keeps its own bytes apart from
            // the result.
            return (new SimpleColor(_r, _g, _b));
        }

        public System.Drawing.Color GetDotNetColor()
        {
            // The three-argument FromArgb sets alpha to 255.
            return System.Drawing.Color.FromArgb((int)_r, (int)_g, (int)_b);
        }
        #endregion

        #region member variables
        private string _name = string.Empty;
        private byte _r;
        private byte _g;
        private byte _b;
        #endregion
    }
}
