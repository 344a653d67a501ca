/*
 * A measurement unit that adds an area symbol and keeps its multiplier at or above a small
 * positive minimum. CopyFrom copies the inherited unit fields and the area symbol from another
 * length unit.
 */
using System;

namespace minoTec.Interface
{
    /// <summary>
    /// Represents length measurement unit
    /// </summary>
    public class LengthUnit : MeasurementUnit
    {
        #region Definitions
        private string _areaSymbol;
        #endregion

        

        #region Attributes
        public string AreaSymbol
        {
            get { return _areaSymbol; }
            set { _areaSymbol = value; }
        }

        /// <summary>
        /// Reads through the base property but writes the base's _multiplier directly. Example:
        /// setting 0 or -2 stores Double.Epsilon.
        /// </summary>
        public override double Multiplier
        {
            get { return base.Multiplier; }
            set
            {
                _multiplier = value;
                if (_multiplier < MinLengthMultiplier)
                {
                    _multiplier = MinLengthMultiplier;
                }
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// A public per-instance field, so it can be changed before Multiplier is set to alter the
        /// lower bound.
        /// </summary>
        public double MinLengthMultiplier = Double.Epsilon;
        #endregion
        #region Methods
        public LengthUnit()
            : base()
        {
            _areaSymbol = string.Empty;
        }

        public void CopyFrom(LengthUnit data)
        {
            if (data != null)
            {
                this.ID = data.ID;
                this.Symbol = data.Symbol;
                this.FullName = data.FullName;
                this.PluraName = data.PluraName;
                this.AreaSymbol = data.AreaSymbol;
                // Goes through the setter, so the copied value is clamped against this unit's own
                // minimum.
                this.Multiplier = data.Multiplier;
                this.IsSystemUnit = data.IsSystemUnit;
            }
        }
        #endregion
    }
}
