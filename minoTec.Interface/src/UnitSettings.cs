/*
 * Wraps the length unit settings in a container created in the constructor; CopyFrom copies into
 * the existing LengthUnits object and does nothing when given null.
 */
namespace minoTec.Interface
{
    public class UnitSettings
    {
        #region Fields

        private LengthUnitSettings _lengthUnits;
        #endregion

        #region Properties


        public LengthUnitSettings LengthUnits
        {
            get { return _lengthUnits; }
            set { _lengthUnits = value; }
        }

        #endregion

        #region Constructor

        public UnitSettings()
        {
            _lengthUnits = new LengthUnitSettings();
        }
        #endregion

        #region Functions

        public void CopyFrom(UnitSettings data)
        {
            if (data != null)
            {
                this.LengthUnits.CopyFrom(data.LengthUnits);
            }
        }
        #endregion
    }

}
