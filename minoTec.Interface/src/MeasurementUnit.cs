namespace minoTec.Interface
{
    /// <summary>
    /// Represents a unit of measurement. The value is distance-based.
    /// </summary>
    public class MeasurementUnit
    {
        protected string _id;
        protected string _symbol;
        protected string _fullName;
        protected string _pluraName;
        /// <summary>
        /// The constructor sets 1, so a new unit converts unchanged.
        /// </summary>
        protected double _multiplier;
        protected bool _isSystemUnit;

        /// <summary>
        /// Gets or sets the unique ID of this unit.
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets the symbol of this unit. 
        /// </summary>
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        /// <summary>
        /// Gets or sets the full name of this unit
        /// </summary>
        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        /// <summary>
        /// Gets or sets the plurar name of this unit.
        /// </summary>
        public string PluraName
        {
            get { return _pluraName; }
            set { _pluraName = value; }
        }

        /// <summary>
        /// Gets or sets the multiplier used to convert the unit value.
        /// </summary>
        public virtual double Multiplier
        {
            get { return _multiplier; }
            set { _multiplier = value; }
        }

        /// <summary>
        /// Gets or sets whether this unit is a system unit.
        /// </summary>
        public bool IsSystemUnit
        {
            get { return _isSystemUnit; }
            set { _isSystemUnit = value; }
        }

        /// <summary>
        /// PluraName is not set here and starts as null, unlike the other strings.
        /// </summary>
        public MeasurementUnit()
        {
            _id = string.Empty;
            _symbol = string.Empty;
            _fullName = string.Empty;
            _multiplier = 1;
            _isSystemUnit = false;
        }

        /// <summary>
        /// Copies every field, including ID, so the copy has the same identity as the source.
        /// </summary>
        public void CopyFrom(MeasurementUnit data)
        {
            if (data != null)
            {
                this.ID = data.ID;
                this.Symbol = data.Symbol;
                this.FullName = data.FullName;
                this.PluraName = data.PluraName;
                this.Multiplier = data.Multiplier;
                this.IsSystemUnit = data.IsSystemUnit;
            }
        }
    }
}
