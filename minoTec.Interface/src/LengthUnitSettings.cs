/*
 * Keeps two unit collections, metric and imperial, plus a selected unit type that picks between
 * them. Lookups by ID first find which collection contains the ID, checking metric before
 * imperial, and then search that collection. Any type other than Imperial, None included, selects
 * the metric collection. CopyFrom copies into the collections this object already holds instead of
 * taking the source's references.
 */
namespace minoTec.Interface
{
    /// <summary>
    /// An object for storing length unit settings
    /// </summary>
    public class LengthUnitSettings
    {
        private LengthUnits _metricUnits;
        private LengthUnits _imperialUnits;
        private LengthUnitType _defaultUnitType;

        #region Attributes
        /// <summary>
        /// An array of metric length units
        /// </summary>
        public LengthUnits MetricUnits
        {
            get { return _metricUnits; }
            set { _metricUnits = value; }
        }

        /// <summary>
        /// An array of imperial length units
        /// </summary>
        public LengthUnits ImperialUnits
        {
            get { return _imperialUnits; }
            set { _imperialUnits = value; }
        }

        /// <summary>
        /// The default length unit type
        /// </summary>
        public LengthUnitType DefaultUnitType
        {
            get { return _defaultUnitType; }
            set { _defaultUnitType = value; }
        }

        /// <summary>
        /// Gets the default length unit ID based on the current unit type
        /// </summary>
        public string DefaultUnit
        {
            get
            {
                // Reads the type through the property, while CurrentUnits reads the field; both
                // select the same collection.
                LengthUnitType unitType = this.DefaultUnitType;
                if (unitType == LengthUnitType.Imperial)
                {
                    // Returns the collection's stored default ID, which is not checked against the
                    // units it holds.
                    return _imperialUnits.DefaultUnit;
                }
                else
                {
                    return _metricUnits.DefaultUnit;
                }
            }
        }

        /// <summary>
        /// Gets current units based on current unit type
        /// </summary>
        public LengthUnits CurrentUnits
        {
            get
            {
                LengthUnitType unitType = this._defaultUnitType;
                if (unitType == LengthUnitType.Imperial)
                {
                    return _imperialUnits;
                }
                else
                {
                    return _metricUnits;
                }
            }
        }
        #endregion

        #region Methods
        public LengthUnitSettings()
        {
            _metricUnits = new LengthUnits();
            _imperialUnits = new LengthUnits();
            _defaultUnitType = LengthUnitType.Metric;
        }

        public void CopyFrom(LengthUnitSettings data)
        {
            if (data != null)
            {
                // Throws if either collection on this side or the source side has been set to
                // null.
                this.MetricUnits.CopyFrom(data.MetricUnits);
                this.ImperialUnits.CopyFrom(data.ImperialUnits);
                this.DefaultUnitType = data.DefaultUnitType;
            }
        }

        public LengthUnitType FindUnitType(string unitID)
        {
            // An ID present in both collections is reported as Metric because metric is checked
            // first; matching ignores case, as in LengthUnits.SearchByID.
            if (_metricUnits.UnitExists(unitID))
            {
                return LengthUnitType.Metric;
            }
            else if (_imperialUnits.UnitExists(unitID))
            {
                return LengthUnitType.Imperial;
            }
            else
            {
                // None means neither collection holds the ID.
                return LengthUnitType.None;
            }
        }

        /// <summary>
        /// Only Imperial selects the imperial units; Metric and None both return the metric units.
        /// </summary>
        public LengthUnits GetUnitsForType(LengthUnitType type)
        {
            if (type == LengthUnitType.Imperial)
            {
                return _imperialUnits;
            }
            else
            {
                return _metricUnits;
            }
        }

        public string GetDefaultUnitForType(LengthUnitType type)
        {
            return GetUnitsForType(type).DefaultUnit;
        }

        public LengthUnit SearchUnitByID(string unitID)
        {
            // An unknown ID gives None, which maps to the metric units, where the search finds
            // nothing and returns null. Example: an ID held only by the imperial collection is
            // resolved to Imperial and found there.
            LengthUnitType unitType = FindUnitType(unitID);
            LengthUnits units = GetUnitsForType(unitType);
            return units.SearchByID(unitID);
        }

        public bool UnitExists(string unitID)
        {
            LengthUnitType unitType = FindUnitType(unitID);
            LengthUnits units = GetUnitsForType(unitType);
            // Gives the same result as SearchUnitByID(unitID) != null.
            return units.SearchByID(unitID) != null;
        }

        public string GetUnitNameByID(string unitID)
        {
            // An empty string, not null, is returned when no unit has the ID.
            string name = string.Empty;
            LengthUnit unit = SearchUnitByID(unitID);
            if (unit != null)
            {
                name = unit.FullName;
            }
            return name;
        }

        public string GetUnitSymbolByID(string unitID)
        {
            // Like GetUnitNameByID, an unknown ID yields an empty string.
            string symbol = string.Empty;
            LengthUnit unit = SearchUnitByID(unitID);
            if (unit != null)
            {
                symbol = unit.Symbol;
            }
            return symbol;
        }
        #endregion
    }
}
