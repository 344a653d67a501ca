using System;
using System.Drawing;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the after selection box created event data.
    /// </summary>
    public class AfterCreateSelectionBoxEventArgs : EventArgs
    {
        private RectangleF _rBox;

        /// <summary>
        /// Kept in float coordinates; the constructor value can be replaced later through the
        /// setter.
        /// </summary>
        public RectangleF SelectionBox
        {
            get { return _rBox; }
            set { _rBox = value; }
        }

        public AfterCreateSelectionBoxEventArgs(RectangleF rBox)
        {
            _rBox = rBox;
        }
    }
}
