/*
 * Holds a horizontal and a vertical distance that can never be negative, and can be duplicated
 * through ICloneable.
 */
using System;

namespace minoTec.Domain
{
    public class HVDistance : ICloneable
    {
        private int _verticalDistance;
        private int _horizontalDistance;

        /// <summary>
        /// Leaves both distances at 0, the default value of the backing fields.
        /// </summary>
        public HVDistance()
        {
            
        }

        /// <summary>
        /// The arguments go through the property setters, so a negative value passed here is stored
        /// as 0 as well.
        /// </summary>
        public HVDistance(int horizontalDistance, int verticalDistance)
        {
            this.HorizontalDistance = horizontalDistance;
            this.VerticalDistance = verticalDistance;
        }

        public int VerticalDistance 
        {
            get
            {
                return _verticalDistance;
            }
            set
            {
                // A negative value is replaced by 0. For example, setting -5 stores 0 and setting
                // 7 stores 7. HorizontalDistance follows the same rule.
                _verticalDistance = value;
                if (_verticalDistance < 0)
                {
                    _verticalDistance = 0;
                }
            }
        }

        public int HorizontalDistance
        {
            get
            {
                return _horizontalDistance;
            }
            set
            {
                _horizontalDistance = value;
                if (_horizontalDistance < 0)
                {
                    _horizontalDistance = 0;
                }
            }
        }

        #region MISC
        /// <summary>
        /// Both fields are ints, so the memberwise copy shares no state with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion
    }
}
