/*
 * Adds to BlockArrowData a second head width that defaults to
 * Constants.DefaultFlatArrowHeadWidth2.
 */
using System;
using minoTec.Interface;
using minoTec.Utility;

namespace minoTec.Render
{
    public class FlatArrowData : BlockArrowData, ICloneable
    {
        #region Construction/Destruction

        #endregion		// Construction/Destruction

        #region Properties
        public double HeadWidth2
        {
            get { return _headWidth2; }
            set 
            { 
                _headWidth2 = value; 
            }
        }
        #endregion

        #region Exposed Methods
        /// <summary>
        /// MemberwiseClone makes a shallow copy of every field, including those inherited from
        /// BlockArrowData.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        #region Data
        private double _headWidth2 = Constants.DefaultFlatArrowHeadWidth2;
        #endregion
    }

}
