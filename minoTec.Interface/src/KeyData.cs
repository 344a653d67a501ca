using System.Windows.Forms;

namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing data which can be used to define a keyboard and a normal key
    /// </summary>
    public class KeyData
    {
        /// <summary>
        /// Key which in normal mode
        /// </summary>
        private Keys _normalKey;
        /// <summary>
        /// A flag that indicates if it contains a combined Alt key
        /// </summary>
        private bool _hasAltKey;
        /// <summary>
        /// A flag that indicates if it contains a combined Control key
        /// </summary>
        private bool _hasControlKey;
        /// <summary>
        /// A flag that indicates if it contains a combined Shift key
        /// </summary>
        private bool _hasShiftKey;
        /// <summary>
        /// A flag that indicates if it contains a combined Win key
        /// </summary>
        private bool _hasWinKey;
        /// <summary>
        /// A flag that indicates if this key can repeat if user pressed down and hold
        /// </summary>
        private bool _noRepeat;

        /// <summary>
        /// Gets/sets the key for normal mode
        /// </summary>
        public Keys NormalKey
        {
            get { return _normalKey; }
            set { _normalKey = value; }
        }

        /// <summary>
        /// Gets/sets if this data object has Control key
        /// </summary>
        public bool HasControlKey
        {
            get { return _hasControlKey; }
            set { _hasControlKey = value; }
        }

        /// <summary>
        /// Gets/sets if this data object has Alt key
        /// </summary>
        public bool HasAltKey
        {
            get { return _hasAltKey; }
            set { _hasAltKey = value; }
        }

        /// <summary>
        /// Gets/sets if this data object has Shift key
        /// </summary>
        public bool HasShiftKey
        {
            get { return _hasShiftKey; }
            set { _hasShiftKey = value; }
        }

        /// <summary>
        /// Gets/sets if this data object has Win key
        /// </summary>
        public bool HasWinKey
        {
            get { return _hasWinKey; }
            set { _hasWinKey = value; }
        }
        
        /// <summary>
        /// Gets/sets if this key can repeat if user pressed down and hold
        /// </summary>
        public bool NoRepeat
        {
            get { return _noRepeat; }
            set { _noRepeat = value; }
        }

        /// <summary>
        /// Gets if this data object is empty
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // NoRepeat is left out of this check, so a key with only NoRepeat set still counts
                // as empty.
                if (!_hasAltKey && !_hasControlKey && !_hasShiftKey && !_hasWinKey &&
                    _normalKey == Keys.None) return true;
                return false;
            }
        }

        /// <summary>
        /// Copies the data from another object
        /// </summary>
        /// <param name="data">The object to copy from</param>
        public void CopyFrom(KeyData data)
        {
            if (data != null)
            {
                NormalKey = data.NormalKey;
                HasControlKey = data.HasControlKey;
                HasAltKey = data.HasAltKey;
                HasShiftKey = data.HasShiftKey;
                HasWinKey = data.HasWinKey;
                NoRepeat = data.NoRepeat;
            }
        }

        /// <summary>
        /// Clears the data
        /// </summary>
        public void Clear()
        {
            _normalKey = Keys.None;
            _hasControlKey = false;
            _hasAltKey = false;
            _hasShiftKey = false;
            _hasWinKey = false;
            _noRepeat = false;
        }

        /// <summary>
        /// Compares this object to another object
        /// </summary>
        /// <param name="obj">The object to compare with</param>
        public override bool Equals(object obj)
        {
            KeyData other = obj as KeyData;
            // Unlike IsEmpty, equality also compares NoRepeat. GetHashCode is not overridden to
            // match.
            if (other == null) return false;
            // Compare the data one by one
            if (_normalKey != other.NormalKey) return false;
            if (_hasControlKey != other.HasControlKey) return false;
            if (_hasAltKey != other.HasAltKey) return false;
            if (_hasShiftKey != other.HasShiftKey) return false;
            if (_hasWinKey != other.HasWinKey) return false;
            if (_noRepeat != other.NoRepeat) return false;
            return true;
        }
    }
}
