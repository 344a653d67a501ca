/*
 * Holds the two alternating colors and the cell size of a checkerboard, with copying, resetting
 * and value comparison. _size is only written inside the Size setter, so the constructor, CopyFrom
 * and Reset all pass the value through the same MinSize to MaxSize range call.
 */
using System;
using System.Drawing;

namespace minoTec.Interface
{
    public class CheckerboardSettings
    {
        #region properties

        public const int MaxSize = 50;
        public const int MinSize = 2;
        public const int DefaultSize = 8;

        public SimpleColor Color1
        {
            get { return _color1; }
            set { _color1 = value; }
        }

        public SimpleColor Color2
        {
            get { return _color2; }
            set { _color2 = value; }
        }

        public int Size
        {
            get { return _size; }
            set 
            {
                _size = value;
                // The raw value is stored first and then handed by reference to the range call
                // with 2 and 50 as bounds.
                UtilValueRange.ClampInt(ref _size, MinSize, MaxSize); 
            }
        }
        #endregion

        #region constructors

        public CheckerboardSettings()
        {
            // set default checkerboard colors
            _color1 = new SimpleColor(191, 191, 191);
            _color2 = new SimpleColor(255, 255, 255);

            Size = DefaultSize;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Colors are copied into the objects already held here rather than taking the source's
        /// references, so the color objects are not shared with the source; a null source changes
        /// nothing.
        /// </summary>
        public void CopyFrom(CheckerboardSettings data)
        {
            if (data != null)
            {
                this.Color1.CopyFrom(data.Color1);
                this.Color2.CopyFrom(data.Color2);
                this.Size = data.Size;
            }
        }

        public void InitWithDefaultColor()
        { 
            _color1.SetColor(255, 191, 191, 191);
            _color2.SetColor(255, 255, 255, 255);
        }

        /// <summary>
        /// Restores the default colors in place on the existing objects, and the default size of 8.
        /// </summary>
        public void Reset()
        {
            InitWithDefaultColor();
            Size = DefaultSize;
        }

        /// <summary>
        /// Checks Size, then Color1, then Color2 with SimpleColor.Equals; the first mismatch
        /// returns false.
        /// </summary>
        override public bool Equals(Object obj)
        {

            CheckerboardSettings another = obj as CheckerboardSettings;
            if (another == null)
            {
                return false;
            }

            if (Size != another.Size)
            {
                return false;
            }

            if (Color1 == null && another.Color1 != null)
            {
                return false;
            }
            if (!Color1.Equals(another.Color1))
            {
                return false;
            }
            if (Color2 == null && another.Color2 != null)
            {
                return false;
            }
            if (!Color2.Equals(another.Color2))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region member variables

        private SimpleColor _color1;
        private SimpleColor _color2;
        private int _size;

        #endregion
    }
}
