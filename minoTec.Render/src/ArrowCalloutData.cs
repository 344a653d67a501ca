/*
 * Adds arrow length, arrow width and tip position to the base and head widths of a block arrow.
 * Field initialisers set the three new values from shared constants before any constructor body
 * runs.
 */
using System;

namespace minoTec.Render
{
    public class ArrowCalloutData : BlockArrowData, ICloneable
    {
        /// <summary>
        /// Gets/sets the arrow length
        /// </summary>
        public double ArrowLength
        {
            get { return _arrowLength; }
            set { _arrowLength = value; }
        }

        /// <summary>
        /// Gets/sets the arrow width
        /// </summary>
        public double ArrowWidth
        {
            get { return _arrowWidth; }
            set { _arrowWidth = value; }
        }

        /// <summary>
        /// Gets/sets the tip position
        /// </summary>
        public double TipPosition
        {
            get { return _tipPosition; }
            set { _tipPosition = value; }
        }

        #region Implement ICloneable

        public object Clone()
        {
            // A shallow memberwise copy is complete here because every field, the inherited
            // private widths included, is a double, so the clone shares nothing with the original.
            return this.MemberwiseClone();
        }
        #endregion

        #region Attributes

        protected double _arrowLength = minoTec.Interface.Constants.DefaultBlockArrowLength;
        protected double _arrowWidth = minoTec.Interface.Constants.DefaultBlockArrowWidth;
        protected double _tipPosition = minoTec.Interface.Constants.DefaultBlockArrowTipPosition;
        #endregion
    }
}
