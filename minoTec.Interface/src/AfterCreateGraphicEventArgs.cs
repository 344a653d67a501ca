using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents the after create new graphic event data.
    /// </summary>
    public class AfterCreateGraphicEventArgs : EventArgs
    {
        private IShape _shape;


        /// <summary>
        /// Set by whoever raises the event; it may be null until it is assigned.
        /// </summary>
        public IShape Shape
        {
            get { return _shape; }
            set { _shape = value; }
        }
    }
}
