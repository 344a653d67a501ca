/*
 * Pairs an Offset with a GDI+ WrapMode, which defaults to WrapMode.Tile, and supports copying and
 * value comparison. CopyFrom writes into the existing Offset object instead of replacing it, so
 * anything holding that Offset sees the copied values.
 */
using System.Drawing.Drawing2D;

namespace minoTec.Interface
{
    // includes function & wrap mode as well in addition to offset class
    // as this means better chance of reusability throughout the program
    public class TileSettings
    {
        private Offset _offset;
        private WrapMode _wrapMode;
        #region Properties
        public Offset Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }


        public WrapMode WrapMode
        {
            get { return _wrapMode; }
            set { _wrapMode = value; }
        }
        #endregion

        #region Constructor
        public TileSettings()
        {
            _offset = new Offset();
            _wrapMode = WrapMode.Tile;
        }
        #endregion

        #region Functions

        public void CopyFrom(TileSettings obj)
        {
            if (obj != null)
            {
                _offset.CopyFrom(obj.Offset);
                _wrapMode = obj.WrapMode;
            }
        }

        /// <summary>
        /// Equal only when obj is a TileSettings, the wrap modes match and the Offset objects
        /// report equal through Offset.Equals; null or any other type returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            TileSettings objToCompare = obj as TileSettings;

            if (objToCompare == null)
            {
                return false;
            }

            if ((this._wrapMode != objToCompare.WrapMode) )
            {
                return false;
            }

            return (this._offset.Equals(objToCompare.Offset));
           
        }
        #endregion
    }
}
