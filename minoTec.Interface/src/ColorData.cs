using System;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Stores a color and whether a color value is set
    /// </summary>
    public class ColorData : ICloneable
    {
        #region properties

        /// <summary>
        /// The color value
        /// </summary>
        public Color Color
        {
            get { return _cr; }
            set { _cr = value; }
        }


        /// <summary>
        /// Whether this object has a color value. Sometimes an ColorData object may
        /// not have a color.
        /// </summary>
        public bool HasColor
        {
            get { return _hasColor; }
            set { _hasColor = value; }
        }
        #endregion

        #region constructor

        public ColorData()
        {
            // The default is white, with HasColor set to true.
            _cr = Color.White;
            _hasColor = true;
        }
        public ColorData(Color cr)
        {
            _cr = cr;
            _hasColor = true;
        }
        public ColorData(Color cr, bool hasColor)
        {
            _cr = cr;
            _hasColor = hasColor;
        }
        #endregion


        #region Data Copy
        /// <summary>
        /// Copy all data from the specified source object to current object
        /// </summary>
        /// <param name="data"></param>
        public void CopyFrom(ColorData data)
        {
            if (data != null)
            {
                _cr = data.Color;
                _hasColor = data.HasColor;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Clone this object. Because object "Color" is a struct object, so
        /// we don't use deep clone. 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A shallow copy is enough here because Color is a value type and the other field is a
            // bool.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// GetHashCode is not overridden, so instances are unsuitable as hash keys.
        /// </summary>
        public override bool Equals(object obj)
        {
            ColorData another = obj as ColorData;
            if (another == null)
            {
                return false;
            }

            // Color equality also compares name and known-color state, not only ARGB. A named
            // White and FromArgb(255,255,255,255) are therefore unequal.
            if (another.Color != _cr)
            {
                return false;
            }

            if (another.HasColor != HasColor)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region member variables

        private Color _cr;
        private bool _hasColor;

        #endregion
    }// end of ColorData class
}// end of namespace
