using System;
using System.Linq;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Simple abstract of color (ARGB) without any outside references
    /// <para>It is used to store model data to maintain details for architecture.</para>
    /// </summary>
    public class SimpleColor : ICloneable
    {
        #region Data Member

        /// <summary>
        /// Alpha value of a fully opaque color.
        /// </summary>
        public const byte c_alphaOpaque = 255;

        /// <summary>
        /// Alpha value of a fully transparent color.
        /// </summary>
        public const byte c_alphaTransparent = 0;

        private byte _r;
        private byte _g;
        private byte _b;
        /// <summary>
        /// Red amount, it is 0 when there is not any red shade
        /// </summary>
        public byte R
        {
            get
            {
                return _r;
            }
            set
            {
                _r = value;
            }
        }

        /// <summary>
        /// Green amount, it is 0 when there is not any green shade
        /// </summary>
        public byte G
        {
            get
            {
                return _g;
            }
            set
            {
                _g = value;
            }
        }

        /// <summary>
        /// Blue amount, it is 0 when there is not any blue shade
        /// </summary>
        public byte B
        {
            get
            {
                return _b;
            }
            set
            {
                _b = value;
            }
        }

        /// <summary>
        /// Defaults to opaque, so the parameterless constructor gives opaque black.
        /// </summary>
        private byte _a = 255;
        /// <summary>
        /// Alpha amount, having nothing with R, G and B.
        /// <para>It is opaque for 255 value and transparent for zero.</para>
        /// </summary>
        public byte Alpha
        {
            get
            {
                return _a;
            }
            set
            {
                _a = value;
            }
        }

        /// <summary>
        /// Gets a solid white color with 255, 255, 255 and alpha as 255
        /// </summary>
        public static SimpleColor White
        {
            get
            {
                // Each call returns a new instance, so changing the result never affects later
                // calls. Compare colors with Equals.
                return new SimpleColor(255, 255, 255);
            }
        }

        /// <summary>
        /// Gets a solid black color with 0, 0, 0 and alpha 255
        /// </summary>
        public static SimpleColor Black
        {
            get 
            { 
                return new SimpleColor(0, 0, 0); 
            }
        }

        /// <summary>
        /// Gets a transparent color with alpha as zero.
        /// </summary>
        public static SimpleColor Transparent
        {
            get
            {
                // Alpha is the first argument here, so this is white with alpha zero.
                return new SimpleColor(0, 255, 255, 255);
            }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a simple color with all rgb values are zero and alpha value are 
        /// one hundred percent.
        /// </summary>
        public SimpleColor()
        {
        }

        /// <summary>
        /// Constructs a simple color with given values. Alpha is 255.
        /// </summary>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        public SimpleColor(byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
            _a = 255;
        }

        /// <summary>
        /// Constructs a simple color with given values.
        /// </summary>
        /// <param name="a">Alpha</param>
        /// <param name="r">Red</param>
        /// <param name="g">Green</param>
        /// <param name="b">Blue</param>
        public SimpleColor(byte a, byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
            _a = a;
        }

        /// <summary>
        /// Constructs a simple color from a simple color.
        /// </summary>
        /// <param name="cr">A simple color</param>
        public SimpleColor(SimpleColor cr)
        {
            _r = cr.R;
            _g = cr.G;
            _b = cr.B;
            _a = cr.Alpha;
        }

        #endregion

        #region Method

        /// <summary>
        /// Sets the color with a 24-bit rgb integer value
        /// </summary>
        /// <param name="rgb">a 24-bit rgb integer value</param>
        public void SetRGBColor(int rgb)
        {
            // Alpha is forced to opaque and bits above the low 24 are dropped. Example: 0x12AB34
            // gives R 0x12, G 0xAB, B 0x34.
            _a = 255;
            _r = (byte)((rgb >> 16) & 0xFF);
            _g = (byte)((rgb >> 8) & 0xFF);
            _b = (byte)((rgb) & 0xFF);
        }

        /// <summary>
        /// Sets the full color with a base color and the alpha value
        /// </summary>
        /// <param name="alpha">alpha value</param>
        /// <param name="baseColor">base color</param>
        public void SetColor(byte alpha, Color baseColor)
        {
            _a = alpha;
            _r = baseColor.R;
            _g = baseColor.G;
            _b = baseColor.B;
        }

        /// <summary>
        /// Retrieves the full color value (including alpha) with 1 byte alpha value and a base color.
        /// </summary>
        /// <param name="alpha">[out] alpha value</param>
        /// <param name="baseColor">[out] base color</param>
        public void GetColor(out byte alpha, out Color baseColor)
        {
            alpha = _a;
            // The returned base color is always opaque; the stored alpha is returned separately.
            baseColor = Color.FromArgb(_r, _g, _b);
        }

        /// <summary>
        /// Sets the base color values (3 bytes, r, g, b)
        /// </summary>
        /// <param name="crBase">A given .net color</param>
        public void SetBaseColor(Color crBase)
        {
            // Alpha is left unchanged, and the alpha of the given color is ignored.
            _r = crBase.R;
            _g = crBase.G;
            _b = crBase.B;
        }

        /// <summary>
        /// Sets the base color values (3 bytes, r, g, b)
        /// </summary>
        /// <param name="crBase">SimpleColor</param>
        public void SetBaseColor(SimpleColor crBase)
        {
            // Null is ignored and leaves the color as it was.
            if (crBase != null)
            {
                _r = crBase.R;
                _g = crBase.G;
                _b = crBase.B;
            }
        }

        /// <summary>
        /// Sets the full color values in ARGB format.
        /// </summary>
        /// <param name="a">alpha value</param>
        /// <param name="r">red value</param>
        /// <param name="g">green value</param>
        /// <param name="b">blue value</param>
        public void SetColor(byte a, byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
            _a = a;
        }

        /// <summary>
        /// Sets the color values except the alpha value
        /// </summary>
        /// <param name="r">red value</param>
        /// <param name="g">green value</param>
        /// <param name="b">blue value</param>
        public void SetColor(byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
            // Unlike SetBaseColor, this overload resets alpha to opaque.
            _a = 255;
        }

        /// <summary>
        /// Sets the color values from a 24-bit color value(rgb)
        /// </summary>
        /// <param name="rgb">24-bit rgb value</param>
        public void SetColor(int rgb)
        {
            // Same layout as SetRGBColor, 0xRRGGBB, with alpha forced to 255.
            _a = 255;
            _r = (byte)((rgb >> 16) & 0xFF);
            _g = (byte)((rgb >> 8) & 0xFF);
            _b = (byte)((rgb) & 0xFF);
        }

        /// <summary>
        /// Sets color value from a .net color value
        /// </summary>
        /// <param name="cr">.net color value</param>
        public void SetColor(Color cr)
        {
            // Takes all four channels, including the alpha of the given color.
            _a = cr.A;
            _r = cr.R;
            _g = cr.G;
            _b = cr.B;
        }

        /// <summary>
        /// Copy data from a source
        /// </summary>
        /// <param name="data">Source data</param>
        public void CopyFrom(SimpleColor data)
        {
            if (data != null)
            {
                _a = data.Alpha;
                _r = data.R;
                _g = data.G;
                _b = data.B;
            }
        }

        #endregion

        #region Static member functions

        /// <summary>
        /// Converts a 24-bit to a simple color with solid value. Transparency is disabled.
        /// </summary>
        /// <param name="rgb">A 24-bit rgb integer value</param>
        /// <returns>Color</returns>
        public static SimpleColor FromRGB(int rgb)
        {
            // Alpha comes out as 255 from the three-byte constructor.
            byte r = (byte)((rgb >> 16) & 0xFF);
            byte g = (byte)((rgb >> 8) & 0xFF);
            byte b = (byte)((rgb) & 0xFF);
            return new SimpleColor(r, g, b);
        }

        /// <summary>
        /// Converts our own color to .net color
        /// </summary>
        /// <param name="simpleColor">our own color</param>
        /// <returns>.net color</returns>
        public static Color ToDotNetColor(SimpleColor simpleColor)
        {
            // A null argument throws a NullReferenceException.
            return Color.FromArgb(simpleColor.Alpha, simpleColor.R, simpleColor.G, simpleColor.B);
        }

        /// <summary>
        /// Converts our own color to .net color
        /// </summary>
        /// <param name="simpleColor">our own color</param>
        /// <returns>.net color</returns>
        public static Color GetBaseColor(SimpleColor simpleColor)
        {
            // Drops alpha, so the result is always opaque.
            return Color.FromArgb(simpleColor.R, simpleColor.G, simpleColor.B);
        }

        /// <summary>
        /// Converts .net color to our own color
        /// </summary>
        /// <param name="cr">.net color</param>
        /// <returns>our own color</returns>
        public static SimpleColor FromDotNetColor(Color cr)
        {
            return new SimpleColor(cr.A, cr.R, cr.G, cr.B);
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // All fields are bytes, so the shallow copy is a full independent copy.
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Equal only when all four channels match, alpha included.
        /// </summary>
        public override bool Equals(object obj)
        {
            SimpleColor cr = obj as SimpleColor;
            if (cr == null)
            {
                return false;
            }

            if (_r == cr.R && _g == cr.G && _b == cr.B && _a == cr.Alpha)
            {
                return true;
            }
            else
                return false;
        }
    }
}
