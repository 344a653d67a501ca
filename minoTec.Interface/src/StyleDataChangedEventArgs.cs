using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Event argument to notify who is changed.
    /// </summary>
    public class StyleDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The constructor always overwrites this default, so Unknown appears only when it is
        /// passed in or assigned.
        /// </summary>
        private StyleDataChangeType _type = StyleDataChangeType.Unknown;
        /// <summary>
        /// The changing type of changed.
        /// </summary>
        public StyleDataChangeType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Construction with a type
        /// </summary>
        public StyleDataChangedEventArgs(StyleDataChangeType type)
        {
            _type = type;
        }
    }
}
