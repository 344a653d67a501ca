/*
 * Holds witness line settings: four lengths, two angles and three flags, with defaults taken from
 * Constants. Lengths are clamped to zero or more and angles to 0 through 180 as they are set.
 * While KeepSame is on, setting any length writes all four, and each length getter returns the
 * smallest of the four, so the stored values may differ until the next set.
 */
using System;
using minoTec.Interface;

namespace minoTec.Render
{
    public class DimensionWitnessLine: IDataSettings, ICloneable
    {
        private bool _hasWitnessLine = true;
        private double _startLeft = Constants.DefaultWitnessLineLength;
        private double _startRight = Constants.DefaultWitnessLineLength;
        private double _endLeft = Constants.DefaultWitnessLineLength;
        private double _endRight = Constants.DefaultWitnessLineLength;
        /// <summary>
        /// Changing this flag alone does not rewrite the lengths; only the length getters switch to
        /// returning the minimum.
        /// </summary>
        private bool _keepSame = true;
        private bool _keepVertical = true;
        private double _angle = Constants.DefaultWitnessLineAngle;
        private double _angle2 = Constants.DefaultWitnessLineAngle;

        public bool HasWitnessLine
        {
            get { return _hasWitnessLine; }
            set { _hasWitnessLine = value; }
        }
        
        public bool KeepSame
        {
            get { return _keepSame; }
            set { _keepSame = value; }
        }

        public bool KeepVertical
        {
            get { return _keepVertical; }
            set { _keepVertical = value; }
        }

        /// <summary>
        /// Distance between start witness line left edge and tail
        /// </summary>
        public double StartLeft
        {
            // Example: with lengths 8, 5, 12 and 9 stored and KeepSame on, this getter and the
            // other three length getters all return 5.
            get { return GetAppropriateLength(_startLeft); }
            set 
            { 
                // Clamping runs before CheckKeepSame, so a negative value reaches all four lengths
                // as 0.
                _startLeft = value;
                CheckValue(ref _startLeft);
                CheckKeepSame(_startLeft);
            }
        }

        /// <summary>
        /// Distance between start witness line right edge and tail
        /// </summary>
        public double StartRight
        {
            get { return GetAppropriateLength(_startRight); }
            set 
            { 
                _startRight = value;
                CheckValue(ref _startRight);
                CheckKeepSame(_startRight);
            }
        }

        /// <summary>
        /// Distance between end witness line left edge and tail
        /// </summary>
        public double EndLeft
        {
            get { return GetAppropriateLength(_endLeft); }
            set 
            { 
                _endLeft = value;
                CheckValue(ref _endLeft);
                CheckKeepSame(_endLeft);
            }
        }

        /// <summary>
        /// Distance between end witness line right edge and tail
        /// </summary>
        public double EndRight
        {
            get { return GetAppropriateLength(_endRight); }
            set 
            { 
                _endRight = value;
                CheckValue(ref _endRight);
                CheckKeepSame(_endRight);
            }
        }

        public double Angle
        {
            get { return _angle; }
            set 
            { 
                _angle = value;
                ValidateAngle(ref _angle);
            }
        }
        
        public double Angle2
        {
            get { return _angle2; }
            set 
            { 
                _angle2 = value;
                ValidateAngle(ref _angle2);
            }
        }

        #region function

        private void CheckValue(ref double value)
        {
            if (value < 0)
            {
                value = 0;
            }
        }

        /// <summary>
        /// Called after a length has been stored and clamped; with KeepSame off, only that one
        /// field has changed.
        /// </summary>
        private void CheckKeepSame(double value)
        {
            if (_keepSame)
            {
                _startLeft = value;
                _endLeft = value;
                _startRight = value;
                _endRight = value;
            }
        }

        private double GetAppropriateLength(Double value)
        {
            if (_keepSame)
            {
                return GetMinLength();
            }

            return value;
        }

        private double GetMinLength()
        {
            double length1 = Math.Min(_startLeft, _startRight);
            double length2 = Math.Min(_endLeft, _endRight);
            
            return Math.Min(length1, length2);
        }

        /// <summary>
        /// Example: -15 becomes 0, 200 becomes 180, and 90 is kept.
        /// </summary>
        private void ValidateAngle(ref double angle)
        {
            if (angle < 0)
            {
                angle = 0;
            }
            else if (angle > 180)
            {
                angle = 180;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// All fields are value types, so the shallow copy shares nothing with this instance.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        #region IDataSettings Members

        /// <summary>
        /// Lengths are read through the source's getters, so when the source has KeepSame on, all
        /// four fields here take its smallest length. A source of any other type leaves this
        /// instance unchanged.
        /// </summary>
        public void CopyFrom(IDataSettings data)
        {
            DimensionWitnessLine dataDef = data as DimensionWitnessLine;

            if (dataDef != null)
            {
                _hasWitnessLine = dataDef.HasWitnessLine;
                _keepSame = dataDef.KeepSame;
                _keepVertical = dataDef.KeepVertical;
                _startLeft = dataDef.StartLeft;
                _startRight = dataDef.StartRight;
                _endLeft = dataDef.EndLeft;
                _endRight = dataDef.EndRight;
                _angle = dataDef.Angle;
                _angle2 = dataDef.Angle2;
            }
        }

        #endregion

        #region IDataSettings Members

        /// <summary>
        /// Restores the same values as the field initializers.
        /// </summary>
        public void Reset()
        {
            _startLeft = Constants.DefaultWitnessLineLength;
            _startRight = Constants.DefaultWitnessLineLength;
            _endLeft = Constants.DefaultWitnessLineLength;
            _endRight = Constants.DefaultWitnessLineLength;
            _keepSame = true;
            _keepVertical = true;
            _angle = Constants.DefaultWitnessLineAngle;
            _angle2 = Constants.DefaultWitnessLineAngle;
            _hasWitnessLine = true;
        }

        #endregion
    }
}
