/*
 * Holds whether the ruler is shown and which unit it displays. A new instance, Reset and the field
 * initializers all give the same defaults: visible, with the unit set to Pixel.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// Settings of the ruler.
    /// </summary>
    public class RulerSettings
    {
        #region attributes

        /// <summary>
        /// Defaults that Reset restores: the ruler is shown and measures in pixels.
        /// </summary>
        private bool        _visible = true;
        private DisplayUnit _unit    = DisplayUnit.Pixel;

        #endregion


        #region properties

        /// <summary>
        /// Gets or sets a value indicates the visible state of the ruler.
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

        public DisplayUnit DisplayUnit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }
        #endregion

        /// <summary>
        /// A null source is ignored. Otherwise both values are copied directly into the fields.
        /// </summary>
        public void CopyFrom(RulerSettings data)
        {
            if (data != null)
            {
                _visible        = data.Visible;
                _unit           = data.DisplayUnit;
            }
        }

        /// <summary>
        /// Writes the fields directly, giving the same values as a new instance.
        /// </summary>
        public void Reset()
        {
            _visible        = true;
            _unit           = DisplayUnit.Pixel;
        }

        /// <summary>
        /// Equal only when the visibility and the unit both match. Null and other types compare
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            RulerSettings data = obj as RulerSettings;
            if (data == null)
                return false;

            if (data.Visible            == this.Visible  &&
                data.DisplayUnit        == this.DisplayUnit)
                return true;

            return false;
        }
    }
}
